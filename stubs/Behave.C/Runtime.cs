// Stand-in for the Behave runtime (C form): results, forwards, agent interface, Core and Resources.
namespace Behave.Runtime
{
	public enum BehaveResult { Running, Success, Failure }

	public delegate BehaveResult TickForward(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data);
	public delegate BehaveResult TickForwardShort(Tree sender);
	public delegate BehaveResult TickForwardProperty();
	public delegate void ResetForward(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data);
	public delegate void ResetForwardShort(Tree sender);
	public delegate void ResetForwardProperty(BehaveResult value);

	/// <summary>What a tree asks of the object it drives: the hooks no forward handles, and the choice of a priority branch.</summary>
	public interface IAgent
	{
		BehaveResult Tick(Tree sender, bool init);
		void Reset(Tree sender);
		int SelectTopPriority(Tree sender, params int[] IDs);
	}

	/// <summary>Runtime start-up: every tree constructor calls Init first; the first call starts the runtime clock.</summary>
	public static class Core
	{
		static System.Diagnostics.Stopwatch clock;

		public static void Init()
		{
			if (clock == null)
			{
				clock = System.Diagnostics.Stopwatch.StartNew();
			}
		}

		internal static float Seconds
		{
			get { return clock == null ? 0f : (float)clock.Elapsed.TotalSeconds; }
		}
	}

	/// <summary>Services the trees use: the time of a tick and error logging.</summary>
	public static class Resources
	{
		/// <summary>Seconds since the runtime started (Core.Init).</summary>
		public static float Time
		{
			get { return Core.Seconds; }
		}

		public static void LogError(string message)
		{
			System.Console.Error.WriteLine(message);
		}
	}
}
