using UnityEngine;

public class ObstacleColor : MonoBehaviour
{
    public GameManager gm;
    public int id;
    // Start is called before the first frame update
    void Start()
    {
        // Needs an object named "Main Camera" carrying GameManager.
        gm = GameObject.Find("Main Camera").GetComponent<GameManager>();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
            gm.color = id;
    }
}
