using UnityEngine;

/// <summary>
/// Holds the colour id of the last ObstacleColor the player passed through; GetColorFree reads it.
/// </summary>
public class GameManager : MonoBehaviour
{
    public int color;
}
