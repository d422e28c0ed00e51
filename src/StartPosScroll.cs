using UnityEngine;
using UnityEngine.UI;

public class StartPosScroll : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Centres the horizontal scroll on start.
        GetComponent<ScrollRect>().horizontalNormalizedPosition = 0.5f;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
