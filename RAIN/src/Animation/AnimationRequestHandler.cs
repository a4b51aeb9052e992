/*
 * Applies an animation request to the GameObject's legacy Animation component: a missing request,
 * state name or clip stops all animations and yields null, otherwise the play request decides
 * whether the state is played, stopped, cross-faded, faded in or faded out. The static method does
 * the work and returns a copy of the request it applied, and both instance handlers route through
 * the virtual HandleAIAnimationStateTransition so a subclass can change behavior in one place.
 */
using System;
using UnityEngine;
using RAIN.Core;
using RAIN.Movement;

namespace RAIN.Animation
{
  [Serializable]
  [AddComponentMenu("RAIN/Animation/AnimationRequestHandler")]
  public class AnimationRequestHandler : RAINComponent, IAnimationRequestHandler
  {

    public virtual void HandleAIAnimationStateTransition(AnimationParams animparams)
    {
      AIAnimationStateTransition(this.gameObject, animparams);
    }

    static public AnimationParams AIAnimationStateTransition(GameObject gameObject, AnimationParams animparams)
    {
      if (animparams == null || animparams.animationState == null || gameObject.GetComponent<UnityEngine.Animation>()[animparams.animationState] == null)
      {
        gameObject.GetComponent<UnityEngine.Animation>().Stop();
        return null;
      }

      // START and CROSSFADE set the state's layer and wrap mode before playing so the new settings
      // apply from the first frame.
      if (animparams.animationPlayRequest == AnimationPlayRequest.START)
      {
        gameObject.GetComponent<UnityEngine.Animation>()[animparams.animationState].layer = animparams.animationLayer;
        gameObject.GetComponent<UnityEngine.Animation>()[animparams.animationState].wrapMode = animparams.animationWrapMode;
        gameObject.GetComponent<UnityEngine.Animation>().Play(animparams.animationState);
      }
      else if (animparams.animationPlayRequest == AnimationPlayRequest.STOP)
      {
        gameObject.GetComponent<UnityEngine.Animation>().Stop(animparams.animationState);
      }
      else if (animparams.animationPlayRequest == AnimationPlayRequest.CROSSFADE)
      {
        gameObject.GetComponent<UnityEngine.Animation>()[animparams.animationState].layer = animparams.animationLayer;
        gameObject.GetComponent<UnityEngine.Animation>()[animparams.animationState].wrapMode = animparams.animationWrapMode;
        gameObject.GetComponent<UnityEngine.Animation>().CrossFade(animparams.animationState);
      }
      else if (animparams.animationPlayRequest == AnimationPlayRequest.FADEIN)
      {
        gameObject.GetComponent<UnityEngine.Animation>()[animparams.animationState].layer = animparams.animationLayer;
        gameObject.GetComponent<UnityEngine.Animation>()[animparams.animationState].wrapMode = animparams.animationWrapMode;
        // A state not yet playing is started at weight 0 so Blend ramps it from 0 to 1 over
        // animationFadeTime instead of appearing at full weight; an already playing state blends
        // up from its current weight.
        if (!gameObject.GetComponent<UnityEngine.Animation>().IsPlaying(animparams.animationState))
        {
          gameObject.GetComponent<UnityEngine.Animation>()[animparams.animationState].weight = 0;
          gameObject.GetComponent<UnityEngine.Animation>().Play(animparams.animationState);
        }
        gameObject.GetComponent<UnityEngine.Animation>().Blend(animparams.animationState, 1.0f, animparams.animationFadeTime);
      }
      else if (animparams.animationPlayRequest == AnimationPlayRequest.FADEOUT)
      {
        // Fading out a state that is not playing is skipped.
        if (gameObject.GetComponent<UnityEngine.Animation>().IsPlaying(animparams.animationState))
        {
          gameObject.GetComponent<UnityEngine.Animation>().Blend(animparams.animationState, 0.0f, animparams.animationFadeTime);
        }
      }

      // Any other play request value falls through to here and still returns a copy.
      return new AnimationParams(animparams);
    }

    public virtual void AIRequest_StopAnimation()
    {
      gameObject.GetComponent<UnityEngine.Animation>().Stop();
    }

    public void HandleAIAnimationStateMovementOverride(AnimationParams animparams)
    {
      this.HandleAIAnimationStateTransition(animparams);
    }
  }
}
