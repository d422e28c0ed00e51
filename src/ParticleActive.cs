using UnityEngine;

public class ParticleActive : MonoBehaviour
{
    public GameObject ps;
    // Start is called before the first frame update
    void Start()
    {
        // Enabled on selected copies by MakManager; turns the particle object on at start.
        ps.SetActive(true);
    }

   
}
