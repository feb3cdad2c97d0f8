/*
 * Checks the shop, start and open buttons against the scene from Example.Build, calling their
 * message methods by reflection. xUnit makes a new instance per test, so the field initializers
 * rebuild the scene and ad recorder every time, while PlayerPrefs and its file persist across
 * tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Example;
using static UnityEngine.Object;

public class GameTests {
    readonly ShopManager shop = Build();
    /// <summary>
    /// Read after shop is built, because Build replaces AdsController.Instance.
    /// </summary>
    readonly AdsController ads = AdsController.Instance;

    [Fact]
    public void StartButtonStartsTheGame() {
        var button = FindObjectOfType<StartGame>();
        var main = FindObjectOfType<MainManager>();
        Send(button, "OnMouseDown");
        Assert.Equal(0.9f, button.transform.localScale.x);
        Send(button, "OnMouseUp");
        Assert.Equal((1f, "inters", false, true, true), (button.transform.localScale.x, ads.lastAd, main.menu.activeSelf,
            main.game.activeSelf, FindObjectOfType<SoundManager>().sounds[0].isPlaying));
    }

    [Theory]
    [InlineData("inters", true, "inters")]
    [InlineData("video", false, "video")]
    [InlineData("shop", false, null)]
    public void ActionButtonAsksForItsAd(string url, bool reward, string ad) {
        var button = Make<Collider2D>().gameObject.AddComponent<OpenButton>();
        button.url = url;
        Click(button);
        Assert.Equal((reward, ad), (ads.reward, ads.lastAd));
    }

    [Fact]
    public void TabsShowOneTabAndWrap() {
        // With three tabs, 3 wraps to 0 and -1 to 2.
        shop.TabsIndex = 3;
        Assert.Equal(0, shop.TabsIndex);
        shop.TabsIndex = -1;
        Assert.Equal(new[] { false, false, true }, shop.tabsMenu.Select(t => t.activeSelf));
        Assert.Equal(shop.inActiveBtn.Take(2).Append(shop.activeBtn[2]), shop.tabsBtn.Select(b => b.sprite));
    }

    [Fact]
    public void CharacterAndBoardPagesWrap() {
        // With two pages each, -1 wraps to 1 and 2 to 0.
        shop.CharactersMenuIndex = -1;
        shop.BoardMenuIndex = 2;
        Assert.Equal((1, 0), (shop.CharactersMenuIndex, shop.BoardMenuIndex));
        shop.CharactersMenuIndex = 2;
        shop.BoardMenuIndex = -1;
        Assert.Equal(new[] { true, false, false, true }, shop.charactersMenu.Concat(shop.boardMenu).Select(p => p.activeSelf));
    }

    [Fact]
    public void StarBalanceEarnsAndSpends() {
        var sound = shop.GetComponent<AudioSource>();
        // Start reloads the label from the stored value set here.
        PlayerPrefs.SetInt("star", 5);
        Send(shop, "Start");
        Assert.Equal("5", shop.starLabel.text);
        shop.SetStar(3);
        Assert.Equal(("8", false), (shop.starLabel.text, sound.isPlaying));
        Assert.Contains("star=8", System.IO.File.ReadAllText("playerprefs.txt"));
        // Only spending plays the shop's AudioSource; earning left it silent.
        shop.SetStar(-2);
        Assert.Equal(("6", true), (shop.starLabel.text, sound.isPlaying));
    }

    [Fact]
    public void StarMenuTurnsOffTheCollidersBehindIt() {
        // The star menu's collider is inactive, so this finds the StartGame button's collider.
        var behind = FindObjectOfType<Collider2D>();
        shop.ShowStarMenu(true, 2);
        Assert.Equal((true, false, true), (shop.starMenu.activeSelf, behind.enabled, shop.starMenu.GetComponent<Collider2D>().enabled));
        shop.ShowStarMenu(false, 1);
        Assert.Equal((true, 0), (behind.enabled, shop.TabsIndex));
        shop.ShowStarMenu(false, 2);
        Assert.Equal(2, shop.TabsIndex);
    }

    [Fact]
    public void StarFliesToTheCounter() {
        var star = Make<Star>();
        // 33 means the star left the scene after 33 frames, not the 100 returned at Fly's cap.
        Assert.Equal(33, Fly(star));
        Assert.Equal(1.646f, star.transform.position.x, 3);
    }
}
