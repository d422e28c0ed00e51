// Stand-in for the PathCreation plug-in's PathCreator, written from its one caller (PathPlacer):
// a path through points that the host gives, with points spaced evenly along it, for real.
using System.Collections.Generic;
using UnityEngine;

namespace PathCreation
{
    public class PathCreator : MonoBehaviour
    {
        public PointPath path;
    }

    public class PointPath
    {
        readonly Vector2[] points;

        public PointPath(params Vector2[] points) { this.points = points; }

        /// <summary>The first point, then one each <paramref name="spacing"/> along the lines between
        /// the points. The resolution is not needed: the length of a straight line is exact.</summary>
        public Vector2[] CalculateEvenlySpacedPoints(float spacing, float resolution = 1)
        {
            var result = new List<Vector2> { points[0] };
            float toNext = spacing;
            for (int i = 1; i < points.Length; i++)
            {
                Vector2 a = points[i - 1], b = points[i];
                float length = System.MathF.Sqrt((b.x - a.x) * (b.x - a.x) + (b.y - a.y) * (b.y - a.y)), at = 0;
                for (; length - at >= toNext - 1e-5f; toNext = spacing)
                {
                    at += toNext;
                    result.Add(new Vector2(a.x + (b.x - a.x) * at / length, a.y + (b.y - a.y) * at / length));
                }
                toNext -= length - at;
            }
            return result.ToArray();
        }
    }
}
