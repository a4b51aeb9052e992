/*
 * Runs one creature behaviour tree by hand. The command parses a tree type and a tick count, asks
 * the library's factory for that tree bound to a stub agent, and ticks it that many times. It
 * prints the tree's name and frequency first, then each tick's result. The stub agent answers
 * every action and decorator hook with a printed line and Success. The output is therefore a trace
 * of which hooks the tree calls, in which order and with which parameters, between one tick result
 * and the next.
 */
extern alias creatures;
using System;
using creatures::Behave.Runtime;
using Library = creatures::BLBehaviourLibrary;

/// <summary>
/// `bt creatures TREETYPE TICKS`: builds a creature tree of part 001 through its factory, binds it to
/// a creature agent and ticks it, printing each hook the tree calls and each tick's result.
/// </summary>
static class BtCreaturesCommand
{
	/// <summary>
	/// args holds the words after `bt creatures`: args[0] names a TreeType member and args[1] is
	/// the tick count. Any further words are ignored.
	/// </summary>
	public static void Run(string[] args)
	{
		Library.TreeType type;
		int ticks;
		// Any failing check prints the usage and stops before anything is created. This
		// Enum.TryParse overload is case-sensitive and also accepts a number, so `5` parses even
		// when no member has that value. int.TryParse rejects a word such as `2.5`.
		if (args.Length < 2 || !Enum.TryParse(args[0], out type) || !int.TryParse(args[1], out ticks))
		{
			Console.WriteLine("usage: bt creatures TREETYPE TICKS");
			return;
		}
		// The agent derives from a component type, so it is made through AddComponent on a new
		// game object rather than with new. Each run gets its own object and agent.
		CreatureAgent agent = new UnityEngine.GameObject("Creature").AddComponent<CreatureAgent>();
		// The factory receives this agent, and the hook calls made during Tick land on the
		// overrides below.
		Tree tree = Library.InstantiateTree(type, agent);
		// A null tree is reported with the word as typed instead of being ticked.
		if (tree == null)
		{
			Console.WriteLine("no such tree: " + args[0]);
			return;
		}
		Console.WriteLine(tree.Name + " (" + tree.Frequency + " ticks/s)");
		// Counting from 1 makes the printed labels run from 1 to TICKS; a count of 0 or less
		// prints only the header line. One Tick can call several hooks, so their indented lines
		// appear above the `tick i:` line they belong to.
		for (int i = 1; i <= ticks; i++)
		{
			Console.WriteLine("tick " + i + ": " + tree.Tick());
		}
	}

	/// <summary>
	/// The game's creature script as the library's caller: prints each action and decorator hook the
	/// tree calls (init, tick, reset), with its parameters, and completes each one at once; the first
	/// listed priority wins.
	/// </summary>
	class CreatureAgent : creatures::BABehaviourLibrary_BehaviourImpl
	{
		/// <summary>
		/// Prints one indented trace line and reports Success. An empty or null string and a float
		/// of exactly 0 are left out: Do("Wait", "", 2.5f) prints `  Wait 2.5` and Do("Wait", null,
		/// 0f) prints `  Wait`, so a real zero parameter looks the same as none. The float is
		/// formatted with the current culture. Because every hook returns Success, the trace
		/// follows the path the tree takes when every step succeeds on its first call.
		/// </summary>
		static BehaveResult Do(string hook, string stringParameter, float floatParameter)
		{
			Console.WriteLine("  " + hook + (string.IsNullOrEmpty(stringParameter) ? "" : " " + stringParameter) + (floatParameter == 0f ? "" : " " + floatParameter));
			return BehaveResult.Success;
		}

		/// <summary>
		/// The agent's own Tick and Reset are not traced, and Tick always reports Success.
		/// </summary>
		public override BehaveResult Tick(Tree sender, bool init) { return BehaveResult.Success; }
		public override void Reset(Tree sender) { }
		/// <summary>
		/// Whenever the tree asks for a priority, the first id passed wins. With no ids, ids[0]
		/// throws IndexOutOfRangeException, which the host's command loop prints as an error line
		/// instead of ending the program.
		/// </summary>
		public override int SelectTopPriority(Tree sender, params int[] ids) { return ids[0]; }

		/// <summary>
		/// Each action has three overrides, Init, Tick and Reset, all routed through Do. The trace
		/// line carries an `init ` or `reset ` prefix for Init and Reset and the bare name for
		/// Tick. Only the string and float parameters reach the trace; agent and data are ignored.
		/// The Reset overrides drop Do's Success because they return nothing.
		/// </summary>
		public override BehaveResult InitStartAnimationAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("init StartAnimation", s, f); }
		public override BehaveResult TickStartAnimationAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("StartAnimation", s, f); }
		public override void ResetStartAnimationAction(Tree sender, string s, float f, IAgent agent, object data) { Do("reset StartAnimation", s, f); }
		public override BehaveResult InitWalkRandomDirAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("init WalkRandomDir", s, f); }
		public override BehaveResult TickWalkRandomDirAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("WalkRandomDir", s, f); }
		public override void ResetWalkRandomDirAction(Tree sender, string s, float f, IAgent agent, object data) { Do("reset WalkRandomDir", s, f); }
		public override BehaveResult InitWaitAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("init Wait", s, f); }
		public override BehaveResult TickWaitAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("Wait", s, f); }
		public override void ResetWaitAction(Tree sender, string s, float f, IAgent agent, object data) { Do("reset Wait", s, f); }
		public override BehaveResult InitStopAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("init Stop", s, f); }
		public override BehaveResult TickStopAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("Stop", s, f); }
		public override void ResetStopAction(Tree sender, string s, float f, IAgent agent, object data) { Do("reset Stop", s, f); }
		public override BehaveResult InitRandomRotateAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("init RandomRotate", s, f); }
		public override BehaveResult TickRandomRotateAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("RandomRotate", s, f); }
		public override void ResetRandomRotateAction(Tree sender, string s, float f, IAgent agent, object data) { Do("reset RandomRotate", s, f); }
		public override BehaveResult InitSeekPlayerAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("init SeekPlayer", s, f); }
		public override BehaveResult TickSeekPlayerAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("SeekPlayer", s, f); }
		public override void ResetSeekPlayerAction(Tree sender, string s, float f, IAgent agent, object data) { Do("reset SeekPlayer", s, f); }
		public override BehaveResult InitAttackAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("init Attack", s, f); }
		public override BehaveResult TickAttackAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("Attack", s, f); }
		public override void ResetAttackAction(Tree sender, string s, float f, IAgent agent, object data) { Do("reset Attack", s, f); }
		public override BehaveResult InitEvadePlayerAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("init EvadePlayer", s, f); }
		public override BehaveResult TickEvadePlayerAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("EvadePlayer", s, f); }
		public override void ResetEvadePlayerAction(Tree sender, string s, float f, IAgent agent, object data) { Do("reset EvadePlayer", s, f); }
		public override BehaveResult InitDestroyAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("init Destroy", s, f); }
		public override BehaveResult TickDestroyAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("Destroy", s, f); }
		public override void ResetDestroyAction(Tree sender, string s, float f, IAgent agent, object data) { Do("reset Destroy", s, f); }
		public override BehaveResult InitNotifyDeathAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("init NotifyDeath", s, f); }
		public override BehaveResult TickNotifyDeathAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("NotifyDeath", s, f); }
		public override void ResetNotifyDeathAction(Tree sender, string s, float f, IAgent agent, object data) { Do("reset NotifyDeath", s, f); }
		public override BehaveResult InitAdjustExperienceAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("init AdjustExperience", s, f); }
		public override BehaveResult TickAdjustExperienceAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("AdjustExperience", s, f); }
		public override void ResetAdjustExperienceAction(Tree sender, string s, float f, IAgent agent, object data) { Do("reset AdjustExperience", s, f); }
		public override BehaveResult InitDieEffectAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("init DieEffect", s, f); }
		public override BehaveResult TickDieEffectAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("DieEffect", s, f); }
		public override void ResetDieEffectAction(Tree sender, string s, float f, IAgent agent, object data) { Do("reset DieEffect", s, f); }
		public override BehaveResult InitSendMessageAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("init SendMessage", s, f); }
		public override BehaveResult TickSendMessageAction(Tree sender, string s, float f, IAgent agent, object data) { return Do("SendMessage", s, f); }
		public override void ResetSendMessageAction(Tree sender, string s, float f, IAgent agent, object data) { Do("reset SendMessage", s, f); }
		/// <summary>
		/// Decorators follow the same three-override pattern as the actions above, so their trace
		/// lines differ only by name.
		/// </summary>
		public override BehaveResult InitDurationDecorator(Tree sender, string s, float f, IAgent agent, object data) { return Do("init Duration", s, f); }
		public override BehaveResult TickDurationDecorator(Tree sender, string s, float f, IAgent agent, object data) { return Do("Duration", s, f); }
		public override void ResetDurationDecorator(Tree sender, string s, float f, IAgent agent, object data) { Do("reset Duration", s, f); }
		public override BehaveResult InitWhileAliveDecorator(Tree sender, string s, float f, IAgent agent, object data) { return Do("init WhileAlive", s, f); }
		public override BehaveResult TickWhileAliveDecorator(Tree sender, string s, float f, IAgent agent, object data) { return Do("WhileAlive", s, f); }
		public override void ResetWhileAliveDecorator(Tree sender, string s, float f, IAgent agent, object data) { Do("reset WhileAlive", s, f); }
		public override BehaveResult InitWhilePlayerNotInRangeDecorator(Tree sender, string s, float f, IAgent agent, object data) { return Do("init WhilePlayerNotInRange", s, f); }
		public override BehaveResult TickWhilePlayerNotInRangeDecorator(Tree sender, string s, float f, IAgent agent, object data) { return Do("WhilePlayerNotInRange", s, f); }
		public override void ResetWhilePlayerNotInRangeDecorator(Tree sender, string s, float f, IAgent agent, object data) { Do("reset WhilePlayerNotInRange", s, f); }
		public override BehaveResult InitWhilePlayerInRangeDecorator(Tree sender, string s, float f, IAgent agent, object data) { return Do("init WhilePlayerInRange", s, f); }
		public override BehaveResult TickWhilePlayerInRangeDecorator(Tree sender, string s, float f, IAgent agent, object data) { return Do("WhilePlayerInRange", s, f); }
		public override void ResetWhilePlayerInRangeDecorator(Tree sender, string s, float f, IAgent agent, object data) { Do("reset WhilePlayerInRange", s, f); }
		public override BehaveResult InitWhileHealthDecorator(Tree sender, string s, float f, IAgent agent, object data) { return Do("init WhileHealth", s, f); }
		public override BehaveResult TickWhileHealthDecorator(Tree sender, string s, float f, IAgent agent, object data) { return Do("WhileHealth", s, f); }
		public override void ResetWhileHealthDecorator(Tree sender, string s, float f, IAgent agent, object data) { Do("reset WhileHealth", s, f); }
		public override BehaveResult InitWhileNotHealthDecorator(Tree sender, string s, float f, IAgent agent, object data) { return Do("init WhileNotHealth", s, f); }
		public override BehaveResult TickWhileNotHealthDecorator(Tree sender, string s, float f, IAgent agent, object data) { return Do("WhileNotHealth", s, f); }
		public override void ResetWhileNotHealthDecorator(Tree sender, string s, float f, IAgent agent, object data) { Do("reset WhileNotHealth", s, f); }
		public override BehaveResult InitWhileNotHitDecorator(Tree sender, string s, float f, IAgent agent, object data) { return Do("init WhileNotHit", s, f); }
		public override BehaveResult TickWhileNotHitDecorator(Tree sender, string s, float f, IAgent agent, object data) { return Do("WhileNotHit", s, f); }
		public override void ResetWhileNotHitDecorator(Tree sender, string s, float f, IAgent agent, object data) { Do("reset WhileNotHit", s, f); }
	}
}
