/*
 * On Start, asks the first PathCreator found for evenly spaced points and drops a sphere at each
 * one, scaled to half the spacing so neighbours leave a gap.
 */
using UnityEngine;

namespace PathCreation.Examples {
    public class PathPlacer : MonoBehaviour {

        public float spacing = .1f;
        public float resolution = 1;

		void Start () {
            Vector2[] points = FindObjectOfType<PathCreator>().path.CalculateEvenlySpacedPoints (spacing, resolution);
            foreach (Vector2 p in points) {
                GameObject g = GameObject.CreatePrimitive (PrimitiveType.Sphere);
                g.transform.position = p;
                g.transform.localScale = Vector3.one * spacing * .5f;
            }
		}

    }
}
