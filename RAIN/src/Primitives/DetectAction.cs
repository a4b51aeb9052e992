/*
 * An action that looks for an object carrying a named aspect and stores it, or null, in the action
 * context under the name in assignTo. Start trims both names, fails if either is null, and
 * resolves the named sensor from the agent. Without a sensor, Execute has the agent sense and
 * fetch the object itself. With a sensor, it focuses the sensor on the aspect, senses, and scans
 * the first target's entity decorations for an exact aspect-name match.
 */
using System.Collections.Generic;
using RAIN.Action;
using UnityEngine;
using RAIN.Core;
using RAIN.Ontology;
using RAIN.Sensors;

namespace RAIN.Primitives
{
    public class DetectAction : Action.Action
    {
        public override ActionResult Start(Agent agent, float deltaTime)
        {
            if (aspect == null)
            {
                return ActionResult.FAILURE;
            }
            aspect = aspect.Trim();
                
            if (assignTo == null)
            {
                return ActionResult.FAILURE;
            }
            assignTo = assignTo.Trim();

            // A null result here sends Execute down the agent-wide path instead.
            sensorReference = agent.GetSensor(sensorObject);
			return ActionResult.SUCCESS;
        }

        public override ActionResult Execute(Agent agent, float deltaTime)
        {
            if (aspect == null || assignTo == null)
            {
                return ActionResult.FAILURE;
            }

            // Catches names that were whitespace only, since Start trimmed them to empty.
            if (aspect.Length == 0 || assignTo.Length == 0)
            {
                return ActionResult.FAILURE;
            }

            GameObject objectFound = null;

            if (sensorReference == null)
            {
                agent.GainInterestIn(aspect);
                agent.Sense();
                agent.GetObjectWithAspect(aspect, out objectFound);
            }
            else
            {
                sensorReference.AddFocus(aspect);
                sensorReference.Sense();
                List<ObjectTarget> objectTargets = sensorReference.GetTargetsWithAspect(aspect);
                // Only the first target is examined; later targets are ignored even when the first
                // has no matching decoration.
                if(objectTargets != null && objectTargets.Count > 0 && objectTargets[0] != null)
                {
                    Entity entity = objectTargets[0].GetEntity();
                    if (entity != null)
                    {
                        Decoration[] decorations = entity.GetAllDecorations();
                        if (decorations != null)
                        {
                            for (int i = 0; i < decorations.Length; i++)
                            {
                                if (decorations[i] != null && decorations[i].aspect != null && decorations[i].aspect.aspectName == aspect)
                                {
                                    objectFound = decorations[i].gameObject;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Written before the result check, so a failed search overwrites any earlier value
            // under assignTo with null.
            actionContext.AddContextItem<GameObject>(assignTo, objectFound);
                
			if (objectFound == null)
			{
                return ActionResult.FAILURE;
            }
				
            return ActionResult.SUCCESS;
        }

        public override ActionResult Stop(Agent agent, float deltaTime)
        {
            return ActionResult.SUCCESS;
        }

        public string sensorObject;
        public string aspect;
        public string assignTo;

        private Sensor sensorReference;
    }
}
