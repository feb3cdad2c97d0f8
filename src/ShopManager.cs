/*
 * Drives a shop screen with three groups of panels and a star balance saved in PlayerPrefs under
 * "star". Each group is switched by an index property that wraps values out of range and shows
 * only the selected panel. Start selects the first panel of each group and shows the saved
 * balance. SetStar adds or spends stars, and ShowStarMenu shows or hides a star menu while
 * blocking clicks.
 */
using UnityEngine;

public class ShopManager : MonoBehaviour {
    public TextMesh starLabel;
    public GameObject starMenu;


    public GameObject[] tabsMenu;
    public SpriteRenderer[] tabsBtn;
    public Sprite[] inActiveBtn;
    public Sprite[] activeBtn;

    private int tabsIndex;
    public int TabsIndex {
        get {
            return tabsIndex;
        }
        set {
            // Wraps around: with three tabs, 3 becomes 0 and -1 becomes 2, so callers can simply
            // add or subtract one.
            if (value>=tabsMenu.Length) {
                value = 0;
            }
            if (value<0) {
                value = tabsMenu.Length-1;
            }

            tabsIndex = value;
            foreach (var item in tabsMenu) {
                item.SetActive(false);
            }
            tabsMenu[value].SetActive(true);

            // inActiveBtn must be at least as long as tabsBtn, because they are indexed in
            // parallel.
            for (int i=0;i<tabsBtn.Length;i++) {
                tabsBtn[i].sprite = inActiveBtn[i];
            }

            tabsBtn[value].sprite = activeBtn[value];
        }
    }


    public GameObject[] charactersMenu;
    private int charactersMenuIndex;
    public int CharactersMenuIndex {
        get {
            return charactersMenuIndex;
        }
        set {
            if (value >= charactersMenu.Length) {
                value = 0;
            }
            if (value < 0) {
                value = charactersMenu.Length - 1;
            }

            charactersMenuIndex = value;
            foreach (var item in charactersMenu) {
                item.SetActive(false);
            }
            charactersMenu[value].SetActive(true);
        }
    }

    public GameObject[] boardMenu;
    private int boardMenuIndex;
    public int BoardMenuIndex {
        get {
            return boardMenuIndex;
        }
        set {
            if (value >= boardMenu.Length) {
                value = 0;
            }
            if (value < 0) {
                value = boardMenu.Length - 1;
            }

            boardMenuIndex = value;
            foreach (var item in boardMenu) {
                item.SetActive(false);
            }
            boardMenu[value].SetActive(true);
        }
    }

    void Start() {
        CharactersMenuIndex = 0;
        BoardMenuIndex = 0;
        TabsIndex = 0;
        starLabel.text = PlayerPrefs.GetInt("star", 0).ToString();
    }

    public void SetStar(int num) {
        // A negative num spends stars and plays this object's AudioSource.
        PlayerPrefs.SetInt("star", PlayerPrefs.GetInt("star", 0) + num);
        starLabel.text = GetStar().ToString();
        PlayerPrefs.Save();
        if (num<0) {
            GetComponent<AudioSource>().Play();
        }
    }

    public int GetStar() {
        return PlayerPrefs.GetInt("star", 0);
    }

    public void ShowStarMenu(bool show, int num) {
        // Disables each active 2D collider while the menu is open so nothing behind it reacts, and
        // enables them again on close.
        foreach (var item in FindObjectsOfType<Collider2D>()) {
            item.enabled = !show;
        }
        starMenu.SetActive(show);

        // Closing with num 2 switches to the third tab.
        if (!show && num==2) {
            TabsIndex = num;
        }
    }
}
