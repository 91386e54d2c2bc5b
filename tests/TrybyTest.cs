/*
 * Plays each game mode by pressing buttons and waiting in simulated time. It checks the free
 * drive, timed, fuel and race modes, plus retry, pause, return to menu, coin rewards and air time.
 * Results are read from labels, sliders, the car, the camera, prefs and the captured log. Moneta
 * returns the first coin in Monety_sterownik so tests can hide it and see a mode bring it back.
 */
using UnityEngine;
using Xunit;

public class TrybyTest : Gra
{
    GameObject Moneta()
    {
        return menu.monety.GetComponent<Monety_sterownik>().monety[0];
    }

    [Fact]
    public void Jazda_swobodna_po_0_4s_wlacza_auto_i_kamere_bez_licznika()
    {
        Graj("load_1");
        Czekaj(0.3f);
        // The car is still disabled at 0.3 s and enabled by 0.5 s.
        Assert.False(menu.autos.enabled);
        Czekaj(0.2f);
        Assert.True(menu.autos.enabled);
        Assert.False(menu.auto.rigidbody.isKinematic);
        Assert.True(menu.kameras.enabled);
        Assert.Same(menu.auto.transform, menu.kameras.target);
        Assert.False(menu.timer.activeSelf);
    }

    [Fact]
    public void Na_czas_odlicza_3_2_1_potem_od_20_z_dodanym_czasem_do_TIME_UP()
    {
        Zbuduj();
        Moneta().SetActive(false);
        Nacisnij("znajdz_auto");
        Nacisnij("load_2");
        // The countdown shows 3 at 0.5 s and changes every second to START. The timer then starts
        // at 20.
        Czekaj(0.5f);
        Assert.True(Moneta().activeSelf);
        Assert.Equal("3", Tekst(menu.tekst));
        Czekaj(1f);
        Assert.Equal("2", Tekst(menu.tekst));
        Czekaj(1f);
        Assert.Equal("1", Tekst(menu.tekst));
        Czekaj(1f);
        Assert.Equal("START", Tekst(menu.tekst));
        Assert.True(menu.strzala.activeSelf);
        Assert.Equal("20", Tekst(menu.timer_label));
        Czekaj(1f);
        Assert.Equal("19", Tekst(menu.timer_label));
        // From 19, one press and one second later the timer shows 28, so the press added 10 s (19
        // + 10 − 1).
        Nacisnij("dodaj_czas");
        Czekaj(1f);
        Assert.Equal("28", Tekst(menu.timer_label));
        Nacisnij("licznik_monet");

        // At 0 the end window is not open yet. It opens one second later with TIME UP.
        Czekaj(28f);
        Assert.Equal("0", Tekst(menu.timer_label));
        Assert.False(menu.koniec_okno.activeSelf);
        Czekaj(1f);
        Assert.True(menu.koniec_okno.activeSelf);
        Assert.Equal("TIME UP!", Tekst(menu.label_okna_game_over));
        Assert.Equal("cross", menu.ikona_gameover.GetComponent<UISprite>().spriteName);
        Assert.Equal("34s.", Tekst(menu.tekst_na_koniec_czas));
        Assert.Equal("1", Tekst(menu.tekst_na_koniec_monety));
        Assert.True(menu.best_tekst.activeSelf);
        Assert.False(menu.autos.enabled);
        Assert.Equal(1f, PlayerPrefs.GetFloat("level_time_attack"));
        // A count of 0 means no SendMessage during the run lacked a receiver.
        Assert.Equal(0, Ile_w_logu("has no receiver"));
    }

    [Fact]
    public void Paliwo_spada_co_4s_tankowanie_dolewa_a_koniec_raz()
    {
        Graj("load_3");
        // The bar drops 0.04 every 4 s. 4.5 s gives 0.96, and 68.5 s gives 17 drops, so 1 − 0.68 =
        // 0.32, the level where Low fuel is shown. tankuj adds 0.05.
        Czekaj(4.5f);
        Assert.Equal(0.96f, Wartosc(menu.fuel_bar), 3);
        Assert.Equal("", Tekst(menu.tekst));
        Czekaj(64f);
        Assert.Equal(0.32f, Wartosc(menu.fuel_bar), 3);
        Assert.Equal("Low fuel", Tekst(menu.tekst));
        Nacisnij("tankuj");
        Assert.Equal(0.37f, Wartosc(menu.fuel_bar), 3);

        // Seven more drops take 0.37 to 0.09 with the run still going. The eighth drop reaches
        // 0.05 and ends it with NO FUEL. The bar then stays at 0.05.
        Czekaj(28f);
        Assert.False(menu.koniec_okno.activeSelf);
        Czekaj(4f);
        Assert.True(menu.koniec_okno.activeSelf);
        Assert.Equal("NO FUEL!", Tekst(menu.label_okna_game_over));
        Assert.Equal(0.05f, Wartosc(menu.fuel_bar), 3);
        Czekaj(8f);
        Assert.Equal(0.05f, Wartosc(menu.fuel_bar), 3);
        Assert.Equal(1f, PlayerPrefs.GetFloat("level_time_attack"));

        // A retry mid-run drains at the same rate, and the menu stops the drain.
        Nacisnij("retry");
        Czekaj(1f);
        // After two retries, 4.5 s still gives one 0.04 drop, so the drain rate does not double.
        Nacisnij("retry");
        Czekaj(4.5f);
        Assert.Equal(0.96f, Wartosc(menu.fuel_bar), 3);
        Nacisnij("return_to_menu");
        Czekaj(8f);
        Assert.Equal(1f, Wartosc(menu.fuel_bar));
    }

    [Fact]
    public void Wyscig_szosta_moneta_konczy_poziom()
    {
        Zbuduj();
        Moneta().SetActive(false);
        Nacisnij("znajdz_auto");
        Nacisnij("load_5");
        // The coin is active again by 3.6 s.
        Czekaj(3.6f);
        Assert.True(Moneta().activeSelf);
        for (int i = 0; i < 5; i++)
        {
            Nacisnij("licznik_monet");
        }
        Assert.False(menu.koniec_okno.activeSelf);
        // The sixth coin, not the fifth, ends the race with LEVEL COMPLETE and a tick icon. It
        // also raises the level label to LVL 2.
        Nacisnij("licznik_monet");
        Assert.True(menu.koniec_okno.activeSelf);
        Assert.Equal("LEVEL COMPLETE", Tekst(menu.label_okna_game_over));
        Assert.Equal("tick", menu.ikona_gameover.GetComponent<UISprite>().spriteName);
        Assert.True(menu.best_tekst.activeSelf);
        Assert.Equal(0, Ile_w_logu("has no receiver"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("level_time_attack"));
        Assert.Equal("LVL 2", Tekst(menu.time_attack_lvl_label));
        // The win stops the timer.
        Czekaj(25f);
        Assert.Equal("LEVEL COMPLETE", Tekst(menu.label_okna_game_over));
        // The race win also counts once toward licznik_reklam.
        Assert.Equal(1, PlayerPrefs.GetInt("licznik_reklam"));

        // The same six coins again are no new record.
        Nacisnij("load_5");
        Czekaj(0.5f);
        for (int i = 0; i < 6; i++)
        {
            Nacisnij("licznik_monet");
        }
        // rekord stays at 6 after the second run of six coins, and the best text stays hidden.
        Assert.Equal(6, PlayerPrefs.GetInt("rekord"));
        Assert.False(menu.best_tekst.activeSelf);
    }

    [Fact]
    public void Retry_stawia_auto_na_starcie_i_powtarza_tryb()
    {
        Graj("load_2");
        Nacisnij("acc_on");
        Czekaj(6f);
        Nacisnij("retry");
        // Retry puts the car back at this start point at once, and the countdown runs again.
        Assert.Equal(new Vector3(68.2015f, -253.72f, 339.0102f), menu.auto.transform.position);
        Czekaj(0.5f);
        Assert.Equal("3", Tekst(menu.tekst));
        Assert.Equal("misja2", PlayerPrefs.GetString("misja"));
        // START comes 3.5 s after the retry, so at 5.5 s the timer has run 2 s: 20 − 2 = 18.
        Czekaj(5f);
        Assert.Equal("18", Tekst(menu.timer_label));
    }

    [Fact]
    public void Monety_placa_5_pierwsza_100_i_osiagniecia_z_nagrodami()
    {
        Zbuduj();
        // The first coin pays 5 plus 100 for the unlock message.
        Nacisnij("licznik_monet");
        Assert.Equal(105, Monety());
        Assert.Equal("You unlock new GameMode", Tekst(menu.Strings));
        Assert.Equal(0.04f, Wartosc(menu.paski_misji[4]), 3);
        Assert.Equal(0.2f, Wartosc(menu.paski_misji[2]), 3);

        for (int i = 0; i < 4; i++)
        {
            Nacisnij("licznik_monet");
        }
        // Four more coins add 20, plus 50 for the five-in-one-run goal. Its bar then resets to 0
        // with a new target of 10.
        Assert.Equal(175, Monety());
        Assert.Equal("You collect 5coins in one run", Tekst(menu.Strings));
        Assert.Equal("Collect 10 coins in one run.", Tekst(menu.labele_misji[2]));
        Assert.Equal(0f, Wartosc(menu.paski_misji[2]));

        for (int i = 0; i < 20; i++)
        {
            Nacisnij("licznik_monet");
        }
        // Twenty more coins add 100 plus 150 in rewards, giving 425. The coin counter label shows
        // it after 2 s.
        Assert.Equal(425, Monety());
        Assert.Equal("You collect 25coins.", Tekst(menu.Strings));
        Assert.Equal("Get 50 coins.", Tekst(menu.labele_misji[4]));
        Assert.Equal("Collect 15 coins in one run.", Tekst(menu.labele_misji[2]));
        Czekaj(2.1f);
        Assert.Equal("425", Tekst(menu.monety_licznik));
    }

    [Fact]
    public void Lot_liczy_air_time_co_sekunde_a_na_ziemi_nic()
    {
        Graj("load_1");
        Czekaj(1.5f);
        Assert.NotEqual("AIR Time", Tekst(menu.tekst));
        // Raising the car 3 units makes it airborne, which shows AIR Time and pays coins while it
        // stays up.
        menu.auto.transform.position = menu.auto.transform.position + Vector3.up * 3;
        Czekaj(1f);
        Assert.Equal("AIR Time", Tekst(menu.tekst));
        Assert.Equal(100, Monety());
        Czekaj(2f);
        Assert.Equal(2, PlayerPrefs.GetInt("licznik_misji_4"));
        Assert.Equal(200, Monety());

        // Once the car is back down, three seconds add nothing to licznik_misji_4, and misja_4
        // reads 0.
        menu.auto.transform.position = menu.auto.transform.position + Vector3.up * -3;
        Czekaj(3f);
        Assert.Equal(2, PlayerPrefs.GetInt("licznik_misji_4"));
        Assert.Equal(0f, PlayerPrefs.GetFloat("misja_4"));
    }

    [Fact]
    public void Pauza_stoi_wznowienie_rusza_a_powrot_do_menu_bez_wynikow()
    {
        Graj("load_2");
        Czekaj(5.5f);
        // The time scale stays 1 at 0.5 s and becomes 0 by 0.8 s. The timer label is then frozen.
        Nacisnij("Pause_on");
        Czekaj(0.5f);
        Assert.Equal(1f, Time.timeScale);
        Czekaj(0.3f);
        Assert.Equal(0f, Time.timeScale);
        string stoi = Tekst(menu.timer_label);
        Czekaj(3f);
        Assert.Equal(stoi, Tekst(menu.timer_label));

        Nacisnij("resume_pause");
        Czekaj(2f);
        Assert.NotEqual(stoi, Tekst(menu.timer_label));

        GameObject stare = menu.auto;
        // Return to menu spawns a new Truck_A at the menu position and hides the arrow. It also
        // turns off the camera, freezes the timer and never opens the end window.
        Nacisnij("return_to_menu");
        Czekaj(0.1f);
        Assert.NotSame(stare, menu.auto);
        Assert.Equal("Truck_A(Clone)", menu.auto.name);
        Assert.Equal(new Vector3(64f, -253.72f, 330f), menu.auto.transform.position);
        Assert.False(menu.strzala.activeSelf);
        Assert.False(menu.kameras.enabled);
        string po_powrocie = Tekst(menu.timer_label);
        Czekaj(25f);
        Assert.Equal(po_powrocie, Tekst(menu.timer_label));
        Assert.False(menu.koniec_okno.activeSelf);

        // Back to the menu during the 3-2-1: the timer never starts.
        Nacisnij("znajdz_auto");
        Nacisnij("load_2");
        Czekaj(1.5f);
        Nacisnij("return_to_menu");
        Czekaj(25f);
        Assert.False(menu.koniec_okno.activeSelf);
    }
}
