/*
 * An action that plays an animation on the agent's avatar, optionally holds it for a set time, and
 * fades it out before finishing. Requests go out as broadcast messages, with no error if nothing
 * on the avatar handles them. Start resets the played and faded flags and loads the countdown.
 * Execute sends the fade-in once and then counts down. Stop sends a stop request.
 */
using System;
using UnityEngine;
using RAIN.Core;
using RAIN.Action;
using RAIN.Animation;

namespace RAIN.Primitives
{
    public class AnimateAction : Action.Action
    {
        public string animation;
        public int layer;
        public WrapMode wrapMode;
        public float fadeIn;
        public float fadeOut;
        public float waitforsec;

        public AnimateAction()
        {
        }

        public override ActionResult Start(Agent agent, float deltaTime)
        {
            _played = false;
            _faded = false;

            // A null animation name fails at once, with the countdown zeroed.
            if (animation != null)
            {
                _animateActionTime = waitforsec;
            }
            else
            {
				_animateActionTime = 0;
                return ActionResult.FAILURE;
            }

            return ActionResult.SUCCESS;
        }
		

        public override ActionResult Execute(Agent agent, float deltaTime)
        {
            if (animation == null)
            {
                return ActionResult.FAILURE;
            }

            // The first tick only sends the fade-in request; the countdown starts falling from the
            // next tick.
            if (!_played)
            {
                agent.Avatar.BroadcastMessage("HandleAIAnimationStateTransition", new AnimationParams(animation, AnimationPlayRequest.FADEIN, 0f, layer, wrapMode, fadeIn), SendMessageOptions.DontRequireReceiver);
                _played = true;
            }
            else if (waitforsec > 0)
            {
                _animateActionTime -= deltaTime;
            }

            // Fires once when the remaining time drops to fadeOut. With waitforsec 3 and fadeOut
            // 0.5, the fade-out is sent once 0.5 s or less remains, and the action succeeds when
            // the countdown reaches 0.
            if (!_faded && waitforsec > 0 && _animateActionTime <= fadeOut)
            {
                agent.Avatar.BroadcastMessage("HandleAIAnimationStateTransition", new AnimationParams(animation, AnimationPlayRequest.FADEOUT, 0f, layer, wrapMode, fadeOut), SendMessageOptions.DontRequireReceiver);
                _faded = true;
            }

            // With waitforsec 0 or below this never holds, so the action keeps returning RUNNING
            // until it is stopped.
            if (_animateActionTime <= 0 && waitforsec > 0)
            {
                return ActionResult.SUCCESS;
            }

            return ActionResult.RUNNING;
        }

        public override ActionResult Stop(Agent agent, float deltaTime)
        {
            _animateActionTime = 0;
            _played = false;

            agent.Avatar.BroadcastMessage("HandleAIAnimationStateTransition", new AnimationParams(animation, AnimationPlayRequest.STOP, 0f, layer, wrapMode, 0f), SendMessageOptions.DontRequireReceiver);

            return ActionResult.SUCCESS;
        }

        private float _animateActionTime;
        private bool _played;
        private bool _faded;
    }
}
