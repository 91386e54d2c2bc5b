// The example: does the engine's part for the menu scene, runs its frames and takes typed button presses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

static class Program
{
    /// <summary>
    /// Holds what the last listing printed, keyed by object name or by name plus " text", " value"
    /// or " sprite", so each listing prints only what differs from the one before.
    /// </summary>
    static Dictionary<string, string> poprzednie = new Dictionary<string, string>();

    static void Main()
    {
        // The stored values are loaded before the scene is built, so anything a behaviour reads in
        // Awake or Start already sees them.
        PlayerPrefs.UseFile(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".menu_playerprefs"));
        Main_menu_sterownik menu = Scena.Zbuduj();
        // One frame runs each behaviour's Start and first Update before the first listing. That
        // listing prints every key, because poprzednie is still empty.
        Engine.Frame();
        Zmiany();
        string linia;
        while ((linia = Console.ReadLine()) != null)
        {
            // Words are split on spaces and tabs, so "wait 2.5" runs Math.Round(2.5 / (1/30)) = 75
            // frames.
            string[] slowa = linia.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (slowa.Length == 0) continue;
            try
            {
                if (slowa[0] == "wait" && slowa.Length == 2)
                {
                    Engine.Run(float.Parse(slowa[1], CultureInfo.InvariantCulture));
                }
                else if (slowa[0] == "lift" && slowa.Length == 2)
                {
                    // For example, "lift 0.5" adds 0.5 to the y of the menu's auto object. If auto
                    // is null, the exception is caught below and printed.
                    menu.auto.transform.position = menu.auto.transform.position + Vector3.up * float.Parse(slowa[1], CultureInfo.InvariantCulture);
                }
                else
                {
                    // Any other first word is sent as a message to every behaviour on the menu
                    // object. Extra words are ignored, and a "wait" line with three words is sent
                    // as the message "wait".
                    menu.gameObject.SendMessage(slowa[0]);
                }
            }
            catch (Exception e)
            {
                // Bad numbers and exceptions from game code print as type and message, and reading
                // carries on.
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
            }
            Zmiany();
        }
    }

    // Prints every widget whose text, value or sprite changed and every object shown, hidden or destroyed.
    static void Zmiany()
    {
        Dictionary<string, string> teraz = new Dictionary<string, string>();
        foreach (GameObject go in Engine.Objects)
        {
            teraz[go.name] = go.activeSelf ? "shown" : "hidden";
            UILabel label = go.GetComponent<UILabel>();
            UISlider slider = go.GetComponent<UISlider>();
            UISprite sprite = go.GetComponent<UISprite>();
            if (label != null) teraz[go.name + " text"] = "\"" + label.text + "\"";
            if (slider != null) teraz[go.name + " value"] = slider.value.ToString("0.00", CultureInfo.InvariantCulture);
            if (sprite != null) teraz[go.name + " sprite"] = sprite.spriteName;
        }
        foreach (KeyValuePair<string, string> kv in teraz)
        {
            string bylo;
            // A key is printed if it is new since the last call or its value has changed.
            if (!poprzednie.TryGetValue(kv.Key, out bylo) || bylo != kv.Value) Console.WriteLine("  " + kv.Key + ": " + kv.Value);
        }
        foreach (string klucz in poprzednie.Keys)
        {
            // Only plain name keys report "destroyed". A destroyed object drops out of
            // Engine.Objects, while a hidden one stays listed as "hidden".
            if (!teraz.ContainsKey(klucz) && !klucz.Contains(" ")) Console.WriteLine("  " + klucz + ": destroyed");
        }
        poprzednie = teraz;
    }
}
