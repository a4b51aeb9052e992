/*
 * Integer voxel coordinate with componentwise addition and subtraction, value equality and a
 * widening conversion to Vector3; Floor turns a world point into the voxel that holds it, and the
 * hash lets it key the World's block dictionary.
 */
using System;
using UnityEngine;

namespace Blocksters.MathLib
{
	/// <summary>Integer voxel coordinate.</summary>
	[Serializable]
	public struct Vector3i
	{
		public int X;
		public int Y;
		public int Z;

		public Vector3i(int x, int y, int z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		/// <summary>The voxel that holds the point (each axis rounded down, so -0.5 gives -1).</summary>
		public static Vector3i Floor(Vector3 v)
		{
			return new Vector3i(Mathf.FloorToInt(v.x), Mathf.FloorToInt(v.y), Mathf.FloorToInt(v.z));
		}

		public static Vector3i operator +(Vector3i a, Vector3i b) { return new Vector3i(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
		public static Vector3i operator -(Vector3i a, Vector3i b) { return new Vector3i(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
		/// <summary>
		/// Compares all three axes; Equals and the World's dictionary lookups rely on it.
		/// </summary>
		public static bool operator ==(Vector3i a, Vector3i b) { return a.X == b.X && a.Y == b.Y && a.Z == b.Z; }
		public static bool operator !=(Vector3i a, Vector3i b) { return !(a == b); }
		public static implicit operator Vector3(Vector3i v) { return new Vector3(v.X, v.Y, v.Z); }

		public override bool Equals(object obj) { return obj is Vector3i && (Vector3i)obj == this; }
		/// <summary>
		/// Mixes all three axes, so equal vectors always hash alike; e.g. (1, 0, 0) gives 73856093.
		/// </summary>
		public override int GetHashCode() { return (X * 73856093) ^ (Y * 19349663) ^ (Z * 83492791); }
		public override string ToString() { return "(" + X + ", " + Y + ", " + Z + ")"; }
	}
}
