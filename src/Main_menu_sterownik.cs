/*
 * Runs a Unity scene that serves as both the menu and the driving game. It spawns and swaps the
 * selectable car, sells car unlocks and stat upgrades for coins, starts the driving modes, and
 * shows the end-of-run window. Coins, unlock flags, per-car stat bars, mission progress and tiers,
 * and ad counters are read from and written to PlayerPrefs, and the NGUI labels and sliders are
 * refreshed from those keys after each change. The car in play is the GameObject in auto, and most
 * per-car logic branches on its instantiated name. Timed work runs through Invoke, InvokeRepeating
 * and coroutines: Start seeds defaults and spawns the first car, and Update starts refreshing
 * unlock state and prices once bolek is set 2 seconds later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Main_menu_sterownik : MonoBehaviour {

    /// <summary>
    /// Cached copies of the PlayerPrefs tier keys licznik_misji_1..5. aktualizacja_misji and
    /// air_time reload them, and each mission target is a multiple of tier + 1.
    /// </summary>
    public int licznik_misji_1 = 1;
    public int licznik_misji_2 = 1;
    public int licznik_misji_3 = 1;
    public int licznik_misji_4 = 1;
    public int licznik_misji_5 = 1;
    /// <summary>
    /// Car prefabs indexed by nastepne_auto. The arrow handlers pick indices 0 to 3 from the
    /// current car's name, so this array needs at least four entries.
    /// </summary>
    public GameObject[] samoch;
    public GameObject monety_licznik;
    public GameObject Alert_osiagniec;
    public GameObject obiekty_animacji;
    public GameObject home;
    /// <summary>
    /// Any value above zero shows the achievements badge with this number, as set in
    /// sprawdzanie_osiagniec.
    /// </summary>
    public int ilos_osiagniec;
    /// <summary>
    /// Name of the menu panel currently open: "info", "ustawienia", "osiagniecia", "sklep" or
    /// "home". The menu buttons close this panel before they open their own.
    /// </summary>
    public string temp_name;
    /// <summary>
    /// False until home_forward first runs. That first run plays "menu_home" without resetting its
    /// speed or time.
    /// </summary>
    bool domek;
    public GameObject[] labele_misji;
    public GameObject[] paski_misji;
    public string[] string_misji_1;
    public string[] string_misji_2;
    public string[] string_misji_3;
    public string[] string_misji_4;
    public string[] string_misji_5;
    public GameObject unlock;
    public GameObject Strings;
    public GameObject unlock_ikona;
    public GameObject auto;
    public GameObject kamera;
    public GameObject tekst;
    public SmoothFollow kameras;
    public PlayerCar_Script autos;
    public GameObject startup_text;
    public GameObject dock;
    public GameObject[] sterring_scheme;
    public GameObject[] EnergyBars;
    public GameObject timer;
    public GameObject timer_label;
    /// <summary>
    /// Seconds left in a timed run. minus_timer counts it down, and dodaj_czas adds 10.
    /// return_to_menu sets it to -5, which makes a pending minus_timer call do nothing.
    /// </summary>
    public float timer_int = 0;
    public GameObject koniec_okno;
    public GameObject monety;
    public GameObject strzala;
    /// <summary>
    /// Coins picked up in the current run. It is shown by koniec_wyswietl and compared against the
    /// "rekord" key.
    /// </summary>
    public int licznik_monet_int;
    public GameObject tekst_na_koniec_czas;
    public GameObject tekst_na_koniec_monety;
    public GameObject time_attack_lvl_label;
    public GameObject label_okna_game_over;
    /// <summary>
    /// Time.time stamp taken when a mission actually starts. koniec_wyswietl subtracts it to get
    /// the run length.
    /// </summary>
    public float czas_do_odejmowania;
    public GameObject ikona_gameover;
    public GameObject przycisk_eccelerometr;
    /// <summary>
    /// Whole-coin versions of cena1..cena3. Update recomputes them every frame, and the pasek
    /// methods deduct these values.
    /// </summary>
    int cenaw1;
    int cenaw2;
    int cenaw3;
    bool turbo_bool;
    public GameObject[] label_paska;
    public GameObject pasek_turbo;
    public GameObject best_tekst;
    public GameObject lock_texture;
    public GameObject lock_button;
    public GameObject next_button;
    /// <summary>
    /// Unlock price of the car on show. sprawdz_auto sets it, and moje spends it, so the two must
    /// see the same car.
    /// </summary>
    public int lock_price;
    public GameObject lock_label;
    public GameObject fuel_bar;
    public GameObject distande;
    public GameObject paliwe;
    /// <summary>
    /// Display prices of the three stat upgrades. They keep 90 until ustaw_ceny first runs, which
    /// happens only after bolek turns true.
    /// </summary>
    float cena1 = 90f;
    float cena2 = 90f;
    float cena3 = 90f;
    // Use this for initialization
    public bool bolek;
    void Start()
    {
       


        // The order matters. nastepne_auto(0, 0) yields before it reads any stat keys, so by the
        // time it resumes, set_start_values below has already seeded them on a first run.
        aktualizacja_monet();
        movienazero();
        sprawdzanie_osiagniec();
        aktualizacja_misji();
        sterowanie_akcelerometrem();
        // Spawns prefab index 0 as the first car on show. The car exists only after the coroutine
        // resumes, not within Start itself.
        StartCoroutine(nastepne_auto(0, 0));
        set_start_values();
        // Every second from 1 s on, promien checks whether the car is airborne.
        InvokeRepeating("promien", 1f, 1f);


        show_time_attack_lvl();

        // After 2 s, bokej sets bolek, which lets Update call sprawdz_auto and ustaw_ceny every
        // frame. Those calls need auto.name, so the car must be spawned by then.
        Invoke("bokej", 2f);
    }
    /// <summary>
    /// Stops any clip the camera's legacy Animation component is playing.
    /// </summary>
    public void pierwszy_start()
    {
        kamera.animation.Stop();
    }
    /// <summary>
    /// Sets bolek, the gate for the per-frame unlock and price refresh in Update.
    /// </summary>
    public void bokej()
    {
        bolek = true;
    }
    /// <summary>
    /// Fuel drain for the "misja3" mode. WaitAndLoad runs it every 4 s, and turbo_on also calls it
    /// once. For any other mode it does nothing.
    /// </summary>
    public void tankuj_minus()
    {
        if (PlayerPrefs.GetString("misja") == "misja3")
        {
            // Below 0.40 the warning text flashes on each tick. At or above 0.40 the text is
            // cleared.
            if (fuel_bar.GetComponent<UISlider>().value < 0.40f)
            {
                tekst.animation.Play("bonus");
                tekst.GetComponent<UILabel>().text = "Low fuel";
            }
            else
            {
                tekst.GetComponent<UILabel>().text = "";
            }
            // The check runs before this call's 0.04 is subtracted. Starting full, the bar reads 1
            // − 0.04 × 23 ≈ 0.08 on the 24th call, so the run ends after about 96 s without
            // refuelling.
            if (fuel_bar.GetComponent<UISlider>().value < 0.1f)
            {
                ikona_gameover.GetComponent<UISprite>().spriteName = "cross";
                label_okna_game_over.GetComponent<UILabel>().text = "NO FUEL!";
                koniec_wyswietl();
                koniec_okno.SetActive(true);
                autos.enabled = false;
                auto.audio.volume = 0;
                koniec_okno.GetComponent<Animation>().enabled = true;
                koniec_okno.animation["wyniki"].time = koniec_okno.animation["wyniki"].length;
                koniec_okno.animation["wyniki"].speed = 1f;
                koniec_okno.animation.Play("wyniki");
                // Ending on fuel also advances "level_time_attack" by one, the same as a win.
                PlayerPrefs.SetFloat("level_time_attack", PlayerPrefs.GetFloat("level_time_attack") + 1);
                // The ad counter is reset here when it is above 5, but this branch never
                // increments it.
                if (PlayerPrefs.GetInt("licznik_reklam") > 5)
                {
                    PlayerPrefs.SetInt("licznik_reklam", 0);
                    pokaz_video();
                }
                // Stops the repeating drain. The subtraction below still runs once more in this
                // call.
                CancelInvoke("tankuj_minus");
            }
            fuel_bar.GetComponent<UISlider>().value = fuel_bar.GetComponent<UISlider>().value - 0.04f;
        }
    }
    /// <summary>
    /// Adds 0.05 fuel per call. The slider holds its value within 0 to 1, so repeated calls cannot
    /// overfill it.
    /// </summary>
    public void tankuj()
    {
        fuel_bar.GetComponent<UISlider>().value = fuel_bar.GetComponent<UISlider>().value + 0.05f;
        Debug.Log("tankujtankujtankujtankujtankuj");
        
    }
    /// <summary>
    /// Update calls this every frame once bolek is set, so the lock overlay and lock_price always
    /// follow the car on show. Truck_A is always free. The other cars stay locked while their flag
    /// key ("KD", "HD" or "MD") is 0.
    /// </summary>
    public void sprawdz_auto()
    {
        switch (auto.name)
        {
            // Unity appends "(Clone)" to instantiated objects, so each case matches a car spawned
            // by nastepne_auto.
            case "Truck_A(Clone)":

                lock_texture.SetActive(false);
                lock_button.SetActive(false);
                next_button.SetActive(true);
	    	break;
            
            case "datsun(Clone)":
              // A flag of 0 (also the PlayerPrefs default when the key is missing) means locked:
              // lock shown, Next hidden, and a price of 999, 1599 or 2599 depending on the car.
              if (PlayerPrefs.GetInt("KD") == 0)
		        {
			    		lock_texture.SetActive(true);
			    		lock_button.SetActive(true);
		            	next_button.SetActive(false);
                        lock_price = 999;
                        lock_label.GetComponent<UILabel>().text = lock_price.ToString();
			  	}
    		else{
    			lock_texture.SetActive(false);
			    lock_button.SetActive(false);
                next_button.SetActive(true);
    			}
    	    break;
            
            case "hummer(Clone)":

		        if (PlayerPrefs.GetInt("HD") == 0)
		        {
		    		lock_texture.SetActive(true);
		    		lock_button.SetActive(true);
                    next_button.SetActive(false);
                    lock_price = 1599;
                    lock_label.GetComponent<UILabel>().text = lock_price.ToString();
		  		}
    			else
                {
    			    lock_texture.SetActive(false);
			        lock_button.SetActive(false);
                    next_button.SetActive(true);
    		    }
	        break;

            
            case "kamaz(Clone)":

		        if (PlayerPrefs.GetInt("MD") == 0)
		        {
		    		lock_texture.SetActive(true);
		    		lock_button.SetActive(true);
                    next_button.SetActive(false);
                    lock_price = 2599;
                    lock_label.GetComponent<UILabel>().text = lock_price.ToString();
		  		}
    			else{
    			lock_texture.SetActive(false);
			    lock_button.SetActive(false);
                next_button.SetActive(true);
    			}
    	    break;
        }
    }
    /// <summary>
    /// Buys the car on show for lock_price, which sprawdz_auto set for that same car. If there are
    /// too few coins nothing changes. A successful buy sets the car's flag to 1, so sprawdz_auto
    /// treats it as unlocked from then on.
    /// </summary>
    public void moje()
    {
    switch (auto.name)
        {
            case "Truck_A(Clone)":
		lock_texture.SetActive(false);
	    	lock_button.SetActive(false);
                next_button.SetActive(true);
	    	break;
            
            case "datsun(Clone)":
                // Example: with 1200 coins the datsun at 999 is bought, leaving 201. The hummer at
                // 1599 would not be.
                if (PlayerPrefs.GetInt("Monety_glowne") >= lock_price)
                {
		    		PlayerPrefs.SetInt("Monety_glowne", PlayerPrefs.GetInt("Monety_glowne") - lock_price);
                    lock_texture.SetActive(false);
			  	    lock_button.SetActive(false);
                    next_button.SetActive(true);
                    PlayerPrefs.SetInt("KD", 1);
                    aktualizacja_monet();
                }
    	    break;
            
            case "hummer(Clone)":

		        if (PlayerPrefs.GetInt("Monety_glowne") >= lock_price)
                {
		    		PlayerPrefs.SetInt("Monety_glowne", PlayerPrefs.GetInt("Monety_glowne") - lock_price);
                    lock_texture.SetActive(false);
			      	lock_button.SetActive(false);
                    next_button.SetActive(true);
                    PlayerPrefs.SetInt("HD", 1);
                    aktualizacja_monet();
                }
	        break;

            
            case "kamaz(Clone)":

		        if (PlayerPrefs.GetInt("Monety_glowne") >= lock_price)
                {
		    		PlayerPrefs.SetInt("Monety_glowne", PlayerPrefs.GetInt("Monety_glowne") - lock_price);
                    lock_texture.SetActive(false);
			      	lock_button.SetActive(false);
                    next_button.SetActive(true);
                    PlayerPrefs.SetInt("MD", 1);
                    aktualizacja_monet();
                }
    	    break;
        }
    }
    /// <summary>
    /// Restarts the mode saved in "misja" from a fixed spot. Only "misja1" to "misja3" reload a
    /// mode. Any other value just moves the car.
    /// </summary>
    public void retry()
    {
        auto.transform.position = new Vector3(68.2015f, -253.72f, 339.0102f);
        switch (PlayerPrefs.GetString("misja"))
        {
            case "misja1":
                load_1();
                break;
            case "misja2":
                load_2();
                break;

            case "misja3":
                load_3();
                break;
        }
    }
    /// <summary>
    /// Ends a successful run. It advances "level_time_attack", updates its label, switches the end
    /// window to the tick icon and "LEVEL COMPLETE", stops the car script, and mutes the car.
    /// </summary>
    public void win_time_attack()
    {
        Debug.Log("chuj2");
        PlayerPrefs.SetFloat("level_time_attack", PlayerPrefs.GetFloat("level_time_attack") + 1);
        show_time_attack_lvl();
        label_okna_game_over.GetComponent<UILabel>().text = "LEVEL COMPLETE";
        ikona_gameover.GetComponent<UISprite>().spriteName = "tick";

        koniec_wyswietl();

        koniec_okno.SetActive(true);
        autos.enabled = false;
        auto.audio.volume = 0;
        koniec_okno.GetComponent<Animation>().enabled = true;
        koniec_okno.animation["wyniki"].time = koniec_okno.animation["wyniki"].length;
        koniec_okno.animation["wyniki"].speed = 1f;
        koniec_okno.animation.Play("wyniki");
        // Ad pacing: the counter counts 0 to 5 and shows an interstitial on each of those calls.
        // When it finds 6, it resets and calls pokaz_video, so every seventh call takes the video
        // branch.
        if (PlayerPrefs.GetInt("licznik_reklam") > 5)
        {
            PlayerPrefs.SetInt("licznik_reklam", 0);
            pokaz_video();
        }
        else
        {
            PlayerPrefs.SetInt("licznik_reklam", PlayerPrefs.GetInt("licznik_reklam") + 1);
            pokaz_interstitial();
        }

    }
    /// <summary>
    /// The shown level is the stored count plus one, so a fresh save shows "LVL 1".
    /// </summary>
    public void show_time_attack_lvl()
    {
        time_attack_lvl_label.GetComponent<UILabel>().text = "LVL " + (PlayerPrefs.GetFloat("level_time_attack") + 1).ToString();
    }
    /// <summary>
    /// promien calls this once for each second the car is judged airborne, so one second of air
    /// counts as one AirTime.
    /// </summary>
    public void air_time()
    {
        tekst.animation.Play("bonus");
        tekst.GetComponent<UILabel>().text = "AIR Time";

        
    // This refresh runs before the increment, so the bars drawn here show the old progress. The
    // block below redraws them with the new value.
    aktualizacja_misji();
	PlayerPrefs.SetFloat("misja_4",PlayerPrefs.GetFloat("misja_4")+1);
    // As in the other missions, "misja_4" is the progress and "licznik_misji_4" the tier. The
    // target is tier + 1; reaching it resets the progress to 0 and raises the tier.
    if(PlayerPrefs.GetFloat("misja_4") == PlayerPrefs.GetInt("licznik_misji_4")+1)
    {
	// The message shows the progress just reached, before it is cleared. The reward adds 100
	// coins.
	poka_alert_osiagnieca("You get "+PlayerPrefs.GetFloat("misja_4").ToString()+" Fly Time.","wing",100);
    PlayerPrefs.SetFloat("misja_4",0);
    PlayerPrefs.SetInt("licznik_misji_4",PlayerPrefs.GetInt("licznik_misji_4")+1);
    }

    // This refreshes the same labels and bars as aktualizacja_misji, but it also sets index 3
    // ("Win N race."), which aktualizacja_misji leaves alone.
    licznik_misji_1 = PlayerPrefs.GetInt("licznik_misji_1");
    licznik_misji_2 = PlayerPrefs.GetInt("licznik_misji_2");
    licznik_misji_3 = PlayerPrefs.GetInt("licznik_misji_3");
    licznik_misji_4 = PlayerPrefs.GetInt("licznik_misji_4");
    licznik_misji_5 = PlayerPrefs.GetInt("licznik_misji_5");

    labele_misji[4].GetComponent<UILabel>().text = "Get " + (25 * (licznik_misji_1 + 1)).ToString() + " coins.";
    labele_misji[3].GetComponent<UILabel>().text = "Win " + (1 * (licznik_misji_2 + 1)).ToString() + " race.";
    labele_misji[2].GetComponent<UILabel>().text = "Collect " + (5 * (licznik_misji_3 + 1)).ToString() + " coins in one run.";
    labele_misji[1].GetComponent<UILabel>().text = "Get " + (1 * (licznik_misji_4 + 1)).ToString() + " AirTime.";
    labele_misji[0].GetComponent<UILabel>().text = "Fly " + (5 * (licznik_misji_5 + 1)).ToString() + " meters.";

    paski_misji[4].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("misja_1") / (25 * (licznik_misji_1 + 1));
    paski_misji[3].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("misja_2") / (1 * (licznik_misji_2 + 1));
    paski_misji[2].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("misja_3") / (5 * (licznik_misji_3 + 1));
    paski_misji[1].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("misja_4") / (1 * (licznik_misji_4 + 1));
    paski_misji[0].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("misja_5") / (5 * (licznik_misji_5 + 1));

    }
    /// <summary>
    /// Counts air time. It casts a ray straight down from the car and needs both auto and autos set
    /// and the car script enabled. If the ray hits nothing, the call counts nothing.
    /// </summary>
    public void promien()
    {
        RaycastHit trafienie;

        if (auto != null && autos !=null)
        {
            if (autos.enabled == true)
            {
                // Hit distance is measured from the car's pivot. More than 0.4 units to the ground
                // counts as airborne.
                if (Physics.Raycast(auto.transform.position, -Vector3.up, out trafienie))
                {
                    if (trafienie.distance > 0.4f)
                    {
                        air_time();
                    }
                }
            }
        }
    }
    /// <summary>
    /// Plays the current car's exit clip, then swaps to the next index once that clip ends. From
    /// Truck_A, datsun, hummer and kamaz it picks 1, 2, 3 and 0 respectively.
    /// </summary>
    public void prawa_strzalka()
    {
        switch (auto.name)
        {
            case "Truck_A(Clone)":
                auto.animation.Play("truck_a_out");
                StartCoroutine(nastepne_auto(1, auto.animation["truck_a_out"].length));
                break;
            case "datsun(Clone)":
                auto.animation.Play("datsun_out");
                StartCoroutine(nastepne_auto(2, auto.animation["datsun_out"].length));
                break;
            case "hummer(Clone)":
                auto.animation.Play("hummer_out");
                StartCoroutine(nastepne_auto(3, auto.animation["hummer_out"].length));
                break;
            case "kamaz(Clone)":
                auto.animation.Play("kamaz_out");
                StartCoroutine(nastepne_auto(0, auto.animation["kamaz_out"].length));
                break;
        }
    }
    /// <summary>
    /// The reverse of prawa_strzalka. From Truck_A, datsun, hummer and kamaz it picks 3, 0, 1 and
    /// 2.
    /// </summary>
    public void lewa_strzalka()
    {
        switch (auto.name)
        {
            case "Truck_A(Clone)":
                auto.animation.Play("truck_a_out");
                StartCoroutine(nastepne_auto(3, auto.animation["truck_a_out"].length));
                break;
            case "datsun(Clone)":
                auto.animation.Play("datsun_out");
                StartCoroutine(nastepne_auto(0, auto.animation["datsun_out"].length));
                break;
            case "hummer(Clone)":
                auto.animation.Play("hummer_out");
                StartCoroutine(nastepne_auto(1, auto.animation["hummer_out"].length));
                break;
            case "kamaz(Clone)":
                auto.animation.Play("kamaz_out");
                StartCoroutine(nastepne_auto(2, auto.animation["kamaz_out"].length));
                break;
        }
    }
    /// <summary>
    /// Waits waitTime seconds (scaled time), destroys the current car, and spawns prefab numer at
    /// the showroom spot. auto is replaced, but autos is not.
    /// </summary>
    IEnumerator nastepne_auto(int numer, float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        if (auto != null)
        {
            Destroy(auto.gameObject);
        }
        auto = Instantiate(samoch[numer], new Vector3(64f, -253.72f, 330f), Quaternion.Euler(0, -65f, 0)) as GameObject;
        // Loads the new car's three stored stat bars into EnergyBars and plays its entry clip. A
        // name outside the four cases leaves the bars unchanged.
        switch (auto.name)
        {
            case "Truck_A(Clone)":
                EnergyBars[0].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("pasek_1_truck_a");
                EnergyBars[1].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("pasek_2_truck_a");
                EnergyBars[2].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("pasek_3_truck_a");
                auto.animation.Play("truck_a");
                break;
            case "datsun(Clone)":
                EnergyBars[0].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("pasek_1_datsun");
                EnergyBars[1].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("pasek_2_datsun");
                EnergyBars[2].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("pasek_3_datsun");
                auto.animation.Play("datsun");
                break;
            case "hummer(Clone)":
                EnergyBars[0].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("pasek_1_hummer");
                EnergyBars[1].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("pasek_2_hummer");
                EnergyBars[2].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("pasek_3_hummer");
                auto.animation.Play("hummer");
                break;
            case "kamaz(Clone)":
                EnergyBars[0].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("pasek_1_kamaz");
                EnergyBars[1].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("pasek_2_kamaz");
                EnergyBars[2].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("pasek_3_kamaz");
                auto.animation.Play("kamaz");
                break;
        }
    }
    /// <summary>
    /// Seeds the twelve per-car stat keys on a fresh save. "pasek_1_kamaz" is used as the marker
    /// because it returns 0 until written, and the shown upgrade methods only raise it.
    /// </summary>
    public void set_start_values()
    {
        if (PlayerPrefs.GetFloat("pasek_1_kamaz") == 0)
        {
            PlayerPrefs.SetFloat("pasek_1_truck_a", 0.3f);
            PlayerPrefs.SetFloat("pasek_2_truck_a", 0.2f);
            PlayerPrefs.SetFloat("pasek_3_truck_a", 0.4f);

            PlayerPrefs.SetFloat("pasek_1_hummer", 0.3f);
            PlayerPrefs.SetFloat("pasek_2_hummer", 0.5f);
            PlayerPrefs.SetFloat("pasek_3_hummer", 0.4f);

            PlayerPrefs.SetFloat("pasek_1_kamaz", 0.1f);
            PlayerPrefs.SetFloat("pasek_2_kamaz", 0.7f);
            PlayerPrefs.SetFloat("pasek_3_kamaz", 0.2f);

            PlayerPrefs.SetFloat("pasek_1_datsun", 0.3f);
            PlayerPrefs.SetFloat("pasek_2_datsun", 0.2f);
            PlayerPrefs.SetFloat("pasek_3_datsun", 0.6f);
        }
    }
    /// <summary>
    /// Upgrades the stat shown by label_paska[0] and stored as "pasek_3_&lt;car&gt;", priced at
    /// cena2. It needs coins ≥ cena2 and a slider below 1.
    /// </summary>
    public void pasek3()
    {
        // cena2 is a float compared against the int coin count. cenaw2, rounded from it in Update,
        // is what is actually deducted.
        if (PlayerPrefs.GetInt("Monety_glowne") >= cena2 && EnergyBars[2].GetComponent<UISlider>().value < 1)
        {
            switch (auto.name)
            {
                case "Truck_A(Clone)":
                    PlayerPrefs.SetFloat("pasek_3_truck_a", PlayerPrefs.GetFloat("pasek_3_truck_a") + 0.05f);
                    EnergyBars[2].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("pasek_3_truck_a");
                    break;
                case "datsun(Clone)":
                    PlayerPrefs.SetFloat("pasek_3_datsun", PlayerPrefs.GetFloat("pasek_3_datsun") + 0.05f);
                    EnergyBars[2].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("pasek_3_datsun");
                    break;
                case "hummer(Clone)":
                    PlayerPrefs.SetFloat("pasek_3_hummer", PlayerPrefs.GetFloat("pasek_3_hummer") + 0.05f);
                    EnergyBars[2].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("pasek_3_hummer");
                    break;
                case "kamaz(Clone)":
                    PlayerPrefs.SetFloat("pasek_3_kamaz", PlayerPrefs.GetFloat("pasek_3_kamaz") + 0.05f);
                    EnergyBars[2].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("pasek_3_kamaz");
                    break;
            }
            // Coins are taken only if the slider is still below 1 after the 0.05 step. Money is
            // deducted after the PlayerPrefs value has already been raised, so the step that brings
            // the stat to 1 is free; a stat at 1 is not raised again. The stored float is not
            // clamped; only the NGUI slider clamps its displayed value to 0..1.
            if (EnergyBars[2].GetComponent<UISlider>().value < 1)
            {
                PlayerPrefs.SetInt("Monety_glowne", PlayerPrefs.GetInt("Monety_glowne") - cenaw2);
            }
            aktualizacja_monet();
        }
    }
    /// <summary>
    /// Same flow as pasek3 for "pasek_2_&lt;car&gt;", checked against cena1 and charged cenaw1,
    /// shown on label_paska[1].
    /// </summary>
    public void pasek2()
    {
        if (PlayerPrefs.GetInt("Monety_glowne") >= cena1 && EnergyBars[1].GetComponent<UISlider>().value < 1)
        {
            switch (auto.name)
            {
                case "Truck_A(Clone)":
                    PlayerPrefs.SetFloat("pasek_2_truck_a", PlayerPrefs.GetFloat("pasek_2_truck_a") + 0.05f);
                    EnergyBars[1].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("pasek_2_truck_a");
                    break;
                case "datsun(Clone)":
                    PlayerPrefs.SetFloat("pasek_2_datsun", PlayerPrefs.GetFloat("pasek_2_datsun") + 0.05f);
                    EnergyBars[1].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("pasek_2_datsun");
                    break;
                case "hummer(Clone)":
                    PlayerPrefs.SetFloat("pasek_2_hummer", PlayerPrefs.GetFloat("pasek_2_hummer") + 0.05f);
                    EnergyBars[1].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("pasek_2_hummer");
                    break;
                case "kamaz(Clone)":
                    PlayerPrefs.SetFloat("pasek_2_kamaz", PlayerPrefs.GetFloat("pasek_2_kamaz") + 0.05f);
                    EnergyBars[1].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("pasek_2_kamaz");
                    break;
            }
            if (EnergyBars[1].GetComponent<UISlider>().value < 1)
            {
                PlayerPrefs.SetInt("Monety_glowne", PlayerPrefs.GetInt("Monety_glowne") - cenaw1);
            }
            aktualizacja_monet();
        }
    }
    /// <summary>
    /// Same flow as pasek3 for "pasek_1_&lt;car&gt;", checked against cena3 and charged cenaw3,
    /// shown on label_paska[2].
    /// </summary>
    public void pasek1()
    {
        if (PlayerPrefs.GetInt("Monety_glowne") >= cena3 && EnergyBars[0].GetComponent<UISlider>().value < 1)
        {
            switch (auto.name)
            {
                case "Truck_A(Clone)":
                    PlayerPrefs.SetFloat("pasek_1_truck_a", PlayerPrefs.GetFloat("pasek_1_truck_a") + 0.05f);
                    EnergyBars[0].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("pasek_1_truck_a");
                    break;
                case "datsun(Clone)":
                    PlayerPrefs.SetFloat("pasek_1_datsun", PlayerPrefs.GetFloat("pasek_1_datsun") + 0.05f);
                    EnergyBars[0].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("pasek_1_datsun");
                    break;
                case "hummer(Clone)":
                    PlayerPrefs.SetFloat("pasek_1_hummer", PlayerPrefs.GetFloat("pasek_1_hummer") + 0.05f);
                    EnergyBars[0].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("pasek_1_hummer");
                    break;
                case "kamaz(Clone)":
                    PlayerPrefs.SetFloat("pasek_1_kamaz", PlayerPrefs.GetFloat("pasek_1_kamaz") + 0.05f);
                    EnergyBars[0].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("pasek_1_kamaz");
                    break;
            }
            if (EnergyBars[0].GetComponent<UISlider>().value < 1)
            {
                PlayerPrefs.SetInt("Monety_glowne", PlayerPrefs.GetInt("Monety_glowne") - cenaw3);
            }
            aktualizacja_monet();
        }

    }
    /// <summary>
    /// Price grows with the stat level: 1500 per unit for pasek_3, 900 for pasek_1 and 600 for
    /// pasek_2. Example: Truck_A's seeded pasek_3 of 0.4 costs 600, and its pasek_2 of 0.2 costs
    /// 120.
    /// </summary>
    public void ustaw_ceny()
    {

        switch (auto.name)
        {

            // When a stat reaches 1, its label shows "MAX" and its cena field keeps the last price
            // set.
            case "Truck_A(Clone)":
                if (PlayerPrefs.GetFloat("pasek_3_truck_a") < 1)
                {
                    cena2 = PlayerPrefs.GetFloat("pasek_3_truck_a") * 1500;
                    label_paska[0].GetComponent<UILabel>().text = cena2.ToString("F0");
                }
                else
                {
                    label_paska[0].GetComponent<UILabel>().text = "MAX";
                }
                if (PlayerPrefs.GetFloat("pasek_1_truck_a") < 1)
                {
                    cena3 = PlayerPrefs.GetFloat("pasek_1_truck_a") * 900;
                    label_paska[2].GetComponent<UILabel>().text = cena3.ToString("F0");
                }
                else
                {
                    label_paska[2].GetComponent<UILabel>().text = "MAX";
                }
                if (PlayerPrefs.GetFloat("pasek_2_truck_a") < 1)
                {
                    cena1 = PlayerPrefs.GetFloat("pasek_2_truck_a") * 600;
                    label_paska[1].GetComponent<UILabel>().text = cena1.ToString("F0");
                }
                else
                {
                    label_paska[1].GetComponent<UILabel>().text = "MAX";
                }
                break;
            case "datsun(Clone)":
                if (PlayerPrefs.GetFloat("pasek_3_datsun") < 1)
                {
                    cena2 = PlayerPrefs.GetFloat("pasek_3_datsun") * 1500;
                    label_paska[0].GetComponent<UILabel>().text = cena2.ToString("F0");
                }
                else
                {
                    label_paska[0].GetComponent<UILabel>().text = "MAX";
                }
                if (PlayerPrefs.GetFloat("pasek_1_datsun") < 1)
                {
                    cena3 = PlayerPrefs.GetFloat("pasek_1_datsun") * 900;
                    label_paska[2].GetComponent<UILabel>().text = cena3.ToString("F0");
                }
                else
                {
                    label_paska[2].GetComponent<UILabel>().text = "MAX";
                }
                if (PlayerPrefs.GetFloat("pasek_2_datsun") < 1)
                {
                    cena1 = PlayerPrefs.GetFloat("pasek_2_datsun") * 600;
                    label_paska[1].GetComponent<UILabel>().text = cena1.ToString("F0");
                }
                else
                {
                    label_paska[1].GetComponent<UILabel>().text = "MAX";
                }
                break;
            case "hummer(Clone)":
                if (PlayerPrefs.GetFloat("pasek_3_hummer") < 1)
                {
                    cena2 = PlayerPrefs.GetFloat("pasek_3_hummer") * 1500;
                    label_paska[0].GetComponent<UILabel>().text = cena2.ToString("F0");
                }
                else
                {
                    label_paska[0].GetComponent<UILabel>().text = "MAX";
                }
                if (PlayerPrefs.GetFloat("pasek_1_hummer") < 1)
                {
                    cena3 = PlayerPrefs.GetFloat("pasek_1_hummer") * 900;
                    label_paska[2].GetComponent<UILabel>().text = cena3.ToString("F0");
                }
                else
                {
                    label_paska[2].GetComponent<UILabel>().text = "MAX";
                }
                if (PlayerPrefs.GetFloat("pasek_2_hummer") < 1)
                {
                    cena1 = PlayerPrefs.GetFloat("pasek_2_hummer") * 600;
                    label_paska[1].GetComponent<UILabel>().text = cena1.ToString("F0");
                }
                else
                {
                    label_paska[1].GetComponent<UILabel>().text = "MAX";
                }
                break;
            case "kamaz(Clone)":
                if (PlayerPrefs.GetFloat("pasek_3_kamaz") < 1)
                {
                    cena2 = PlayerPrefs.GetFloat("pasek_3_kamaz") * 1500;
                    label_paska[0].GetComponent<UILabel>().text = cena2.ToString("F0");
                }
                else
                {
                    label_paska[0].GetComponent<UILabel>().text = "MAX";
                }
                if (PlayerPrefs.GetFloat("pasek_1_kamaz") < 1)
                {
                    cena3 = PlayerPrefs.GetFloat("pasek_1_kamaz") * 900;
                    label_paska[2].GetComponent<UILabel>().text = cena3.ToString("F0");
                }
                else
                {
                    label_paska[2].GetComponent<UILabel>().text = "MAX";
                }
                if (PlayerPrefs.GetFloat("pasek_2_kamaz") < 1)
                {
                    cena1 = PlayerPrefs.GetFloat("pasek_2_kamaz") * 600;
                    label_paska[1].GetComponent<UILabel>().text = cena1.ToString("F0");
                }
                else
                {
                    label_paska[1].GetComponent<UILabel>().text = "MAX";
                }
                break;
        }
    }
    /// <summary>
    /// Applies the steering setting. All four schemes are switched off first, so exactly one stays
    /// active: scheme 0 when the key is 1, scheme 3 when it is 0. Any other value changes nothing.
    /// </summary>
    public void sterowanie_akcelerometrem()
    {
    switch (PlayerPrefs.GetInt("sterowanie_akcelerometrem"))
        {
            case 1:
                przycisk_eccelerometr.GetComponent<UILabel>().text = "Use Accelerometr";
                sterring_scheme[0].SetActive(false);
                sterring_scheme[1].SetActive(false);
                sterring_scheme[2].SetActive(false);
                sterring_scheme[3].SetActive(false);
                sterring_scheme[0].SetActive(true);
                break;
            case 0:
                przycisk_eccelerometr.GetComponent<UILabel>().text = "Don't use Accelerometr";
                sterring_scheme[0].SetActive(false);
                sterring_scheme[1].SetActive(false);
                sterring_scheme[2].SetActive(false);
                sterring_scheme[3].SetActive(false);
                sterring_scheme[3].SetActive(true);
                break;
        }
    }
    /// <summary>
    /// Toggles the stored setting between 0 and 1, then reapplies it. A value other than 0 or 1 is
    /// left as it is.
    /// </summary>
    public void sterowanie_akcelerometrem_b()
    {
        switch (PlayerPrefs.GetInt("sterowanie_akcelerometrem"))
        {
            case 0:
                PlayerPrefs.SetInt("sterowanie_akcelerometrem", 1);
                break;
            case 1:
                PlayerPrefs.SetInt("sterowanie_akcelerometrem", 0);
                break;
        }
        sterowanie_akcelerometrem();
    }
    /// <summary>
    /// Calls init_video and init_vide_Rewarded in turn. Each one calls
    /// AdMobAndroid.displayInterstital when "reklamy" is 0.
    /// </summary>
    public void inicjowanie_reklam(string id)
    {


        init_video();
        init_vide_Rewarded();
    }
    /// <summary>
    /// This method and the five below it share one body: when "reklamy" is 0 they call
    /// AdMobAndroid.displayInterstital. Any other value suppresses all of them.
    /// </summary>
    public void pokaz_interstitial()
    {
        if (PlayerPrefs.GetInt("reklamy") == 0)
        {
            AdMobAndroid.displayInterstital();
        }
        
    }
    public void ukryj_interstitial()
    {
        if (PlayerPrefs.GetInt("reklamy") == 0)
        {
            AdMobAndroid.displayInterstital();
        }
    }
    public void init_video()
    {
        if (PlayerPrefs.GetInt("reklamy") == 0)
        {
            AdMobAndroid.displayInterstital();
        }
    }
    public void pokaz_video()
    {
        if (PlayerPrefs.GetInt("reklamy") == 0)
        {
            AdMobAndroid.displayInterstital();
        }
    }
    public void init_vide_Rewarded()
    {
        if (PlayerPrefs.GetInt("reklamy") == 0)
        {
            AdMobAndroid.displayInterstital();
        }
    }
    public void pokaz_vide_Rewarded()
    {
    if (PlayerPrefs.GetInt("reklamy") == 0)
        {
            AdMobAndroid.displayInterstital();
        }
    }
    /// <summary>
    /// Mutes the car, then freezes the game 0.7 s later by setting Time.timeScale to 0.
    /// </summary>
    public void Pause_on()
    {
        auto.audio.volume = 0;
        StartCoroutine(zmienczas(0.7f, "on"));
    }
    /// <summary>
    /// Stops both the fuel drain and the pending countdown start. Setting timer_int to −5 makes any
    /// minus_timer call already scheduled fall through both of its branches, which ends the chain.
    /// Fuel is reset to full for the next run.
    /// </summary>
    public void return_to_menu()
    {
        StartCoroutine(zmienczas(0, "off_m"));
        CancelInvoke("tankuj_minus");
        CancelInvoke("zacznij_odliczac");
        strzala.SetActive(false);
        timer_int = -5;
        fuel_bar.GetComponent<UISlider>().value = 1;
    }
    /// <summary>
    /// Unmutes the car and sets Time.timeScale back to 1 via zmienczas.
    /// </summary>
    public void resume_pause()
    {
            auto.audio.volume = 1;
            StartCoroutine(zmienczas(0, "off"));
    }
    /// <summary>
    /// Runs one of the delayed UI and time steps named by tryb after waitTime seconds. An unknown
    /// tryb does nothing.
    /// </summary>
    IEnumerator zmienczas(float waitTime, string tryb)
    {
        yield return new WaitForSeconds(waitTime);
        switch (tryb)
        {
            case "on":
                Time.timeScale = 0.0f;
                break;
            case "off":
                Time.timeScale = 1f;
                     break;
            // Returning to the menu turns off camera follow and fixes the camera pose. It disables
            // the car script, destroys the car, respawns prefab index 0, and restores normal time.
            case "off_m":
                kameras.enabled = false;
                kamera.transform.position = new Vector3(62.72775f, -251.8589f, 323.7166f);
                // Started 0.3 s after "off_m" so the dock clip runs after the camera has moved.
                StartCoroutine(zmienczas(0.3f, "poka_home"));
                autos.enabled = false;
                Destroy(auto.gameObject);
                StartCoroutine(nastepne_auto(0, 0));
                obiekty_animacji.animation["menu_home"].speed = 1f;
                kamera.transform.rotation = Quaternion.Euler(12.59748f, 20.0f, 0f);
                Time.timeScale = 1f;
                break;
            // Plays the dock's "start_game" clip backwards from its end, reversing it.
            case "poka_home":
                dock.GetComponent<Animation>().enabled = true;
                dock.animation["start_game"].time = dock.animation["start_game"].length;
                dock.animation["start_game"].speed = -1f;
                dock.animation.Play("start_game");
                break;
           
        }

    }
    /// <summary>
    /// Hides startup_text 1.5 s after this call.
    /// </summary>
    public void disable_start_test()
    {
        Invoke("disable_txt_one",1.5f);
    }
    /// <summary>
    /// Adds 10 seconds to the running timer. It has no effect once minus_timer has stopped.
    /// </summary>
    public void dodaj_czas()
    {
        timer_int = timer_int + 10;
    }
    /// <summary>
    /// Starts a 20-second countdown. The CancelInvoke first keeps two minus_timer chains from
    /// running at once if this is called again.
    /// </summary>
    public void zacznij_odliczac()
    {
        timer_int = 20;
        timer_label.GetComponent<UILabel>().text = timer_int.ToString();
        CancelInvoke("minus_timer");
        Invoke("minus_timer", 1);
    }
    /// <summary>
    /// Fills in the end window. Time is whole seconds since czas_do_odejmowania, so for
    /// counted-down modes it includes the 3-second countdown.
    /// </summary>
    public void koniec_wyswietl()
    {
        tekst_na_koniec_czas.GetComponent<UILabel>().text = (Time.time - czas_do_odejmowania).ToString("F0")+"s.";
        tekst_na_koniec_monety.GetComponent<UILabel>().text = licznik_monet_int.ToString();
        // Only a strictly higher coin count saves a new "rekord" and shows best_tekst. A tie does
        // not.
        if (licznik_monet_int > PlayerPrefs.GetInt("rekord"))
        {
            best_tekst.SetActive(true);
            PlayerPrefs.SetInt("rekord", licznik_monet_int);
        }
        else
        {
            best_tekst.SetActive(false);
        }
    }
    /// <summary>
    /// Each call schedules the next one, 1 s later. Starting from 20, the label reads 19 down to 0,
    /// and the call 21 s after zacznij_odliczac ends the run.
    /// </summary>
    public void minus_timer()
    {
        if (timer_int > 0)
        {
            timer_int = timer_int - 1;
            Invoke("minus_timer", 1);
            timer_label.GetComponent<UILabel>().text = timer_int.ToString();
            
        }
        else if(timer_int > -2)
        {
            // Reached only for 0 ≥ timer_int > −2, and it does not reschedule. One timeout
            // therefore ends the chain, and the −5 set by return_to_menu skips it.
            ikona_gameover.GetComponent<UISprite>().spriteName = "cross";
            label_okna_game_over.GetComponent<UILabel>().text = "TIME UP!";
            koniec_wyswietl();
            koniec_okno.SetActive(true);
            autos.enabled = false;
            auto.audio.volume = 0;
            koniec_okno.GetComponent<Animation>().enabled = true;
            koniec_okno.animation["wyniki"].time = koniec_okno.animation["wyniki"].length;
            koniec_okno.animation["wyniki"].speed = 1f;
            koniec_okno.animation.Play("wyniki");

        // A timeout also advances "level_time_attack" and uses the same ad pacing as
        // win_time_attack.
        PlayerPrefs.SetFloat("level_time_attack", PlayerPrefs.GetFloat("level_time_attack") + 1);
        if (PlayerPrefs.GetInt("licznik_reklam") > 5)
        {
            PlayerPrefs.SetInt("licznik_reklam", 0);
            pokaz_video();
        }
        else
        {
            PlayerPrefs.SetInt("licznik_reklam", PlayerPrefs.GetInt("licznik_reklam") + 1);
            pokaz_interstitial();
        }
        }
    }
    /// <summary>
    /// Invoked by disable_start_test.
    /// </summary>
    void disable_txt_one()
    {
        startup_text.SetActive(false);
    }
    /// <summary>
    /// Starts mode misja after waitTime seconds. It stamps the start time, unmutes the car, and
    /// records the mode in "misja", which is what retry and tankuj_minus read.
    /// </summary>
    IEnumerator WaitAndLoad(float waitTime,string misja)
    {
        yield return new WaitForSeconds(waitTime);
        czas_do_odejmowania = Time.time;
        auto.audio.volume = 1;
	    switch (misja)
        {
            // Free drive: no countdown, the car is enabled at once, and the timer is hidden.
            case "misja1":
                PlayerPrefs.SetString("misja", "misja1");
                fuel_bar.SetActive(false);
                Invoke("odliczanie",0);
                kameras.enabled = true;
                kameras.target = auto.transform;
                timer.SetActive(false);
                break;
            // Timed mode: resets the one-run coin counters and tells monety to set up with
            // "time_attack". Odlicz shows 3, 2, 1 and then START at 3 s. The timer starts at 3 s,
            // and the car is released at 3.1 s, just after START.
            case "misja2":
                PlayerPrefs.SetString("misja", "misja2");
                fuel_bar.SetActive(false);
                PlayerPrefs.SetInt("misja_3", 0);
                licznik_monet_int = 0;
                monety.SendMessage("time_attack");
                timer_int = 30;
                Invoke("odliczanie", 3.1f);
                StartCoroutine(Odlicz(3));
                kameras.enabled = true;
                kameras.target = auto.transform;
                timer.SetActive(true);
                Invoke("zacznij_odliczac", 3);
                break;
            // Fuel mode: refills the bar and resets the one-run coin counters. The drain starts 4
            // s in and repeats every 4 s.
            case "misja3":
                fuel_bar.GetComponent<UISlider>().value = 1;
                PlayerPrefs.SetString("misja", "misja3");
               
                // Cancelling first keeps a reload from stacking a second drain on top of the
                // first.
                CancelInvoke("tankuj_minus");
                InvokeRepeating("tankuj_minus",4f,4f);
                PlayerPrefs.SetInt("misja_3", 0);
                licznik_monet_int = 0;
                Invoke("odliczanie", 3.1f);
                StartCoroutine(Odlicz(3));
                kameras.enabled = true;
                kameras.target = auto.transform;
                break;
            // "misja4" and "misja6" do nothing after the shared start steps.
            case "misja4":
                break;
            // Race mode: sends "race" to monety and runs the same countdown and 20-second timer as
            // misja2. licznik_monet ends it as a win on the sixth coin.
            case "misja5":
                PlayerPrefs.SetString("misja", "misja5");
                fuel_bar.SetActive(false);
                PlayerPrefs.SetInt("misja_5", 0);
                licznik_monet_int = 0;
                monety.SendMessage("race");
                Invoke("odliczanie", 3.1f);
                StartCoroutine(Odlicz(3));
                kameras.enabled = true;
                kameras.target = auto.transform;
                timer.SetActive(true);
                Invoke("zacznij_odliczac", 3);
                break;
            case "misja6":
                break;

        }
    }
    /// <summary>
    /// Releases the car: its control script is enabled, and its rigidbody leaves kinematic mode so
    /// physics moves it.
    /// </summary>
    public void odliczanie()
    {
        auto.GetComponent<PlayerCar_Script>().enabled = true;
        auto.rigidbody.isKinematic = false;
    }
    /// <summary>
    /// A recursive countdown. Each step shows the number, waits 1 s, and starts a new coroutine
    /// with one less. Odlicz(3) shows 3, 2 and 1, then START with the arrow at 3 s.
    /// </summary>
    IEnumerator Odlicz( int licznik)
    {
        if (licznik > 0)
        {
            tekst.animation.Play("tekst");
            tekst.GetComponent<UILabel>().text = licznik.ToString();
            licznik--;
            yield return new WaitForSeconds(1);
            StartCoroutine(Odlicz(licznik));
        }
        else
        {
            strzala.SetActive(true);
            tekst.GetComponent<UILabel>().text = "START";
        }
        
    }
    /// <summary>
    /// load_1 to load_3 set which HUD parts show (distance, timer, fuel) before the 0.4 s delayed
    /// start. load_4 to load_6 leave the HUD as it is.
    /// </summary>
    public void load_1()
    {
        distande.SetActive(false);
        timer.SetActive(false);
        fuel_bar.SetActive(false);
        StartCoroutine(WaitAndLoad(0.4f,"misja1"));
    }
    public void load_2()
    {
        distande.SetActive(false);
        timer.SetActive(true);
        fuel_bar.SetActive(false);
        StartCoroutine(WaitAndLoad(0.4f,"misja2"));
    }
    public void load_3()
    {
        distande.SetActive(true);
        timer.SetActive(false);
        fuel_bar.SetActive(true);
        StartCoroutine(WaitAndLoad(0.4f,"misja3"));
    }
    public void load_4()
    {
        StartCoroutine(WaitAndLoad(0.4f, "misja4"));
    }
    public void load_5()
    {
        StartCoroutine(WaitAndLoad(0.4f, "misja5"));
    }
    public void load_6()
    {
        StartCoroutine(WaitAndLoad(0.4f, "misja6"));
    }
    /// <summary>
    /// Re-reads auto and autos from the object tagged Player. Among the shown methods, this is the
    /// only place autos is assigned.
    /// </summary>
    public void znajdz_auto()
    {
        auto = GameObject.FindGameObjectWithTag("Player");
        autos = auto.GetComponent<PlayerCar_Script>();
    }
    /// <summary>
    /// These four forward the on-screen steering buttons to the car script in autos.
    /// </summary>
    public void prawa_on()
    {
        autos.Prawa_on();
    }
    public void prawa_off()
    {
        autos.Prawa_off();
    }
    public void lewa_on()
    {
        autos.Lewa_on();
    }
    public void lewa_off()
    {
        autos.Lewa_off();
    }
    /// <summary>
    /// Refills the turbo bar by 0.1. turbo_on runs this every 8 s.
    /// </summary>
    public void plus_turbo()
    {
    pasek_turbo.GetComponent<UISlider>().value = pasek_turbo.GetComponent<UISlider>().value + 0.1f;
    }
    public void minus_turbo()
    {
    pasek_turbo.GetComponent<UISlider>().value = pasek_turbo.GetComponent<UISlider>().value - 0.1f;
    }
    /// <summary>
    /// Turbo drains 0.1 every 0.5 s and regains 0.1 every 8 s. turbo_off cancels only the drain, so
    /// the refill keeps running, and each further turbo_on restarts it.
    /// </summary>
    public void turbo_on()
    {
        turbo_bool = true;
        // In the fuel mode, each turbo activation also costs one fuel tick of 0.04.
        tankuj_minus();
        InvokeRepeating("minus_turbo",0.5f,0.5f);
        CancelInvoke("plus_turbo");
        InvokeRepeating("plus_turbo",8f,8f);
    }
    /// <summary>
    /// Cuts acceleration and stops the drain. The 8-second refill keeps running.
    /// </summary>
    public void turbo_off()
    {
        turbo_bool = false;
        autos.Acc(0);
        CancelInvoke("minus_turbo");
    }
    /// <summary>
    /// Accelerator: drive force is the car's stored "pasek_3" stat × 3. Truck_A's seeded 0.4 gives
    /// 1.2, and a maxed stat gives about 3. Any other car name sends nothing.
    /// </summary>
    public void acc_on()
    {
        switch (auto.name)
        {
            case "Truck_A(Clone)":
                autos.Acc(PlayerPrefs.GetFloat("pasek_3_truck_a") * 3);
                break;
            case "datsun(Clone)":
                autos.Acc(PlayerPrefs.GetFloat("pasek_3_datsun") * 3);
                break;
            case "hummer(Clone)":
                autos.Acc(PlayerPrefs.GetFloat("pasek_3_hummer") * 3);
                break;
            case "kamaz(Clone)":
                autos.Acc(PlayerPrefs.GetFloat("pasek_3_kamaz") * 3);
                break;
        }
    }
    /// <summary>
    /// Releasing the accelerator sets drive force to 0.
    /// </summary>
    public void acc_off()
    {
    autos.Acc(0);
    }
    /// <summary>
    /// Braking sends "flary_on" to the car, which does not fail if no component handles it, and
    /// applies a drive force of −2.
    /// </summary>
    public void break_on()
    {
    auto.SendMessage("flary_on",SendMessageOptions.DontRequireReceiver);
    autos.Acc(-2);
    }
    /// <summary>
    /// Releasing the brake clears both brake and drive force.
    /// </summary>
    public void break_off()
    {
    auto.SendMessage("flary_off",SendMessageOptions.DontRequireReceiver);
    autos.Break(0);
    autos.Acc(0);
    }
    /// <summary>
    /// Shows an achievement popup with text and icon, and credits wartosc coins at once. The coin
    /// label is refreshed 2 s later, after the popup has played.
    /// </summary>
    public void poka_alert_osiagnieca(string osiagniecie,string ikona,int wartosc)
    {
        Strings.GetComponent<UILabel>().text = osiagniecie;
        unlock_ikona.GetComponent<UISprite>().spriteName = ikona;
        unlock.animation.Play("osiagniecie");
        PlayerPrefs.SetInt("Monety_glowne", PlayerPrefs.GetInt("Monety_glowne")+wartosc);
        Invoke("aktualizacja_monet",2);
    }
    /// <summary>
    /// Called for each coin picked up. It adds 5 coins to the wallet and 1 to the lifetime
    /// (misja_1) and one-run (misja_3) mission progress, checks the race win, and then checks both
    /// mission targets.
    /// </summary>
    public void licznik_monet()
    {
        // The first coin ever picked up on a save grants a one-time 100-coin alert.
        if(PlayerPrefs.GetInt("pierwszy_start")== 0)
        {
            PlayerPrefs.SetInt("pierwszy_start",1);
            poka_alert_osiagnieca("You unlock new GameMode", "Icon_coin", 100);
        }
        // Forwards "monety_add" to the components on this same GameObject. Nothing fails if no
        // component handles it.
        SendMessage("monety_add",SendMessageOptions.DontRequireReceiver);

        Debug.Log(PlayerPrefs.GetFloat("misja_3"));
        PlayerPrefs.SetInt("Monety_glowne", PlayerPrefs.GetInt("Monety_glowne") + 5);
        aktualizacja_monet();
        PlayerPrefs.SetFloat("misja_1", PlayerPrefs.GetFloat("misja_1") + 1);
        PlayerPrefs.SetFloat("misja_3", PlayerPrefs.GetFloat("misja_3") + 1);
        licznik_monet_int = licznik_monet_int + 1;
        // In the race mode the sixth coin of a run (count > 5) stops the timer and wins. The count
        // then drops to −50, so later pickups in this run cannot win again.
        if (PlayerPrefs.GetString("misja") == "misja5" && licznik_monet_int > 5)
        {
            CancelInvoke("minus_timer");
            win_time_attack();
            licznik_monet_int = -50;
        }
        // The target uses the cached tier field. At tier 0 the target is 5 coins in one run, which
        // rewards 50 and raises the tier to make the next target 10.
        if (PlayerPrefs.GetFloat("misja_3") == (5 * (licznik_misji_3 + 1)))
        {
            Debug.Log("archivment");
            poka_alert_osiagnieca("You collect " + licznik_monet_int.ToString() + "coins in one run", "Icon_coin", 50);
            PlayerPrefs.SetFloat("misja_3", 0);
            PlayerPrefs.SetInt("licznik_misji_3", PlayerPrefs.GetInt("licznik_misji_3") + 1);
            aktualizacja_misji();
        }
        // Lifetime coins: tier 0 needs 25, tier 1 needs 50, and each completion rewards 100 coins.
        if (PlayerPrefs.GetFloat("misja_1") == (25 * (licznik_misji_1 + 1)))
        {
            poka_alert_osiagnieca("You collect " + licznik_monet_int.ToString() + "coins.", "Icon_coin", 100);
            PlayerPrefs.SetFloat("misja_1", 0);
            PlayerPrefs.SetInt("licznik_misji_1", PlayerPrefs.GetInt("licznik_misji_1") + 1);
            aktualizacja_misji();
        }
    aktualizacja_misji();
    }
    /// <summary>
    /// Redraws the mission labels and bars from PlayerPrefs. Index 4 is misja_1, 2 is misja_3, 1 is
    /// misja_4 and 0 is misja_5. Index 3 is set only in air_time.
    /// </summary>
    public void aktualizacja_misji()
    {

    // A tier key that is missing reads 0, so every first target is the base amount.
    licznik_misji_1 = PlayerPrefs.GetInt("licznik_misji_1");
    licznik_misji_2 = PlayerPrefs.GetInt("licznik_misji_2");
    licznik_misji_3 = PlayerPrefs.GetInt("licznik_misji_3");
    licznik_misji_4 = PlayerPrefs.GetInt("licznik_misji_4");
    licznik_misji_5 = PlayerPrefs.GetInt("licznik_misji_5");

    labele_misji[4].GetComponent<UILabel>().text = "Get " + (25 * (licznik_misji_1 + 1)).ToString() + " coins.";
    labele_misji[2].GetComponent<UILabel>().text = "Collect " + (5 * (licznik_misji_3 + 1)).ToString() + " coins in one run.";
    labele_misji[1].GetComponent<UILabel>().text = "Get " + (1 * (licznik_misji_4 + 1)).ToString() + " AirTime.";
    labele_misji[0].GetComponent<UILabel>().text = "Fly " + (5 * (licznik_misji_5 + 1)).ToString() + " meters.";

    // Each bar shows progress divided by target. Example: misja_1 = 30 at tier 2 gives 30 / 75 =
    // 0.4.
    paski_misji[4].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("misja_1") / (25 * (licznik_misji_1 + 1));
    paski_misji[2].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("misja_3") / (5 * (licznik_misji_3 + 1));
    paski_misji[1].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("misja_4") / (1 * (licznik_misji_4 + 1));
    paski_misji[0].GetComponent<UISlider>().value = PlayerPrefs.GetFloat("misja_5") / (5 * (licznik_misji_5 + 1));

    }
    /// <summary>
    /// Shows the badge with the ilos_osiagniec count when it is positive, and hides it otherwise.
    /// </summary>
    public void sprawdzanie_osiagniec()
    {
        if (ilos_osiagniec > 0)
        {
            Alert_osiagniec.GetComponent<UILabel>().text = ilos_osiagniec.ToString();
            Alert_osiagniec.SetActive(true);
        }
        else
        {
            Alert_osiagniec.SetActive(false);
        }
    }

    /// <summary>
    /// Redraws the coin label from "Monety_glowne", after first sending "monety_report" to the
    /// components on this GameObject.
    /// </summary>
    public void aktualizacja_monet()
    {
    SendMessage("monety_report", SendMessageOptions.DontRequireReceiver);
        monety_licznik.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Monety_glowne").ToString();
    }
    /// <summary>
    /// The menu buttons all follow one pattern. The open panel's clip plays backwards from its end
    /// to close it. Then the target panel's forward method is invoked after the target clip's
    /// length, and temp_name is updated. Pressing the button of the panel already open does
    /// nothing.
    /// </summary>
    public void button_nowe_info()
    {
        // Enabling the Animation component first lets the clips below play if the component had
        // been turned off.
        obiekty_animacji.GetComponent<Animation>().enabled = true;
        switch (temp_name)
        {
            case "ustawienia":
                obiekty_animacji.animation["menu_ustawienia"].speed = -1.0f;
                obiekty_animacji.animation["menu_ustawienia"].time = obiekty_animacji.animation["menu_ustawienia"].length;
                obiekty_animacji.animation.Play("menu_ustawienia");
                break;
            case "osiagniecia":
                obiekty_animacji.animation["menu_osiagniecia"].speed = -1.0f;
                obiekty_animacji.animation["menu_osiagniecia"].time = obiekty_animacji.animation["menu_osiagniecia"].length;
                obiekty_animacji.animation.Play("menu_osiagniecia");
                break;
            case "sklep":
                obiekty_animacji.animation["menu_sklep"].speed = -1.0f;
                obiekty_animacji.animation["menu_sklep"].time = obiekty_animacji.animation["menu_sklep"].length;
                obiekty_animacji.animation.Play("menu_sklep");
                break;
            case "home":
                obiekty_animacji.animation["menu_home"].speed = -1.0f;
                obiekty_animacji.animation["menu_home"].time = obiekty_animacji.animation["menu_home"].length;
                obiekty_animacji.animation.Play("menu_home");
                break;
        }
        if (temp_name != "info")
        {
            Invoke("info_forward", obiekty_animacji.animation["menu_info"].length);
            temp_name = "info";
        }
    }
    /// <summary>
    /// Plays "menu_info" forward from the start. The *_forward methods are all invoked by name from
    /// the buttons.
    /// </summary>
    public void info_forward()
    {
        obiekty_animacji.animation["menu_info"].speed = 1f;
        obiekty_animacji.animation["menu_info"].time = 0;
        obiekty_animacji.animation.Play("menu_info");
    }
    /// <summary>
    /// Settings button: closes the open panel and opens "menu_ustawienia" by the same pattern as
    /// button_nowe_info.
    /// </summary>
    public void button_ustawienia_menu()
    {
        obiekty_animacji.GetComponent<Animation>().enabled = true;
        switch (temp_name)
        {
            case "info":
                obiekty_animacji.animation["menu_info"].speed = -1.0f;
                obiekty_animacji.animation["menu_info"].time = obiekty_animacji.animation["menu_info"].length;
                obiekty_animacji.animation.Play("menu_info");
                break;
            case "osiagniecia":
                obiekty_animacji.animation["menu_osiagniecia"].speed = -1.0f;
                obiekty_animacji.animation["menu_osiagniecia"].time = obiekty_animacji.animation["menu_osiagniecia"].length;
                obiekty_animacji.animation.Play("menu_osiagniecia");
                break;
            case "sklep":
                obiekty_animacji.animation["menu_sklep"].speed = -1.0f;
                obiekty_animacji.animation["menu_sklep"].time = obiekty_animacji.animation["menu_sklep"].length;
                obiekty_animacji.animation.Play("menu_sklep");
                break;
            case "home":
                obiekty_animacji.animation["menu_home"].speed = -1.0f;
                obiekty_animacji.animation["menu_home"].time = obiekty_animacji.animation["menu_home"].length;
                obiekty_animacji.animation.Play("menu_home");
                break;
        }
        if (temp_name != "ustawienia")
        {
            Invoke("settings_forward", obiekty_animacji.animation["menu_ustawienia"].length);
            temp_name = "ustawienia";
        }
    }
    public void settings_forward()
    {
        obiekty_animacji.animation["menu_ustawienia"].speed = 1f;
        obiekty_animacji.animation["menu_ustawienia"].time = 0;
        obiekty_animacji.animation.Play("menu_ustawienia");
    }
    /// <summary>
    /// Achievements button: closes the open panel and opens "menu_osiagniecia".
    /// </summary>
    public void button_osiagniecia_menu()
    {
        obiekty_animacji.GetComponent<Animation>().enabled = true;
        switch (temp_name)
        {
            case "info":
                obiekty_animacji.animation["menu_info"].speed = -1.0f;
                obiekty_animacji.animation["menu_info"].time = obiekty_animacji.animation["menu_info"].length;
                obiekty_animacji.animation.Play("menu_info");
                break;
            case "ustawienia":
                obiekty_animacji.animation["menu_ustawienia"].speed = -1.0f;
                obiekty_animacji.animation["menu_ustawienia"].time = obiekty_animacji.animation["menu_ustawienia"].length;
                obiekty_animacji.animation.Play("menu_ustawienia");
                break;
            case "sklep":
                obiekty_animacji.animation["menu_sklep"].speed = -1.0f;
                obiekty_animacji.animation["menu_sklep"].time = obiekty_animacji.animation["menu_sklep"].length;
                obiekty_animacji.animation.Play("menu_sklep");
                break;
            case "home":
                obiekty_animacji.animation["menu_home"].speed = -1.0f;
                obiekty_animacji.animation["menu_home"].time = obiekty_animacji.animation["menu_home"].length;
                obiekty_animacji.animation.Play("menu_home");
                break;
        }
        if (temp_name != "osiagniecia")
        {
            Invoke("osiagniecia_forward", obiekty_animacji.animation["menu_osiagniecia"].length);
            temp_name = "osiagniecia";
        }
    }
    public void osiagniecia_forward()
    {
        obiekty_animacji.animation["menu_osiagniecia"].speed = 1f;
        obiekty_animacji.animation["menu_osiagniecia"].time = 0;
        obiekty_animacji.animation.Play("menu_osiagniecia");
    }
    /// <summary>
    /// Shop button: closes the open panel and opens "menu_sklep".
    /// </summary>
    public void button_sklep_menu()
    {
        obiekty_animacji.GetComponent<Animation>().enabled = true;
        switch (temp_name)
        {
            case "info":
                obiekty_animacji.animation["menu_info"].speed = -1.0f;
                obiekty_animacji.animation["menu_info"].time = obiekty_animacji.animation["menu_info"].length;
                obiekty_animacji.animation.Play("menu_info");
                break;
            case "ustawienia":
                obiekty_animacji.animation["menu_ustawienia"].speed = -1.0f;
                obiekty_animacji.animation["menu_ustawienia"].time = obiekty_animacji.animation["menu_ustawienia"].length;
                obiekty_animacji.animation.Play("menu_ustawienia");
                break;
            case "osiagniecia":
                obiekty_animacji.animation["menu_osiagniecia"].speed = -1.0f;
                obiekty_animacji.animation["menu_osiagniecia"].time = obiekty_animacji.animation["menu_osiagniecia"].length;
                obiekty_animacji.animation.Play("menu_osiagniecia");
                break;
            case "home":
                obiekty_animacji.animation["menu_home"].speed = -1.0f;
                obiekty_animacji.animation["menu_home"].time = obiekty_animacji.animation["menu_home"].length;
                obiekty_animacji.animation.Play("menu_home");
                break;
        }
        if (temp_name != "sklep")
        {
            Invoke("sklep_forward", obiekty_animacji.animation["menu_sklep"].length);
            temp_name = "sklep";
        }
    }
    public void sklep_forward()
    {
        obiekty_animacji.animation["menu_sklep"].speed = 1f;
        obiekty_animacji.animation["menu_sklep"].time = 0;
        obiekty_animacji.animation.Play("menu_sklep");
    }
    /// <summary>
    /// Home button: closes the open panel and reopens "menu_home".
    /// </summary>
    public void button_home_menu()
    {
        obiekty_animacji.GetComponent<Animation>().enabled = true;
        switch (temp_name)
        {
            case "info":
                obiekty_animacji.animation["menu_info"].speed = -1.0f;
                obiekty_animacji.animation["menu_info"].time = obiekty_animacji.animation["menu_info"].length;
                obiekty_animacji.animation.Play("menu_info");
                break;
            case "ustawienia":
                obiekty_animacji.animation["menu_ustawienia"].speed = -1.0f;
                obiekty_animacji.animation["menu_ustawienia"].time = obiekty_animacji.animation["menu_ustawienia"].length;
                obiekty_animacji.animation.Play("menu_ustawienia");
                break;
            case "osiagniecia":
                obiekty_animacji.animation["menu_osiagniecia"].speed = -1.0f;
                obiekty_animacji.animation["menu_osiagniecia"].time = obiekty_animacji.animation["menu_osiagniecia"].length;
                obiekty_animacji.animation.Play("menu_osiagniecia");
                break;
            case "sklep":
                obiekty_animacji.animation["menu_sklep"].speed = -1.0f;
                obiekty_animacji.animation["menu_sklep"].time = obiekty_animacji.animation["menu_sklep"].length;
                obiekty_animacji.animation.Play("menu_sklep");
                break;
        }
        if (temp_name != "home")
        {
            obiekty_animacji.GetComponent<Animation>().enabled = true;
            Invoke("home_forward", obiekty_animacji.animation["menu_home"].length);
            temp_name = "home";
        }
    }
    public void home_forward()
    {
        obiekty_animacji.GetComponent<Animation>().enabled = true;
        // The first call plays "menu_home" with whatever speed and time it already holds. Later
        // calls force it forward from time 0.
        if (!domek)
        {
            domek = true;
            obiekty_animacji.animation.Play("menu_home");
        }
        else
        {
            obiekty_animacji.animation["menu_home"].speed = 1f;
            obiekty_animacji.animation["menu_home"].time = 0;
            obiekty_animacji.animation.Play("menu_home");
            obiekty_animacji.GetComponent<Animation>().enabled = true;
            obiekty_animacji.animation.Play("menu_home");
        }
    }
    /// <summary>
    /// A rewarded-video button. It credits 500 coins and calls both ad methods, then blocks repeats
    /// by setting "movie" to 2 for 35 s. Start also clears the key, so a restart lifts the block.
    /// </summary>
    public void show_movie()
    {
        if (PlayerPrefs.GetInt("movie") == 0)
        {
            PlayerPrefs.SetInt("movie", 2);
            PlayerPrefs.SetInt("Monety_glowne", PlayerPrefs.GetInt("Monety_glowne") + 500);
            aktualizacja_monet();
            pokaz_video();
            pokaz_vide_Rewarded();
            Invoke("movienazero", 35);
        }
    }
    /// <summary>
    /// Clears the "movie" lock. Start calls it, and show_movie schedules it 35 s after a reward.
    /// </summary>
    public void movienazero()
    {
        PlayerPrefs.SetInt("movie", 0);
    }
    /// <summary>
    /// Grants 100 coins only once per save, guarded by the "facebook" key, but opens the fixed page
    /// on every press.
    /// </summary>
    public void like_on_facebook()
    {
        if (PlayerPrefs.GetInt("facebook") == 0)
        {
            PlayerPrefs.SetInt("Monety_glowne", PlayerPrefs.GetInt("Monety_glowne") + 100);
            aktualizacja_monet();
            PlayerPrefs.SetInt("facebook", 2);
        }
        Application.OpenURL("https://social.example/pages/game-page");
    }
    /// <summary>
    /// Each frame this applies turbo, updates the distance readout, refreshes lock and prices once
    /// bolek is set, and rounds the prices to whole coins.
    /// </summary>
    void Update()
    {
        if (turbo_bool)
        {
            // Turbo pushes with force 6 while the bar is above 0.1. From full, at 0.1 per half
            // second, that lasts about 4.5 s, after which force drops to 0.
            if (pasek_turbo.GetComponent<UISlider>().value > 0.1f)
            {
                switch (auto.name)
                {
                    case "Truck_A(Clone)":
                        autos.Acc(6f);
                        break;
                    case "datsun(Clone)":
                        autos.Acc(6f);
                        break;
                    case "hummer(Clone)":
                        autos.Acc(6f);
                        break;
                    case "kamaz(Clone)":
                        autos.Acc(6f);
                        break;
                }
            }
            else
            {
                autos.Acc(0);
            }
        }

        // The distance to paliwe in whole units, updated only while a car exists.
        if (auto != null)
        {
            distande.GetComponent<UILabel>().text = Vector3.Distance(auto.transform.position, paliwe.transform.position).ToString("F0");
        }


        // Waits for bolek so that auto.name is read only after the first car has been spawned.
        if (bolek)
        {
            sprawdz_auto();
            ustaw_ceny();
        }

        // Convert.ToInt32 rounds each float price to the nearest whole number, so a display price
        // of 600 charges 600 coins.
        cenaw1 = System.Convert.ToInt32(cena1);
        cenaw2 = System.Convert.ToInt32(cena2);
        cenaw3 = System.Convert.ToInt32(cena3);
    }


    }
