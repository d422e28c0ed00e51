/*
 * Each frame copies basicsColor from the GetColorFree on MapManager into this material's emission
 * color. When trail is on, it also rebuilds the trail gradient from that color.
 */
using UnityEngine;

public class PJColor : MonoBehaviour {
    Material mymat;
    GetColorFree GC;
    public bool trail = true;
	// Use this for initialization
	void Awake () {
        mymat = GetComponent<Renderer>().material;

    }

    void Start()
    {
        GC = GameObject.Find("MapManager").gameObject.GetComponent<GetColorFree>();
    }
    // Update is called once per frame
    void Update () {

        Gradient gaux = new Gradient();
        mymat.SetColor("_EmissionColor", GC.basicsColor);
        if (trail)
        {
            // The emission color holds from 0 to 0.5 along the trail, then blends to white at the
            // end while alpha fades from 1 to 0.
            gaux.SetKeys(
            new GradientColorKey[] { new GradientColorKey(mymat.GetColor("_EmissionColor"), 0.0f), new GradientColorKey(mymat.GetColor("_EmissionColor"), 0.5f), new GradientColorKey(Color.white, 1.0f) },
            new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(0.0f, 1.0f) });
            GetComponent<TrailRenderer>().colorGradient = gaux;
        }

    }
}
