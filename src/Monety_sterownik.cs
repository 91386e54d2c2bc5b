using UnityEngine;

public class Monety_sterownik : MonoBehaviour {

    public GameObject[] monety;

    /// <summary>
    /// The menu sends this when a time attack starts: every coin of the run is shown again.
    /// </summary>
    public void time_attack()
    {
        pokaz_monety();
    }
    public void race()
    {
        pokaz_monety();
    }
    void pokaz_monety()
    {
        foreach (GameObject moneta in monety)
        {
            moneta.SetActive(true);
        }
    }
}
