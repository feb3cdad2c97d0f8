/*
 * Builds a small stubbed scene around a ShopManager and drives scripts by invoking their private
 * message methods via reflection; Build must run first, since it clears the static scene that
 * later lookups search.
 */
using System;
using System.Reflection;
using UnityEngine;
using static UnityEngine.Object;

public static class Example {
    public static T Make<T>() where T : Component, new() => new GameObject().AddComponent<T>();
    /// <summary>
    /// make runs once per element, so each slot holds a separate object.
    /// </summary>
    static T[] Many<T>(int count, Func<T> make) => Array.ConvertAll(new int[count], i => make());

    /// <summary>
    /// GetMethod gives null for a missing or public method, making Invoke throw.
    /// </summary>
    public static void Send(MonoBehaviour script, string message) =>
        script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, null);

    public static void Click(MonoBehaviour button) {
        if (button.GetComponent<Collider2D>().enabled) {
            Send(button, "OnMouseDown");
            Send(button, "OnMouseUp");
        }
    }

    public static ShopManager Build() {
        GameObject.scene.Clear();
        AdsController.Instance = new();
        var main = Make<MainManager>();
        (main.menu, main.game) = (new GameObject(), new GameObject());
        main.game.SetActive(false);
        Make<SoundManager>().sounds = new[] { Make<AudioSource>() };
        var shop = Make<AudioSource>().gameObject.AddComponent<ShopManager>();
        shop.starLabel = Make<TextMesh>();
        shop.starMenu = Make<Collider2D>().gameObject;
        // Inactive, its collider stays out of FindObjectOfType, so the StartGame button's collider
        // is found first.
        shop.starMenu.SetActive(false);
        shop.tabsMenu = Many(3, () => new GameObject());
        shop.tabsBtn = Many(3, Make<SpriteRenderer>);
        shop.inActiveBtn = Many(3, () => new Sprite());
        shop.activeBtn = Many(3, () => new Sprite());
        shop.charactersMenu = Many(2, () => new GameObject());
        shop.boardMenu = Many(2, () => new GameObject());
        Make<Collider2D>().gameObject.AddComponent<StartGame>();
        // Start runs last, after starLabel, which it fills, is assigned.
        Send(shop, "Start");
        return shop;
    }

    public static void Main() {
        Console.WriteLine("Stars: " + Build().starLabel.text);
        Click(FindObjectOfType<StartGame>());
        Console.WriteLine("Ad: " + AdsController.Instance.lastAd + ", game shows: " + FindObjectOfType<MainManager>().game.activeSelf);
        Fly(Make<Star>());
    }

    public static int Fly(Star star) {
        Send(star, "Start");
        var frames = 0;
        // The loop stops after 99 LateUpdate calls; a star gone after k calls returns k, hitting
        // the cap returns 100.
        while (FindObjectOfType<Star>() == star && frames++ < 99) {
            Send(star, "LateUpdate");
            Console.WriteLine("Star at y " + star.transform.position.y);
        }
        return frames;
    }
}
