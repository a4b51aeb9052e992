// Engine stand-in, combat pieces: trigger colliders send OnTriggerEnter when their box starts to overlap another enabled collider.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public partial class Collider
    {
        private HashSet<Collider> touching;

        /// <summary>
        /// Each frame a trigger tests its box against the other colliders; on a new overlap it sends
        /// OnTriggerEnter to its own object, and to the other one unless that is a trigger too (it then
        /// sends its own).
        /// </summary>
        internal override void EngineUpdate(float dt)
        {
            if (!isTrigger) return;
            if (touching == null) touching = new HashSet<Collider>();
            if (!enabled) { touching.Clear(); return; }
            Bounds b = bounds;
            List<Collider> now = Physics.OverlapBox(b).Where(c => c != this && c.gameObject != gameObject).ToList();
            touching.RemoveWhere(c => !now.Contains(c));
            foreach (Collider other in now)
            {
                if (!touching.Add(other)) continue;
                gameObject.SendMessage("OnTriggerEnter", other, SendMessageOptions.DontRequireReceiver);
                if (!other.isTrigger && !destroyed && !other.destroyed)
                    other.gameObject.SendMessage("OnTriggerEnter", this, SendMessageOptions.DontRequireReceiver);
                if (destroyed || !enabled || !gameObject.activeInHierarchy) return;
            }
        }
    }

    public static partial class Physics
    {
        internal static IEnumerable<Collider> OverlapBox(Bounds box)
        {
            return Colliders(DefaultRaycastLayers).Where(c => c.bounds.Intersects(box)).ToList();
        }
    }
}

namespace UnityEngine
{
    public partial struct Color32
    {
        public override string ToString() { return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")"; }
    }
}
