/*
 * Checks the main menu by pressing its buttons and reading labels, sliders, animations, prefs and
 * the captured console. The tests cover car selection with arrows, buying a locked car, stat
 * upgrades and their prices, panel animations, the accelerometer toggle, coin rewards, and how
 * often full-screen ads are shown. Each test starts from empty prefs and builds a fresh scene
 * through Gra.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTest : Gra
{
    /// <summary>
    /// These are the expected slider values of the three EnergyBars, in bar order, for each car
    /// prefab name.
    /// </summary>
    static readonly Dictionary<string, float[]> staty = new Dictionary<string, float[]>
    {
        { "Truck_A", new[] { 0.3f, 0.2f, 0.4f } },
        { "datsun", new[] { 0.3f, 0.2f, 0.6f } },
        { "hummer", new[] { 0.3f, 0.5f, 0.4f } },
        { "kamaz", new[] { 0.1f, 0.7f, 0.2f } },
    };

    [Fact]
    public void Strzalki_przewijaja_cztery_auta_w_kolko_ze_statami()
    {
        Zbuduj();
        // Right presses go from Truck_A through three cars and wrap back to Truck_A after the
        // fourth press. Left presses walk the same ring in reverse. The 1.1 s wait lets each
        // switch finish before the car's name is read.
        foreach (string auto in new[] { "datsun", "hummer", "kamaz", "Truck_A" })
        {
            Nacisnij("prawa_strzalka");
            Czekaj(1.1f);
            Assert.Equal(auto + "(Clone)", menu.auto.name);
            Assert.Equal(staty[auto], menu.EnergyBars.Select(Wartosc));
        }
        foreach (string auto in new[] { "kamaz", "hummer", "datsun", "Truck_A" })
        {
            Nacisnij("lewa_strzalka");
            Czekaj(1.1f);
            Assert.Equal(auto + "(Clone)", menu.auto.name);
        }
        // After eight switches only one Player-tagged object remains, so each switch leaves a
        // single car.
        Assert.Single(Engine.Objects, go => go.tag == "Player");
    }

    [Fact]
    public void Zablokowane_auto_kupione_za_999_gdy_starczy_monet()
    {
        PlayerPrefs.SetInt("Monety_glowne", 500);
        Zbuduj();
        Nacisnij("prawa_strzalka");
        // The lock state is only read after the 2.1 s wait.
        Czekaj(2.1f);
        Assert.True(menu.lock_texture.activeSelf);
        Assert.False(menu.next_button.activeSelf);
        Assert.Equal("999", Tekst(menu.lock_label));

        // With 500 coins the 999 price is not paid: the balance, the KD flag and the lock are all
        // unchanged.
        Nacisnij("moje");
        Assert.Equal(500, Monety());
        Assert.Equal(0, PlayerPrefs.GetInt("KD"));
        Assert.True(menu.lock_texture.activeSelf);

        PlayerPrefs.SetInt("Monety_glowne", 1000);
        Nacisnij("moje");
        Assert.Equal(1, PlayerPrefs.GetInt("KD"));
        Assert.Equal(1, Monety());
        Assert.Equal("1", Tekst(menu.monety_licznik));
        // The coins and the KD flag change on the press, but the lock texture and next button only
        // change on the following frame.
        Engine.Frame();
        Assert.False(menu.lock_texture.activeSelf);
        Assert.True(menu.next_button.activeSelf);
    }

    [Fact]
    public void Ulepszenia_kosztuja_cene_swojego_statu_a_przy_1_MAX()
    {
        PlayerPrefs.SetInt("Monety_glowne", 1000);
        Zbuduj();
        Czekaj(2.1f);
        // Each price is a fixed multiple of one Truck_A stat, and the labels run in reverse stat
        // order: [0] is 1500 × 0.4, [1] is 600 × 0.2, and [2] is 900 × 0.3. Each press raises its
        // stat by 0.05 and pays that stat's current price: 1000 − 270 = 730, then 730 − 120 = 610,
        // then 610 − 600 = 10.
        Assert.Equal(new[] { "600", "120", "270" }, menu.label_paska.Select(Tekst));

        Nacisnij("pasek1");
        Assert.Equal(0.35f, PlayerPrefs.GetFloat("pasek_1_truck_a"), 4);
        Assert.Equal(730, Monety());
        Nacisnij("pasek2");
        Assert.Equal(0.25f, Wartosc(menu.EnergyBars[1]), 4);
        Assert.Equal(610, Monety());
        Nacisnij("pasek3");
        Assert.Equal(10, Monety());
        Engine.Frame();
        Assert.Equal(new[] { "675", "150", "315" }, menu.label_paska.Select(Tekst));

        // Only 10 coins are left against a price of 1500 × 0.45 = 675, so the stat stays at 0.45.
        Nacisnij("pasek3");
        Assert.Equal(0.45f, PlayerPrefs.GetFloat("pasek_3_truck_a"), 4);
        Assert.Equal(10, Monety());

        PlayerPrefs.SetFloat("pasek_1_truck_a", 1f);
        Engine.Frame();
        Assert.Equal("MAX", Tekst(menu.label_paska[2]));
        Assert.Equal("150", Tekst(menu.label_paska[1]));

        // A stat at 1 is not raised again.
        PlayerPrefs.SetInt("Monety_glowne", 100000);
        // Eleven raises take 0.45 to about 1.0. The upper bound allows at most one 0.05 step past
        // 1.
        for (int i = 0; i < 15; i++)
        {
            Nacisnij("pasek3");
        }
        Assert.InRange(PlayerPrefs.GetFloat("pasek_3_truck_a"), 1f, 1.051f);
    }

    [Fact]
    public void Przycisk_menu_cofa_otwarty_panel_i_po_klipie_otwiera_wybrany()
    {
        Zbuduj();
        Animation animacja = menu.obiekty_animacji.animation;
        string otwarty = null;
        string[,] panele = { { "button_nowe_info", "menu_info" }, { "button_ustawienia_menu", "menu_ustawienia" }, { "button_osiagniecia_menu", "menu_osiagniecia" }, { "button_sklep_menu", "menu_sklep" }, { "button_home_menu", "menu_home" } };
        for (int i = 0; i < panele.GetLength(0); i++)
        {
            // When another panel is open, the button first plays the open panel's clip backwards
            // from its end. The chosen panel plays forwards only after the 1.1 s wait.
            Nacisnij(panele[i, 0]);
            if (otwarty != null)
            {
                Assert.True(animacja.IsPlaying(otwarty));
                Assert.Equal(-1f, animacja[otwarty].speed);
                Assert.Equal(animacja[otwarty].length, animacja[otwarty].time);
            }
            Czekaj(1.1f);
            otwarty = panele[i, 1];
            Assert.True(animacja.IsPlaying(otwarty));
            Assert.Equal(1f, animacja[otwarty].speed);

            // Pressing the open panel's own button again must leave its clip time at 0.5 instead
            // of restarting or reversing it.
            animacja[otwarty].time = 0.5f;
            Nacisnij(panele[i, 0]);
            Czekaj(1.1f);
            Assert.Equal(0.5f, animacja[otwarty].time);
        }
    }

    [Fact]
    public void Przycisk_akcelerometru_przelacza_schemat_0_i_3()
    {
        Zbuduj();
        // The scene starts on scheme 3, so the first press switches to scheme 0 and the second
        // press switches back.
        Nacisnij("sterowanie_akcelerometrem_b");
        Assert.Equal(new[] { true, false, false, false }, menu.sterring_scheme.Select(s => s.activeSelf));
        Assert.Equal("Use Accelerometr", Tekst(menu.przycisk_eccelerometr));
        Nacisnij("sterowanie_akcelerometrem_b");
        Assert.Equal(new[] { false, false, false, true }, menu.sterring_scheme.Select(s => s.activeSelf));
        Assert.Equal("Don't use Accelerometr", Tekst(menu.przycisk_eccelerometr));
    }

    [Fact]
    public void Film_placi_500_raz_na_35s_a_facebook_100_raz()
    {
        Zbuduj();
        // The second immediate press pays nothing. After 34 s a press still pays nothing; after
        // 35.1 s in total it pays another 500.
        Nacisnij("show_movie");
        Nacisnij("show_movie");
        Assert.Equal(500, Monety());
        Czekaj(34f);
        Nacisnij("show_movie");
        Assert.Equal(500, Monety());
        Czekaj(1.1f);
        Nacisnij("show_movie");
        Assert.Equal(1000, Monety());

        // The like button pays 100 only once, although both presses write the page link to the
        // log.
        Nacisnij("like_on_facebook");
        Nacisnij("like_on_facebook");
        Assert.Equal(1100, Monety());
        Assert.Equal(2, Ile_w_logu("https://social.example/pages/game-page"));
    }

    [Fact]
    public void Reklama_co_siodmy_wynik_to_wideo_a_po_wykupieniu_zadnej()
    {
        Zbuduj();
        Nacisnij("znajdz_auto");
        // Each of the first six wins raises licznik_reklam and logs one interstitial. The seventh
        // win resets the counter to 0.
        for (int i = 1; i <= 6; i++)
        {
            Nacisnij("win_time_attack");
            Assert.Equal(i, PlayerPrefs.GetInt("licznik_reklam"));
        }
        Assert.Equal(6, Ile_w_logu("interstitial shown"));
        Nacisnij("win_time_attack");
        Assert.Equal(0, PlayerPrefs.GetInt("licznik_reklam"));
        Assert.Equal(7, Ile_w_logu("interstitial shown"));

        // With reklamy set to 1, a further win adds no interstitial to the log.
        PlayerPrefs.SetInt("reklamy", 1);
        Nacisnij("win_time_attack");
        Assert.Equal(7, Ile_w_logu("interstitial shown"));
    }
}
