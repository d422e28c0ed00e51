/*
 * Applies the texture at the saved road index to this renderer's material on Awake.
 */
using UnityEngine;

public class RoadTexture : MonoBehaviour
{
    public Texture[] texturas;

    void Awake()
    {
        GetComponent<Renderer>().material.SetTexture("_MainTex", texturas[PlayerPrefs.GetInt("road")]);
    }








}
