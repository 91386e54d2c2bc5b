using UnityEngine;

public class PlayerCar_Script : MonoBehaviour {

    public float predkosc;
    public float przyspieszenie;
    public float hamulec;
    public float predkosc_skretu = 60f;
    bool prawa;
    bool lewa;

    /// <summary>
    /// Runs only while the script is enabled, from the end of the countdown. A negative throttle
    /// slows the car and then backs it up; the brake only slows it, down to a stop.
    /// </summary>
    void Update()
    {
        predkosc = predkosc + przyspieszenie * Time.deltaTime;
        float spowolnienie = hamulec * Time.deltaTime;
        if (predkosc > spowolnienie)
        {
            predkosc = predkosc - spowolnienie;
        }
        else if (predkosc < -spowolnienie)
        {
            predkosc = predkosc + spowolnienie;
        }
        else
        {
            predkosc = 0;
        }
        if (prawa)
        {
            transform.Rotate(0, predkosc_skretu * Time.deltaTime, 0);
        }
        if (lewa)
        {
            transform.Rotate(0, -predkosc_skretu * Time.deltaTime, 0);
        }
        transform.position = transform.position + transform.forward * (predkosc * Time.deltaTime);
    }
    public void Acc(float wartosc)
    {
        przyspieszenie = wartosc;
    }
    public void Break(float wartosc)
    {
        hamulec = wartosc;
    }
    public void Prawa_on()
    {
        prawa = true;
    }
    public void Prawa_off()
    {
        prawa = false;
    }
    public void Lewa_on()
    {
        lewa = true;
    }
    public void Lewa_off()
    {
        lewa = false;
    }
}
