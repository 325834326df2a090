// Stand-in for the game engine (not the engine): the clock.
namespace UnityEngine
{
	public static class Time
	{
		static readonly System.Diagnostics.Stopwatch s_Clock = System.Diagnostics.Stopwatch.StartNew();

		public static float realtimeSinceStartup { get { return (float)s_Clock.Elapsed.TotalSeconds; } }
	}
}
