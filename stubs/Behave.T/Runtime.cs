// Stand-in for the Behave runtime (T form of the generated trees): result, agent, forwards, core and resources.
using System;
using System.Diagnostics;

namespace Behave.Runtime
{
    public enum BehaveResult { Running, Success, Failure }

    /// <summary>The object a tree acts through: it runs every action and decorator that has no forward bound.</summary>
    public interface IAgent
    {
        BehaveResult Tick(Tree sender);
        void Reset(Tree sender);
        /// <summary>Picks one of the ids a priority selector offers; the tree runs the child with that id.</summary>
        int SelectTopPriority(Tree sender, params int[] IDs);
    }

    public delegate BehaveResult TickForward(Tree sender);
    public delegate void ResetForward(Tree sender);

    public static class Core
    {
        internal static readonly Stopwatch Clock = new Stopwatch();

        /// <summary>Starts the runtime clock on the first call; later calls do nothing.</summary>
        public static void Init()
        {
            if (!Clock.IsRunning) Clock.Start();
        }
    }

    public static class Resources
    {
        /// <summary>Seconds since Core.Init.</summary>
        public static float Time { get { return (float)Core.Clock.Elapsed.TotalSeconds; } }

        public static void LogError(string message, params object[] args)
        {
            Console.Error.WriteLine(args == null || args.Length == 0 ? message : string.Format(message, args));
        }
    }
}
