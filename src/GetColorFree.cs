using UnityEngine;

/// <summary>
/// Turns GameManager's colour id into the colour the ball shows; PJColor reads basicsColor.
/// </summary>
public class GetColorFree : MonoBehaviour
{
    public Color[] colors;
    public Color basicsColor;
    GameManager gm;

    void Start()
    {
        // Needs an object named "Main Camera" carrying GameManager, as ObstacleColor does.
        gm = GameObject.Find("Main Camera").GetComponent<GameManager>();
    }

    void Update()
    {
        basicsColor = colors[gm.color];
    }
}
