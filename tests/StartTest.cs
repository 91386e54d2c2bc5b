/*
 * Builds the menu with 250 coins and checks the first-frame state: balance, default car and stats,
 * level, steering scheme and accelerometer label.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTest : Gra
{
    [Fact]
    public void Start_pokazuje_saldo_auto_poziom_sterowanie_a_po_2s_ceny_co_klatke()
    {
        PlayerPrefs.SetInt("Monety_glowne", 250);
        Zbuduj();

        Assert.Equal("250", Tekst(menu.monety_licznik));
        Assert.Equal("Truck_A(Clone)", menu.auto.name);
        Assert.Equal(new[] { 0.3f, 0.2f, 0.4f }, menu.EnergyBars.Select(Wartosc));
        Assert.Equal("LVL 1", Tekst(menu.time_attack_lvl_label));
        Assert.Equal(new[] { false, false, false, true }, menu.sterring_scheme.Select(s => s.activeSelf));
        Assert.Equal("Don't use Accelerometr", Tekst(menu.przycisk_eccelerometr));
        // Price labels stay empty until about 2 s have passed, then refresh every frame. Setting
        // pasek_3_truck_a to 0.5 changes label [0] from 600 to 750 on the next frame.
        Assert.Equal("", Tekst(menu.label_paska[0]));

        Czekaj(2.1f);
        Assert.False(menu.lock_texture.activeSelf);
        Assert.True(menu.next_button.activeSelf);
        Assert.Equal("600", Tekst(menu.label_paska[0]));
        PlayerPrefs.SetFloat("pasek_3_truck_a", 0.5f);
        Engine.Frame();
        Assert.Equal("750", Tekst(menu.label_paska[0]));
    }
}
