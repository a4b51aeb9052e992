// Stand-in for the RAIN types that part 012 uses and does not hold: the action base, context beliefs, the serializer, maths helpers and the agent id accessors.
using System;
using UnityEngine;
using RAIN.Core;

namespace RAIN.Action
{
    /// <summary>
    /// Base of every runnable step: behaviour-tree nodes and primitive actions.
    /// </summary>
    public abstract class Action
    {
        // SUCCESS is 0 and FAILURE 1, as the repeater's repeatUntilState="[0|1]" reads them.
        public enum ActionResult { SUCCESS, FAILURE, RUNNING }

        public string actionName;
        public ActionContext actionContext;

        public string ActionName
        {
            get { return actionName; }
        }

        public virtual void SetActionContext(ActionContext context)
        {
            actionContext = context;
        }

        public virtual ActionResult Start(Agent agent, float deltaTime) { return ActionResult.SUCCESS; }
        public virtual ActionResult Execute(Agent agent, float deltaTime) { return ActionResult.SUCCESS; }
        public virtual ActionResult Stop(Agent agent, float deltaTime) { return ActionResult.SUCCESS; }
    }
}

namespace RAIN.Belief
{
    /// <summary>
    /// A context item derived from others; ActionContext drops it when one of them changes.
    /// </summary>
    public abstract class ContextItemBelief
    {
        public abstract bool Dependant(string itemName);
        public abstract string ContextItemName();
    }
}

namespace RAIN.Serialization
{
    /// <summary>
    /// The engine restores the inspector fields itself; nothing else is serialized here, so
    /// deserialization only has to be managed once per component.
    /// </summary>
    public class RAINSerializer
    {
        private static RAINSerializer _current = new RAINSerializer();

        public static RAINSerializer GetCurrentSerializer()
        {
            return _current;
        }

        public void ManageDeserialization(RAINComponent component)
        {
        }
    }
}

namespace RAIN.Core
{
    public static class MathUtils
    {
        // Each angle into (-180, 180].
        public static Vector3 WrapAngles(Vector3 angles)
        {
            return new Vector3(WrapAngle(angles.x), WrapAngle(angles.y), WrapAngle(angles.z));
        }

        static float WrapAngle(float angle)
        {
            angle = angle % 360f;
            if (angle > 180f) angle -= 360f;
            if (angle <= -180f) angle += 360f;
            return angle;
        }

        // Euler angles (pitch, yaw, 0) that face from self towards target.
        public static Vector3 GetLookAtVector(Kinematic self, Kinematic target)
        {
            Vector3 d = target.Position - self.Position;
            float flat = Mathf.Sqrt(d.x * d.x + d.z * d.z);
            if (flat < 0.0001f && Mathf.Abs(d.y) < 0.0001f) return self.Orientation;
            float yaw = Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg;
            float pitch = -Mathf.Atan2(d.y, flat) * Mathf.Rad2Deg;
            return WrapAngles(new Vector3(pitch, yaw, 0));
        }
    }

    internal static class RAINAgentIdExtensions
    {
        internal static byte[] GetAgentId(this RAINAgent agent)
        {
            return agent.__coreid;
        }

        internal static void SetAgentId(this RAINAgent agent, byte[] id)
        {
            agent.__coreid = id;
        }
    }
}

// Namespaces that the files only import.
namespace RAIN.Memory { internal static class NamespaceMarker { } }
namespace RAIN.Navigation { internal static class NamespaceMarker { } }
namespace RAIN.Movement { internal static class NamespaceMarker { } }
namespace RAIN.Utility { internal static class NamespaceMarker { } }
