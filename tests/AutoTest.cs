/*
 * Drives the car in the load_2 mode and checks it only through its transform and speed. It must
 * stand still through the countdown, then move forward, turn right, and stop and stay put when
 * braked.
 */
using UnityEngine;
using Xunit;

public class AutoTest : Gra
{
    [Fact]
    public void Gaz_jedzie_skret_skreca_hamulec_zatrzymuje_a_przed_startem_stoi()
    {
        Graj("load_2");
        Vector3 start = menu.auto.transform.position;
        Vector3 przod = menu.auto.transform.forward;
        Nacisnij("acc_on");
        Czekaj(2f);
        Assert.Equal(start, menu.auto.transform.position);

        Czekaj(2f);
        Vector3 droga = menu.auto.transform.position + -start;
        Assert.True(droga.x * przod.x + droga.z * przod.z > 0.1f);

        Nacisnij("prawa_on");
        Czekaj(1f);
        Nacisnij("prawa_off");
        Vector3 nowy_przod = menu.auto.transform.forward;
        // This is the vertical part of the cross product of the old and new forward vectors. For
        // example, (0,0,1) turned to (1,0,0) gives 1, so a value above 0.5 means a right turn of
        // more than 30 degrees.
        Assert.True(przod.z * nowy_przod.x - przod.x * nowy_przod.z > 0.5f);

        Nacisnij("break_on");
        // The 300-frame cap makes the test fail on the next assert instead of looping forever if
        // the car never stops.
        for (int i = 0; i < 300 && menu.autos.predkosc > 0; i++)
        {
            Engine.Frame();
        }
        Assert.True(menu.autos.predkosc <= 0);
        Nacisnij("break_off");
        Vector3 postoj = menu.auto.transform.position;
        Czekaj(1f);
        Assert.True(Vector3.Distance(postoj, menu.auto.transform.position) < 0.1f);
    }
}
