using UnityEngine;

/// <summary>
/// Holds a particle system reference; its update methods do nothing.
/// </summary>
public class OrbeColor : MonoBehaviour
{
    public ParticleSystem ps;
    // Start is called before the first frame update
    void Start()
    {
       

        
    }

    // Update is called once per frame
    void Update()
    {
       
    }
}
