/*
 * Plays the swim clip on start, cross-fades to eat while Fire1 is held, and returns to swim on
 * release. The public Switch methods separately ramp the weight of Anims clips 1 to 3 toward 0 or
 * 1 over fadeTime, layering them over whatever is playing.
 */
using System;
using UnityEngine;

[Serializable]
public class AnimationBlending : MonoBehaviour
{
	public AnimationBlending()
	{
	}

	public virtual void Start()
	{
		this.GetComponent<Animation>().Play("swim");
	}

	public virtual void Update()
	{
		if (Input.GetButtonDown("Fire1"))
		{
			this.GetComponent<Animation>().CrossFade("eat", 1f);
		}
		if (Input.GetButtonUp("Fire1"))
		{
			this.GetComponent<Animation>().CrossFade("swim", 1f);
		}
	}

	public virtual void Switch1toStop()
	{
		// Anims needs at least four entries; element 0 is never touched by these methods.
		this.GetComponent<Animation>().Blend(this.Anims[1].name, 0f, this.fadeTime);
	}

	public virtual void Switch2toStop()
	{
		this.GetComponent<Animation>().Blend(this.Anims[2].name, 0f, this.fadeTime);
	}

	public virtual void Switch3toStop()
	{
		this.GetComponent<Animation>().Blend(this.Anims[3].name, 0f, this.fadeTime);
	}

	public virtual void Switch1toPlay()
	{
		this.GetComponent<Animation>().Blend(this.Anims[1].name, 1f, this.fadeTime);
	}

	public virtual void Switch2toPlay()
	{
		this.GetComponent<Animation>().Blend(this.Anims[2].name, 1f, this.fadeTime);
	}

	public virtual void Switch3toPlay()
	{
		this.GetComponent<Animation>().Blend(this.Anims[3].name, 1f, this.fadeTime);
	}

	public AnimationClip[] Anims;

	public float fadeTime;
}
