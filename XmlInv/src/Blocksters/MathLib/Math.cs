namespace Blocksters.MathLib
{
	/// <summary>Float constants of the voxel maths.</summary>
	public static class Math
	{
		public const float PI = 3.14159265f;
		public const float HALF_PI = PI / 2f;
	}
}
