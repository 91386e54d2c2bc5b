using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from empty prefs and builds the example's scene as the program does.
public abstract class Gra : IDisposable
{
    protected Main_menu_sterownik menu;
    readonly StringWriter log = new StringWriter();
    readonly TextWriter konsola = Console.Out;

    protected Gra()
    {
        PlayerPrefs.DeleteAll();
        Console.SetOut(log);
    }

    public void Dispose()
    {
        Console.SetOut(konsola);
        IOSInAppPurchaseManager.instance.SetPaid(false);
    }

    protected void Zbuduj()
    {
        menu = Scena.Zbuduj();
        Engine.Frame();
    }

    // A play button: the car is found, then the mode is loaded.
    protected void Graj(string tryb)
    {
        Zbuduj();
        Nacisnij("znajdz_auto");
        Nacisnij(tryb);
    }

    protected void Nacisnij(string przycisk)
    {
        menu.gameObject.SendMessage(przycisk);
    }

    protected static void Czekaj(float sekundy)
    {
        Engine.Run(sekundy);
    }

    protected static string Tekst(GameObject go)
    {
        return go.GetComponent<UILabel>().text;
    }

    protected static float Wartosc(GameObject go)
    {
        return go.GetComponent<UISlider>().value;
    }

    protected static int Monety()
    {
        return PlayerPrefs.GetInt("Monety_glowne");
    }

    protected int Ile_w_logu(string tekst)
    {
        return Regex.Matches(log.ToString(), Regex.Escape(tekst)).Count;
    }
}
