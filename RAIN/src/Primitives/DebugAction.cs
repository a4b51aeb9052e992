/*
 * An action that, on each Execute, logs its message to the Unity console with a fixed suffix and
 * returns whichever result is configured in returnValue.
 */
using UnityEngine;
using RAIN.Action;
using RAIN.Core;

namespace RAIN.Primitives
{
    public class DebugAction : Action.Action
    {
        public override ActionResult Start(Agent agent, float deltaTime)
        {
            return ActionResult.SUCCESS;
        }

        public override ActionResult Execute(Agent agent, float deltaTime)
        {
            // A null message skips logging but still returns returnValue.
            if (debugMessage != null)
            {
                Debug.Log(debugMessage+" ::rain::");
            }

            return returnValue;
        }

        public override ActionResult Stop(Agent agent, float deltaTime)
        {
            return ActionResult.SUCCESS;
        }

        public ActionResult returnValue;
        public string debugMessage;
    }
}
