using System;
using UnityEngine;

namespace RAIN.Sensors
{
    /// <summary>
    /// This component is plugged into an object that has a box collider.
    /// It only uses the maximum dimension of the collider's box on its x and z axes.
    /// </summary>
    [AddComponentMenu("RAIN/Obstacle Avoidance/BoxObstacleAvoidanceCollider" )]
    [RequireComponent(typeof(BoxCollider))]    
    [RequireComponent(typeof(Rigidbody))]
    public class BoxObstacleAvoidanceCollider : ObstacleAvoidanceCollider
    {
        /// <summary>
        /// This is the larger full world-space extent on x or z, not a half-width. A 2 by 4
        /// footprint gives 4. It returns 0 before Start has run.
        /// </summary>
        public override float Radius
        {
            get
            { 
                if(boxCollider != null)
                {
                    Bounds bounds = boxCollider.bounds;
                    return Mathf.Max(bounds.size.x, boxCollider.bounds.size.z);
                }

                return 0;
            }
        }


        /// <summary>
        /// RequireComponent guarantees a BoxCollider is present when the component is added.
        /// </summary>
        public void Start()
        {
            boxCollider = gameObject.GetComponent<BoxCollider>();
        }

        [NonSerialized]
        private BoxCollider boxCollider;
    }
}
