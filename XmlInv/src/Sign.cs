/*
 * Shows a sign's text and colour. Start records the floored block position, starts Load and
 * subscribes Repaint to Brush.OnPaint, and OnDisable removes that subscription. Load waits to the
 * end of the frame and copies text from SignNames.signs. It then paints, and Paint tints the label
 * from the block data at this position. Clicking opens the inventory's naming panel for this sign.
 */
using UnityEngine;
using Blocksters.MathLib;
using System.Collections;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;
using System.Collections.Generic;

public class Sign : MonoBehaviour
{
	public UILabel text;
	Vector3i currentPosition;

	void Start()
	{
		currentPosition = Current(transform.position);
		StartCoroutine(Load());
		Brush.OnPaint += Repaint;
	}

	void OnDisable()
	{
		Brush.OnPaint -= Repaint;
	}

	void OnClick()
	{
		var inv = Inventory.Instance;
		inv.ShowSignNamePanel(this, currentPosition);
	}

	public void ChangeText(string t)
	{
		text.text = t;
	}

	public IEnumerator Load()
	{
		yield return new WaitForEndOfFrame();
		if (SignNames.signs.Count > 0)
		{
			foreach (SignNames.SignData data in SignNames.signs)
			{
				// The loop does not stop on a match, so if several entries share this position the
				// last one wins.
				if (data.position == currentPosition)
				{
					text.text = data.text;
				}
			}
		}

		Repaint(currentPosition);
	}

	/// <summary>
	/// Every sign receives each paint event; Paint filters by position.
	/// </summary>
	void Repaint(Vector3i position)
	{
		StartCoroutine(Paint(position));
	}

	public IEnumerator Paint(Vector3i position)
	{
		yield return new WaitForSeconds(.1f);
		// Paint waits 0.1 s, then reads the block and converts its data to a colour with
		// RYBUtil.ToColor.
		if (currentPosition == position)
		{
			Block block = MasterDatabase.instance.world[currentPosition];
			text.color = RYBUtil.ToColor(block.data);
		}
	}

	Vector3i Current(Vector3 pos) { return Vector3i.Floor(pos); }
}
