/*
 * Pairs a position with an integer quantization value, holding data only with no behaviour.
 */
using UnityEngine;

namespace RAIN.Path.Waypoints
{
    public class WaypointQuantization
    {
        public Vector3 position;
        public int quantization;

        public WaypointQuantization(Vector3 position, int quantization)
        {
            this.position = position;
            this.quantization = quantization;
        }
    }
    
}
