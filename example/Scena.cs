// The engine's part of the menu scene: builds what the editor's scene holds, for the example and the tests.
using UnityEngine;

public static class Scena
{
    // The car's start point stands 0.28 above this flat ground.
    public const float teren = -254f;

    public static Main_menu_sterownik Zbuduj()
    {
        // Reset clears the objects, timers, time and ground, so building again starts from an
        // empty scene at time 0.
        Engine.Reset();
        Physics.groundHeight = teren;
        GameObject menu = new GameObject("menu");
        Main_menu_sterownik m = menu.AddComponent<Main_menu_sterownik>();
        // Both behaviours sit on the menu object, so a message sent to it reaches each of them.
        menu.AddComponent<MarketExample>();
        // Auto removes each car from the scene list, so these four get no Start or Update and
        // never appear in the listing.
        m.samoch = new GameObject[] { Auto("Truck_A", "truck_a"), Auto("datsun", "datsun"), Auto("hummer", "hummer"), Auto("kamaz", "kamaz") };
        m.monety_licznik = Widget<UILabel>("monety_licznik");
        m.Alert_osiagniec = Widget<UILabel>("Alert_osiagniec");
        m.obiekty_animacji = Animowany("obiekty_animacji", "menu_info", "menu_ustawienia", "menu_osiagniecia", "menu_sklep", "menu_home");
        m.labele_misji = Widgety<UILabel>("labele_misji", 5);
        m.paski_misji = Widgety<UISlider>("paski_misji", 5);
        m.unlock = Animowany("unlock", "osiagniecie");
        m.Strings = Widget<UILabel>("Strings");
        m.unlock_ikona = Widget<UISprite>("unlock_ikona");
        m.kamera = Animowany("kamera");
        m.kameras = m.kamera.AddComponent<SmoothFollow>();
        m.kameras.enabled = false;
        m.tekst = Widget<UILabel>("tekst");
        Klipy(m.tekst, "bonus", "tekst");
        m.startup_text = new GameObject("startup_text");
        m.dock = Animowany("dock", "start_game");
        m.sterring_scheme = Obiekty("sterring_scheme", 4);
        m.EnergyBars = Widgety<UISlider>("EnergyBars", 3);
        m.timer = new GameObject("timer");
        m.timer_label = Widget<UILabel>("timer_label");
        m.koniec_okno = Animowany("koniec_okno", "wyniki");
        // The end window, the arrow and the best text start hidden and are listed as "hidden".
        m.koniec_okno.SetActive(false);
        m.monety = new GameObject("monety");
        // This gives six coins, named "moneta[0]" to "moneta[5]", to the coin controller.
        m.monety.AddComponent<Monety_sterownik>().monety = Obiekty("moneta", 6);
        m.strzala = new GameObject("strzala");
        m.strzala.SetActive(false);
        m.tekst_na_koniec_czas = Widget<UILabel>("tekst_na_koniec_czas");
        m.tekst_na_koniec_monety = Widget<UILabel>("tekst_na_koniec_monety");
        m.time_attack_lvl_label = Widget<UILabel>("time_attack_lvl_label");
        m.label_okna_game_over = Widget<UILabel>("label_okna_game_over");
        m.ikona_gameover = Widget<UISprite>("ikona_gameover");
        m.przycisk_eccelerometr = Widget<UILabel>("przycisk_eccelerometr");
        m.label_paska = Widgety<UILabel>("label_paska", 3);
        m.pasek_turbo = Widget<UISlider>("pasek_turbo");
        // The turbo bar starts full. UISlider keeps any value within 0..1.
        m.pasek_turbo.GetComponent<UISlider>().value = 1;
        m.best_tekst = new GameObject("best_tekst");
        m.best_tekst.SetActive(false);
        m.lock_texture = new GameObject("lock_texture");
        m.lock_button = new GameObject("lock_button");
        m.next_button = new GameObject("next_button");
        m.lock_label = Widget<UILabel>("lock_label");
        m.fuel_bar = Widget<UISlider>("fuel_bar");
        m.distande = Widget<UILabel>("distande");
        m.paliwe = new GameObject("paliwe");
        // The fuel object's y, -253.72, stands 0.28 above teren.
        m.paliwe.transform.position = new Vector3(120f, -253.72f, 400f);
        return m;
    }

    // A car prefab: kept out of the scene, only its clones drive.
    static GameObject Auto(string nazwa, string klip)
    {
        // A car gets two clips, for example "truck_a" and "truck_a_out".
        GameObject auto = Animowany(nazwa, klip, klip + "_out");
        auto.tag = "Player";
        auto.AddComponent<AudioSource>();
        auto.AddComponent<Rigidbody>().isKinematic = true;
        // Instantiate copies the enabled flag, so each clone also starts with its driving script
        // off until something enables it.
        auto.AddComponent<PlayerCar_Script>().enabled = false;
        // The car is removed after its components are added. FindGameObjectWithTag("Player")
        // therefore finds only clones, which register themselves when built.
        Engine.objects.Remove(auto);
        return auto;
    }

    // Each clip is a blank 1 s placeholder.
    static GameObject Animowany(string nazwa, params string[] klipy)
    {
        GameObject go = new GameObject(nazwa);
        Klipy(go, klipy);
        return go;
    }

    static void Klipy(GameObject go, params string[] klipy)
    {
        Animation animacja = go.AddComponent<Animation>();
        foreach (string klip in klipy)
        {
            // Each clip is one second long.
            animacja.AddClip(klip, 1f);
        }
    }

    static GameObject Widget<T>(string nazwa) where T : Component, new()
    {
        GameObject go = new GameObject(nazwa);
        go.AddComponent<T>();
        return go;
    }

    static GameObject[] Widgety<T>(string nazwa, int ile) where T : Component, new()
    {
        GameObject[] lista = Obiekty(nazwa, ile);
        foreach (GameObject go in lista)
        {
            go.AddComponent<T>();
        }
        return lista;
    }

    static GameObject[] Obiekty(string nazwa, int ile)
    {
        GameObject[] lista = new GameObject[ile];
        for (int i = 0; i < ile; i++)
        {
            // Each object gets an indexed name, so Obiekty("paski_misji", 5) gives
            // "paski_misji[0]" to "paski_misji[4]", each with its own key in the example's
            // listing.
            lista[i] = new GameObject(nazwa + "[" + i + "]");
        }
        return lista;
    }
}
