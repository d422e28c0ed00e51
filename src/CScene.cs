using UnityEngine;

/// <summary>
/// Empty behaviour.
/// </summary>
public class CScene : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
