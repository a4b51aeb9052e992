/*
 * Holds everything needed for one animation request: which state to act on, whether to start,
 * stop, cross-fade or fade it, and the speed, layer, wrap mode and fade time to use. The copy
 * constructor duplicates every field, so a caller keeps a snapshot unaffected by later changes to
 * the source.
 */
using UnityEngine;

namespace RAIN.Animation
{
  public class AnimationParams
  {
    public string animationState;
    public AnimationPlayRequest animationPlayRequest;
    public float animationBaseSpeed;
    public int animationLayer;
    public WrapMode animationWrapMode;
    public float animationFadeTime;
    
    public AnimationParams(string animState, AnimationPlayRequest playmode, float baseSpeed, int layer, WrapMode wrapMode, float fadetime)
    {
      this.animationState = animState;
      this.animationBaseSpeed = baseSpeed;
      this.animationLayer = layer;
      this.animationWrapMode = wrapMode;
      this.animationFadeTime = fadetime;
      this.animationPlayRequest = playmode;
    }

    public AnimationParams(AnimationParams copy)
    {
      this.animationState = copy.animationState;
      this.animationPlayRequest = copy.animationPlayRequest;
      this.animationBaseSpeed = copy.animationBaseSpeed;
      this.animationWrapMode = copy.animationWrapMode;
      this.animationLayer = copy.animationLayer;
      this.animationFadeTime = copy.animationFadeTime;
    }

  }

}
