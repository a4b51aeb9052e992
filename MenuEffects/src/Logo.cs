/*
 * On start, fades the title text and its glow in from zero alpha with iTween, so the text appears
 * before the glow.
 */
using System;
using UnityEngine;

[Serializable]
public class Logo : MonoBehaviour
{
	public Logo()
	{
	}

	public virtual void Start()
	{
		// faster shortens both fades: the glow runs from 4 to 6 s instead of 3 to 8 s, and the
		// text from 1 to 2.5 s instead of 1 to 3 s.
		if (this.faster)
		{
			global::Boo.Lang.Hash glowFade = new global::Boo.Lang.Hash();
			glowFade.Add("alpha", 0);
			glowFade.Add("time", 2f);
			glowFade.Add("delay", 4f);
			iTween.FadeFrom(this.titleTextGlow, glowFade);
			global::Boo.Lang.Hash textFade = new global::Boo.Lang.Hash();
			textFade.Add("alpha", 0);
			textFade.Add("time", 1.5f);
			textFade.Add("delay", 1f);
			iTween.FadeFrom(this.titleText, textFade);
		}
		else
		{
			global::Boo.Lang.Hash glowFade = new global::Boo.Lang.Hash();
			glowFade.Add("alpha", 0);
			glowFade.Add("time", 5f);
			glowFade.Add("delay", 3f);
			iTween.FadeFrom(this.titleTextGlow, glowFade);
			global::Boo.Lang.Hash textFade = new global::Boo.Lang.Hash();
			textFade.Add("alpha", 0);
			textFade.Add("time", 2f);
			textFade.Add("delay", 1f);
			iTween.FadeFrom(this.titleText, textFade);
		}
	}

	public GameObject titleText;

	public GameObject titleTextGlow;

	public bool faster;
}
