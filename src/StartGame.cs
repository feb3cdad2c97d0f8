/*
 * Start button that shrinks while pressed. On release it shows an interstitial, restores the
 * scale, starts the game and plays sound 0.
 */
using UnityEngine;

public class StartGame : MonoBehaviour {

    private void OnMouseDown() {
        transform.localScale = new Vector3(0.9f, 0.9f, 1);
    }

    private void OnMouseUp() {
        AdsController.Instance.showInters();
        transform.localScale = new Vector3(1, 1, 1);
        FindObjectOfType<MainManager>().StartGame();
        FindObjectOfType<SoundManager>().PlaySound(0);
    }
	
}
