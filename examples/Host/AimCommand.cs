using System;
using System.Globalization;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// `aim X Y Z`: turns the player so the camera looks at the centre of that block, and prints the
	/// block with the two above it (kind:data).
	/// </summary>
	public static class AimCommand
	{
		public static void Run(string[] args)
		{
			var target = new Vector3(Parse(args[0]) + 0.5f, Parse(args[1]) + 0.5f, Parse(args[2]) + 0.5f);
			Transform player = GameObject.FindWithTag("Player").transform;
			Transform cam = Camera.main.transform;
			// The camera sits above the player's feet, so turning moves it: passes from upright settle.
			player.rotation = Quaternion.identity;
			for (int i = 0; i < 10; i++)
				player.rotation = Quaternion.LookRotation(target - cam.position) * Quaternion.Inverse(cam.localRotation);
			var world = TerrainLoader.instance.world;
			int x = Parse(args[0]), y = Parse(args[1]), z = Parse(args[2]);
			Console.WriteLine("Aiming at " + x + " " + y + " " + z + ": " + world[x, y, z] + ", above " + world[x, y + 1, z] + ", " + world[x, y + 2, z]);
		}

		static int Parse(string s)
		{
			return int.Parse(s, CultureInfo.InvariantCulture);
		}
	}
}
