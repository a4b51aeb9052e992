/*
 * Draws an editor gizmo sphere of the set colour and radius at this object's position.
 */
using UnityEngine;

public class RailsWaypoint : MonoBehaviour { 
    public Color color;
    public float radius = 0.25f;
    void OnDrawGizmos() {
        Gizmos.color = color;
        Gizmos.DrawSphere(transform.position, radius );
    }
}
