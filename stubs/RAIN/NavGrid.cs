// Plain stand-in for RAIN's navigation grid (NavGridMultiRegionGraph, NavGridArray, GraphModifier): the grid format is unknown and a real grid would outgrow its callers, so no grid ever loads.
using System.Collections.Generic;
using UnityEngine;

namespace RAIN.Path.Dynamic
{
    public class NavGridArray
    {
        // No grid file format is known here: nothing loads.
        public static NavGridArray Load(string filename)
        {
            return null;
        }
    }

    public class NavGridMultiRegionGraph : PathGraph
    {
        public List<GraphModifier> modifiers = new List<GraphModifier>();
        public float stepUpHeight;

        public NavGridMultiRegionGraph(NavGridArray grid)
        {
        }

        public override int Quantize(Vector3 position)
        {
            return -1;
        }
    }

    /// <summary>
    /// A volume (this object's collider) that changes the graph; unwalkable ones block targets in it.
    /// </summary>
    public class GraphModifier : MonoBehaviour
    {
        public bool isActive = true;
        public bool unwalkable;

        public bool Intersects(Vector3 position)
        {
            Collider c = GetComponent<Collider>();
            return isActive && c != null && c.bounds.Contains(position);
        }
    }
}

namespace RAIN.Path
{
    public class NavGridPathChooseMoveTarget : WaypointPathChooseMoveTarget
    {
    }
}
