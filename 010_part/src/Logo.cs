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
		if (this.faster)
		{
			GameObject gameObject = this.titleTextGlow;
			// FadeFrom starts at alpha 0 and fades up to the current alpha; the glow starts 3
			// seconds after the title text does.
			global::Boo.Lang.Hash hash = new global::Boo.Lang.Hash();
			hash.Add("alpha", 0);
			hash.Add("time", 2f);
			hash.Add("delay", 4f);
			iTween.FadeFrom(gameObject, hash);
			GameObject gameObject2 = this.titleText;
			global::Boo.Lang.Hash hash2 = new global::Boo.Lang.Hash();
			hash2.Add("alpha", 0);
			hash2.Add("time", 1.5f);
			hash2.Add("delay", 1f);
			iTween.FadeFrom(gameObject2, hash2);
		}
		else
		{
			// The slower setting stretches the glow fade to 5 seconds, and it begins once the
			// 2-second text fade has ended.
			GameObject gameObject3 = this.titleTextGlow;
			global::Boo.Lang.Hash hash3 = new global::Boo.Lang.Hash();
			hash3.Add("alpha", 0);
			hash3.Add("time", 5f);
			hash3.Add("delay", 3f);
			iTween.FadeFrom(gameObject3, hash3);
			GameObject gameObject4 = this.titleText;
			global::Boo.Lang.Hash hash4 = new global::Boo.Lang.Hash();
			hash4.Add("alpha", 0);
			hash4.Add("time", 2f);
			hash4.Add("delay", 1f);
			iTween.FadeFrom(gameObject4, hash4);
		}
	}

	public GameObject titleText;

	public GameObject titleTextGlow;

	public bool faster;
}
