/*
 * Converts wrap-mode names, either lowercase values or display labels, into Unity WrapMode values.
 */
using UnityEngine;

namespace RAIN.Animation
{
  static public class AnimationUtil
  {
    /// <summary>
    /// WrapModeValue and WrapModeDisplay are index-matched, so "clamp" pairs with the label "Once"
    /// and both map to WrapMode.Once.
    /// </summary>
    static public string[] WrapModeValue = new string[] { "default", "clamp", "clampforever", "loop", "pingpong" };

    static public string[] WrapModeDisplay = new string[] { "Default", "Once", "Clamp Forever", "Loop", "Ping Pong" };

    static public WrapMode StringToWrapMode(string wrapModeName)
    {
      if (wrapModeName == "clamp" || wrapModeName == "once" || wrapModeName == "Clamp" || wrapModeName == "Once")
      {
        return WrapMode.Once;
      }
      else if (wrapModeName == "clampforever" || wrapModeName == "Clamp Forever")
      {
        return WrapMode.ClampForever;
      }
      else if (wrapModeName == "loop" || wrapModeName == "Loop")
      {
        return WrapMode.Loop;
      }
      else if (wrapModeName == "pingpong" || wrapModeName == "Ping Pong")
      {
        return WrapMode.PingPong;
      }
      // Matching is exact and case-sensitive, so "LOOP", "default", null or any unknown name falls
      // back to WrapMode.Default.
      return WrapMode.Default;
    }
  }
}
