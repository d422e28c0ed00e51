using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lays an ordered path of empty points, each one step further along z than the last with a random
/// sideways offset; MakManager places its runs along them.
/// </summary>
public class randomCreator : MonoBehaviour
{
    public List<Transform> points = new List<Transform>();

    void Awake()
    {
        // MakManager starts a run at least 100 points from either end, so it needs more than 200.
        for (int i = 0; i < 250; i++)
        {
            Transform point = new GameObject("Point" + i).transform;
            point.position = transform.position + new Vector3(Random.Range(-1f, 1f), 0f, i);
            points.Add(point);
        }
    }
}
