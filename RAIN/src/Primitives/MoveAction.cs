/*
 * An action that moves and turns the agent toward targets. It can cap speeds for a single step and
 * play a movement animation while the agent is still under way. Start may replace either target
 * with one resolved from an action-context variable. Execute caps the kinematic limits, delegates
 * to the agent's Move and Look, then restores the prior limits. Stop zeroes velocity and stops any
 * override animation it started.
 */
using System;
using UnityEngine;
using RAIN.Path;
using RAIN.Action;
using RAIN.Core;
using RAIN.Animation;

namespace RAIN.Primitives
{
    public class MoveAction : Action.Action
    {
        public MoveLookTarget moveTarget = new MoveLookTarget();

        /// <summary>
        /// A negative value means no cap; 0 or more is applied only when lower than the agent's
        /// current limit.
        /// </summary>
        public float moveSpeed = -1;

        public string moveContextVariableName;

        public MoveLookTarget lookTarget = new MoveLookTarget();

        public float lookSpeed = -1;

        public string lookContextVariableName;

        public string animationOverride;

        public int animationOverrideLayer;

        public WrapMode animationOverrideWrapMode;

        public float animationOverrideBaseSpeed = 1f;

        private bool _animationOverridePlayed;

        public override ActionResult Start(Agent agent, float deltaTime)
        {
            // A null name keeps the preset target. A name absent from the context sets the target
            // to null, which makes it inactive in Execute.
            if (moveContextVariableName != null)
            {
                moveTarget = GetMoveLookTargetFromContext(moveContextVariableName);
            }

            if (lookContextVariableName != null)
            {
                lookTarget = GetMoveLookTargetFromContext(lookContextVariableName);
            }

            _animationOverridePlayed = false;

            return ActionResult.SUCCESS;
        }

        public override ActionResult Execute(Agent agent, float deltaTime)
        {
            // Starts true so that, with no active targets, the action succeeds at once.
            bool done = true;

            float priorMoveSpeed = agent.Kinematic.MaxSpeed;
            float priorLookSpeed = agent.Kinematic.MaxRotationRate;

            if (moveSpeed >= 0)
            {
                // E.g. moveSpeed 2 against a prior max of 5 gives 2 for this step, while moveSpeed
                // 8 leaves 5.
                agent.Kinematic.MaxSpeed = Mathf.Min(moveSpeed, priorMoveSpeed);
            }

            if (lookSpeed >= 0)
            {
                agent.Kinematic.MaxRotationRate = Mathf.Min(lookSpeed, priorLookSpeed);
            }

            if (moveTarget != null && moveTarget.TargetType != MoveLookTargetEnum.NONE)
            {
                agent.MoveTarget = moveTarget;
                done = agent.Move(deltaTime);
            }

            if (lookTarget != null && lookTarget.TargetType != MoveLookTargetEnum.NONE)
            {
                agent.LookTarget = lookTarget;
                // The compound & always calls Look, even when the move is unfinished, and the
                // action is done only when both report done.
                done &= agent.Look(deltaTime);
            }

            // Sent at most once per Start, on a tick that is not done; names that are empty or
            // whitespace are skipped.
            if (!done && !_animationOverridePlayed && animationOverride != null && animationOverride.Trim().Length > 0)
            {
                agent.Avatar.BroadcastMessage("HandleAIAnimationStateMovementOverride", new AnimationParams(animationOverride, AnimationPlayRequest.CROSSFADE, animationOverrideBaseSpeed, animationOverrideLayer, animationOverrideWrapMode, 0), SendMessageOptions.DontRequireReceiver);

                _animationOverridePlayed = true;
            }

            // Restoring the limits confines the caps to this step's Move and Look; without it the
            // agent's limits would stay lowered.
            agent.Kinematic.MaxSpeed = priorMoveSpeed;
            agent.Kinematic.MaxRotationRate = priorLookSpeed;

            if (done)
            {
                return ActionResult.SUCCESS;
            }

            return ActionResult.RUNNING;
        }

        public override ActionResult Stop(Agent agent, float deltaTime)
        {
            // Halts the agent whether or not it reached its target.
            agent.Kinematic.SetVelocity(Vector3.zero, Vector3.zero);

            if (_animationOverridePlayed && animationOverride != null && animationOverride.Trim().Length > 0)
            {
                agent.Avatar.BroadcastMessage("HandleAIAnimationStateMovementOverride", new AnimationParams(animationOverride, AnimationPlayRequest.STOP, 0f, animationOverrideLayer, animationOverrideWrapMode, 0), SendMessageOptions.DontRequireReceiver);                
            }

            _animationOverridePlayed = false;

            return ActionResult.SUCCESS;
        }

        /// <summary>
        /// Resolves the variable in order: a MoveLookTarget, then a Kinematic, then a GameObject's
        /// transform, and finally whatever Vector3 the context yields.
        /// </summary>
        private MoveLookTarget GetMoveLookTargetFromContext(string contextVariableName)
        {
            if (!actionContext.ContextItemExists(contextVariableName))
            {
                return null;
            }

            MoveLookTarget moveLookTarget = null;

            moveLookTarget = actionContext.GetContextItem<MoveLookTarget>(contextVariableName);

            if (moveLookTarget != null)
            {
                return moveLookTarget;
            }

            moveLookTarget = new MoveLookTarget();

            Kinematic kinematic = actionContext.GetContextItem<Kinematic>(contextVariableName);
            if (kinematic != null)
            {
                moveLookTarget.KinematicTarget = kinematic;
                return moveLookTarget;
            }

            GameObject gameObject = actionContext.GetContextItem<GameObject>(contextVariableName);
            if (gameObject != null)
            {
                moveLookTarget.TransformTarget = gameObject.transform;
                return moveLookTarget;
            }

            Vector3 vector = actionContext.GetContextItem<Vector3>(contextVariableName);
            moveLookTarget.VectorTarget = vector;

            return moveLookTarget;
        }
    }
}
