/*
 * Comprar only records the noads flag as 1 in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class Noads : MonoBehaviour {

    public void Comprar ()
    {
        PlayerPrefs.SetInt("noads", 1);
    }
}
