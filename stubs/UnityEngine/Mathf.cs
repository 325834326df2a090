// Stand-in for the game engine (not the engine): float maths as the scripts call it.
namespace UnityEngine
{
	public static class Mathf
	{
		public static int Max(int a, int b) { return a > b ? a : b; }
		public static float Max(float a, float b) { return a > b ? a : b; }
		public static float Round(float f) { return (float)System.Math.Round(f); }
	}
}
