/*
 * Checks store purchases through IOSInAppPurchaseManager's paid switch, which Gra resets after
 * each test. Dostawy reads the four delivery flags in the order reklamy, KD, HD, MD. Unpaid
 * buttons deliver nothing, while paid ones grant coins or flags.
 */
using UnityEngine;
using Xunit;

public class SklepTest : Gra
{
    static bool[] Dostawy()
    {
        return new[] { PlayerPrefs.GetInt("reklamy") == 1, PlayerPrefs.GetInt("KD") == 1, PlayerPrefs.GetInt("HD") == 1, PlayerPrefs.GetInt("MD") == 1 };
    }

    [Fact]
    public void Bez_zaplaty_zakup_i_przywracanie_nic_nie_daja()
    {
        Zbuduj();
        foreach (string przycisk in new[] { "tier_one", "tier_2", "tier_3", "tier_4", "resasdtoreasdaf" })
        {
            Nacisnij(przycisk);
        }
        // Only the four tier buttons log a failure. The resasdtoreasdaf button adds none of the
        // four.
        Assert.Equal(4, Ile_w_logu("Transaction failed"));
        Assert.Equal(0, Monety());
        Assert.Equal(new[] { false, false, false, false }, Dostawy());
    }

    [Fact]
    public void Zaplacony_zakup_dostarcza_kazdy_produkt()
    {
        IOSInAppPurchaseManager.instance.SetPaid(true);
        Zbuduj();
        Nacisnij("tier_one");
        // tier_one adds 1000 coins and tier_2 adds 3000. tier_4 sets the three car flags, and
        // tier_3 sets only reklamy.
        Assert.Equal(1000, Monety());
        Nacisnij("tier_2");
        Assert.Equal(4000, Monety());
        Nacisnij("tier_4");
        Assert.Equal(new[] { false, true, true, true }, Dostawy());
        Nacisnij("tier_3");
        Assert.Equal(new[] { true, true, true, true }, Dostawy());

        Nacisnij("znajdz_auto");
        Nacisnij("win_time_attack");
        Assert.Equal(0, Ile_w_logu("interstitial"));
    }

    [Fact]
    public void Przywracanie_oddaje_reklamy_i_auta_ale_nie_monety()
    {
        IOSInAppPurchaseManager.instance.SetPaid(true);
        Zbuduj();
        Nacisnij("tier_one");
        Nacisnij("tier_3");
        Nacisnij("tier_4");
        // Wiping prefs leaves only the restore path to bring the flags back. It returns all four,
        // while coins stay at 0.
        PlayerPrefs.DeleteAll();

        Nacisnij("resasdtoreasdaf");
        Assert.Equal(new[] { true, true, true, true }, Dostawy());
        Assert.Equal(0, Monety());
    }
}
