/*
 * Hides the menu object and shows the game object on StartGame.
 */
using UnityEngine;

public class MainManager : MonoBehaviour {
    public GameObject menu;
    public GameObject game;

    public void StartGame() {
        menu.SetActive(false);
        game.SetActive(true);
    }
}
