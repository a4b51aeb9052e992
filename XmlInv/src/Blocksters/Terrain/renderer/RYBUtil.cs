using UnityEngine;

namespace Blocksters.Terrain.renderer
{
	/// <summary>
	/// Helpers for a block's data byte: its facing (low three bits) and its paint hue, a step on a
	/// twelve-colour red-yellow-blue wheel (0 is unpainted, white).
	/// </summary>
	public static class RYBUtil
	{
		private static readonly Color32[] wheel = {
			new Color32(254, 39, 18, 255), new Color32(253, 83, 8, 255), new Color32(251, 153, 2, 255),
			new Color32(250, 188, 2, 255), new Color32(254, 254, 51, 255), new Color32(208, 234, 43, 255),
			new Color32(102, 176, 50, 255), new Color32(3, 146, 206, 255), new Color32(2, 71, 254, 255),
			new Color32(61, 1, 164, 255), new Color32(134, 1, 175, 255), new Color32(167, 25, 75, 255)
		};

		public static byte setFace(byte data, int face)
		{
			return (byte)((data & ~0x7) | (face & 0x7));
		}

		public static int getFace(byte data)
		{
			return data & 0x7;
		}

		public static Color32 ToRGB32(byte hue)
		{
			if (hue == 0)
				return new Color32(255, 255, 255, 255);
			return wheel[(hue - 1) % wheel.Length];
		}

		public static Color ToColor(byte hue)
		{
			return ToRGB32(hue);
		}
	}
}
