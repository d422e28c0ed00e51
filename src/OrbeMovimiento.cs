using UnityEngine;

public class OrbeMovimiento : MonoBehaviour
{
    public Spawner spw;
    public bool canMove = true;
    // Start is called before the first frame update
    void Start()
    {
        spw = GameObject.Find("Spawner").GetComponent<Spawner>();

    }
    public void StopMove()
    {
        canMove = false;
    }
    void FixedUpdate()
    {
        // Moves a fixed amount per physics step, so speed follows the fixed timestep, not frame
        // rate.
        if(canMove)
            transform.Translate(Vector3.back * spw.velocidad);
    }
    // Update is called once per frame
    void Update()
    {
        // Once behind the camera the orb is handed back to the Spawner for repositioning.
        if (transform.position.z < -5)
        {

            spw.Organizar(gameObject);

        }
    }
}
