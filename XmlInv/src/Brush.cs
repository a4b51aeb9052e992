using System;
using UnityEngine;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;

/// <summary>
/// A paint brush: a press paints the block it reaches with its hue (the block's data byte) and
/// tells listeners where (a sign there takes the colour).
/// </summary>
public class Brush : Use
{
	public static event Action<Vector3i> OnPaint;

	public byte hue = 1;

	public override void Pressed(Ray ray)
	{
		base.Pressed(ray);
		if (lastHit == null)
			return;
		terrain.world[lastHit.voxel] = new Block(lastHit.block.type, hue, lastHit.block.light);
		if (OnPaint != null)
			OnPaint(lastHit.voxel);
	}
}
