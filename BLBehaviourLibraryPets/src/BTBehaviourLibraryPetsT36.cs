/*
 * Runs a fixed behaviour tree over an agent: a four-step sequence that ticks action 22, then
 * action 20 with the string "Run", then decorator 28 guarding action 9, then decorator 33 guarding
 * a two-step sequence of actions 14 and 11. Tick stores the agent and data and walks the node
 * methods Tick0 through Tick8, which call back into sender.TickAgent and sender.ResetAgent with
 * numeric ids and fixed parameters. Those two methods route each id to a registered delegate, or
 * else to sender.ActiveAgent. Per-node idx, init and rst fields carry progress between ticks, so a
 * Running node resumes where it stopped.
 */
using System;
using IO = System.IO;
using Type = System.Type;
using Hashtable = System.Collections.Hashtable;
using BehaveResult = Behave.Runtime.BehaveResult;
using Tree = Behave.Runtime.Tree;
using IAgent = Behave.Runtime.IAgent;
using TickForward = Behave.Runtime.TickForward;
using ResetForward = Behave.Runtime.ResetForward;
using Resources = Behave.Runtime.Resources;
using Core = Behave.Runtime.Core;

public class BTBehaviourLibraryPetsT36 : Tree
{
	/// <summary>
	/// Parameters of the node currently inside TickAgent or ResetAgent, read through the Active*
	/// properties; TickAgent puts them back to defaults when it finishes.
	/// </summary>
	private float activeFloatParameter = 0f;
	private IAgent activeAgent = null;
	private object activeData = null;
	private Tree activeReferenceTree = null;
	private float lastTickTime = 0f;
	private int lastTicked = 0;
	/// <summary>
	/// tickActive is true only while Tick walks the tree; a Reset arriving in that window sets
	/// resetRequest instead, and Tick performs the reset after the walk, so node state is not
	/// cleared mid-traversal.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;
	private bool init = false;
	/// <summary>
	/// One init, tick and reset delegate per leaf id; null means nothing is registered, and
	/// TickAgent and ResetAgent then fall back to the sender's ActiveAgent.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	private TickForward AIFJump;
	private TickForward ATFJump;
	private ResetForward ARFJump;
	private TickForward AIFFly;
	private TickForward ATFFly;
	private ResetForward ARFFly;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFIfRandom;
	private TickForward DTFIfRandom;
	private ResetForward DRFIfRandom;
	/// <summary>
	/// activeComponent holds the index (0 to 8) of the node method last entered; activeID holds the
	/// id being handled inside TickAgent or ResetAgent and is -1 otherwise.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// idxN is the child a sequence node will tick next; initN is passed to TickAgent as init and
	/// stays true until the node returns Running; rstN is set when a node is ticked, so its Reset
	/// method does work only after the node was entered.
	/// </summary>
	private int idx0 = 0;
	private bool rst0 = false;
	private bool init1 = true;
	private bool rst1 = false;
	private bool init2 = true;
	private bool rst2 = false;
	private bool init3 = true;
	private bool rst3 = false;
	private bool init4 = true;
	private bool rst4 = false;
	private bool init5 = true;
	private bool rst5 = false;
	private int idx6 = 0;
	private bool rst6 = false;
	private bool init7 = true;
	private bool rst7 = false;
	private bool init8 = true;
	private bool rst8 = false;
	
	/// <summary>
	/// Initialises Core, calls the base Init with the agent, and when reflectAgent is true passes
	/// the agent to ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT36(IAgent agent, bool reflectAgent) : base()
	{
		Core.Init();
		
		Init(agent);
		
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Same as the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryPetsT36(IAgent agent) : this(agent, true) {}
	
	/// <summary>
	/// Only initialises Core; no agent is passed to Init and no forwards are reflected, so until
	/// the Set*Forward methods or ReflectForwards are called every id falls back to
	/// sender.ActiveAgent.
	/// </summary>
	internal BTBehaviourLibraryPetsT36() : base()
	{
		Core.Init();
	}
	
	public override Type LibraryActions { get {
			return typeof(BLBehaviourLibraryPets.ActionType);
		} }
	
	/// <summary>
	/// Cast straight to ContextType with no range check; Reset puts it back to Unknown.
	/// </summary>
	public override int ActiveContext { set {
			activeContext = (BLBehaviourLibraryPets.ContextType) value;
		} }
	
	public override float Frequency { get {
			return 3.0f;
		} }
	
	public override string ActiveStringParameter { get {
			return activeStringParameter;
		} }
	
	public override float ActiveFloatParameter { get {
			return activeFloatParameter;
		} }
	
	public override IAgent ActiveAgent { get {
			return activeAgent;
		} }
	
	public override object ActiveData { get {
			return activeData;
		} }
	
	/// <summary>
	/// Stores the id as a typed action and in lastTicked; LastTickedDecorator writes the same
	/// lastTicked field, so it holds whichever of the two was set last.
	/// </summary>
	public override int LastTickedAction { set {
			lastTickedAction = (BLBehaviourLibraryPets.ActionType) value;
			lastTicked = (int) lastTickedAction;
		} }
	
	public override int LastTickedDecorator { set {
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType) value;
			lastTicked = (int) lastTickedDecorator;
		} }
	
	public override string Name { get {
			return "FLYING/DragonSpecialAction";
		} }
	
	public override string ToString()
	{
		return Name;
	}
	
	public override int ActiveComponent { get {
			return activeComponent;
		} }
	
	public override Tree ActiveReferenceTree { get {
			return activeReferenceTree;
		} }
	
	public override byte[] AssetData { get {
			return null;
		} }
	
	public override bool Plugged { get {
			return true;
		} set {
		} }
	
	/// <summary>
	/// Every node method calls this first, so ActiveComponent names the deepest node entered during
	/// the current walk.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}
	
	/// <summary>
	/// The agent and data are visible through ActiveAgent and ActiveData only for the duration of
	/// Tick0 and are cleared before any deferred reset runs.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		
		tickActive = false;
		
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		
		return result;
	}
	
	/// <summary>
	/// A call made while a tick is in progress is only recorded; otherwise the whole tree is
	/// rewound and the last action, decorator and context go back to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		
		Reset0(sender);
		
		activeData = null;
		activeAgent = null;
		
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	
	/// <summary>
	/// The init forward runs only when init is true and can only veto: a Failure ends the call, any
	/// other result is discarded and the tick forward, or the agent's Tick, supplies the result.
	/// Example: id 14 with init true, AIFJump returns Success and ATFJump is null, so the result
	/// comes from sender.ActiveAgent.Tick(sender).
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		int dummy648725 = id;
		switch (dummy648725)
		{
			case 22:
			{
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 20:
			{
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 9:
			{
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFEvadeTarget != null)
				{
					result = ATFEvadeTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 14:
			{
				if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFJump != null)
				{
					result = ATFJump(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 11:
			{
				if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFFly != null)
				{
					result = ATFFly(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 28:
			{
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFDuration != null)
				{
					result = DTFDuration(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 33:
			{
				if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFIfRandom != null)
				{
					result = DTFIfRandom(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			default:
			{
				// Any id outside the seven leaves logs an error and fails the node.
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
			}
		}
		
		// Parameters are cleared so the Active* values only describe a call in progress.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		
		return result;
	}
	
	/// <summary>
	/// A registered reset forward replaces the agent's Reset for that id and returns at once; ids
	/// with no forward, and unknown ids, fall through to sender.ActiveAgent.Reset without logging.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		int dummy648726 = id;
		switch (dummy648726)
		{
			case 22:
			{
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 20:
			{
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 9:
			{
				if (ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 14:
			{
				if (ARFJump != null)
				{
					ARFJump(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 11:
			{
				if (ARFFly != null)
				{
					ARFFly(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 28:
			{
				if (DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 33:
			{
				if (DRFIfRandom != null)
				{
					DRFIfRandom(sender);
					activeID = -1;
					return;
				}
				break;
			}
		}

		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	/// <summary>
	/// Stores or replaces the init delegate for one of the seven ids and returns true; any other id
	/// returns false with every field unchanged. Passing null removes the delegate.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		int dummy648727 = id;
		switch (dummy648727)
		{
			case 22:
			{
				AIFStop = init;
				break;
			}
			case 20:
			{
				AIFStartAnimation = init;
				break;
			}
			case 9:
			{
				AIFEvadeTarget = init;
				break;
			}
			case 14:
			{
				AIFJump = init;
				break;
			}
			case 11:
			{
				AIFFly = init;
				break;
			}
			case 28:
			{
				DIFDuration = init;
				break;
			}
			case 33:
			{
				DIFIfRandom = init;
				break;
			}
			default:
			{
				return false;
			}
		}
		
		return true;
	}
	
	/// <summary>
	/// Same id mapping as SetInitForward, for the delegate that produces the tick result.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		int dummy648728 = id;
		switch (dummy648728)
		{
			case 22:
			{
				ATFStop = tick;
				break;
			}
			case 20:
			{
				ATFStartAnimation = tick;
				break;
			}
			case 9:
			{
				ATFEvadeTarget = tick;
				break;
			}
			case 14:
			{
				ATFJump = tick;
				break;
			}
			case 11:
			{
				ATFFly = tick;
				break;
			}
			case 28:
			{
				DTFDuration = tick;
				break;
			}
			case 33:
			{
				DTFIfRandom = tick;
				break;
			}
			default:
			{
				return false;
			}
		}
		
		return true;
	}
	
	/// <summary>
	/// Same id mapping as SetInitForward, for the delegate ResetAgent calls instead of the agent's
	/// Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		int dummy648729 = id;
		switch (dummy648729)
		{
			case 22:
			{
				ARFStop = reset;
				break;
			}
			case 20:
			{
				ARFStartAnimation = reset;
				break;
			}
			case 9:
			{
				ARFEvadeTarget = reset;
				break;
			}
			case 14:
			{
				ARFJump = reset;
				break;
			}
			case 11:
			{
				ARFFly = reset;
				break;
			}
			case 28:
			{
				DRFDuration = reset;
				break;
			}
			case 33:
			{
				DRFIfRandom = reset;
				break;
			}
			default:
			{
				return false;
			}
		}
		
		return true;
	}
	
	/// <summary>
	/// Hands each of the seven ids with its member name to the base overload; a null target leaves
	/// all forwards as they are.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 22, "StopAction");
			ReflectForwards(target, 20, "StartAnimationAction");
			ReflectForwards(target, 9, "EvadeTargetAction");
			ReflectForwards(target, 14, "JumpAction");
			ReflectForwards(target, 11, "FlyAction");
			ReflectForwards(target, 28, "DurationDecorator");
			ReflectForwards(target, 33, "IfRandomDecorator");
		}
	}
	
	/// <summary>
	/// Root sequence of four children: Tick1, Tick2, Tick3 and Tick5.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		
		BehaveResult result;
		
		// A Running child leaves idx0 pointing at it, so the next Tick resumes there instead of
		// restarting at the first child.
		switch (idx0)
		{
			case 0:
			{
				result = Tick1(sender);
				break;
			}
			case 1:
			{
				result = Tick2(sender);
				break;
			}
			case 2:
			{
				result = Tick3(sender);
				break;
			}
			case 3:
			{
				result = Tick5(sender);
				break;
			}
			// An index past the last child counts as a finished sequence.
			default:
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
		}
		
		switch (result)
		{
			case BehaveResult.Success:
			{
				// A success advances to the next child and recurses within the same tick, so
				// several children can finish in one Tick. Example: actions 22 and 20 both
				// succeed, idx0 goes 0, 1, 2, and Tick3 is entered before anything is returned.
				idx0++;
				
				if (idx0 >= 4)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				
				switch (idx0)
				{
					case 1:
					{
						return Tick0(sender);
					}
					case 2:
					{
						return Tick0(sender);
					}
					case 3:
					{
						return Tick0(sender);
					}
				}
				
				break;
			}
			// Any child failure rewinds the whole sequence, so the next Tick starts again at child
			// 0.
			case BehaveResult.Failure:
			{
				Reset0(sender);
				return BehaveResult.Failure;
			}
		}
		
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Does nothing if the sequence was not entered since its last reset; otherwise rewinds to
	/// child 0 and resets all four children, each of which again skips itself if never entered.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0)
		{
			return;
		}
		
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset5(sender);
		rst0 = false;
	}
	
	/// <summary>
	/// Leaf for action 22 with no parameters.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(22, init1, sender, string.Empty, 0f);
		
		sender.LastTickedAction = 22;
		// init1 becomes false only while the action is Running, so the init forward runs on the
		// first tick of each new attempt.
		init1 = result != BehaveResult.Running;
		
		// A finished action is reset at once, which calls ResetAgent for id 22 and sets init1 back
		// to true.
		if (result == BehaveResult.Success)
		{
			Reset1(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset1(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Uses the same parameters as Tick1, so the reset forward sees the same Active* values the
	/// tick did.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		
		init1 = true;
		sender.ResetAgent(22, sender, string.Empty, 0f);
		rst1 = false;
	}
	
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// Leaf for action 20 with the string parameter "Run"; otherwise the same pattern as Tick1.
		BehaveResult result = sender.TickAgent(20, init2, sender, "Run", 0f);
		
		sender.LastTickedAction = 20;
		init2 = result != BehaveResult.Running;
		
		if (result == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	private void Reset2(Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		
		init2 = true;
		sender.ResetAgent(20, sender, "Run", 0f);
		rst2 = false;
	}
	
	/// <summary>
	/// Decorator 28 with float parameter 0.2 guarding leaf Tick4.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(28, init3, sender, string.Empty, 0.2f);
		
		sender.LastTickedDecorator = 28;
		
		switch (result)
		{
			// On decorator success the child decides the result; a Running child keeps the
			// decorator open with init3 false, so its init forward is not repeated.
			case BehaveResult.Success:
			{
				switch (Tick4(sender))
				{
					case BehaveResult.Success:
					{
						Reset3(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure:
					{
						Reset3(sender);
						return BehaveResult.Failure;
					}
				}
				
				init3 = false;
				return BehaveResult.Running;
			}
			// A failing decorator does not fail the parent: action 9 is skipped and Success lets
			// the root sequence move on to Tick5.
			case BehaveResult.Failure:
			{
				Reset3(sender);
				return BehaveResult.Success;
			}
			// While the decorator is Running the child is ticked anyway; if the child finishes it
			// is reset so it starts over on the next tick, and the decorator stays Running.
			default:
			{
				switch (Tick4(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
					{
						Reset4(sender);
						break;
					}
				}
				
				init3 = false;
				return BehaveResult.Running;
			}
		}
	}
	
	/// <summary>
	/// Resets the decorator and then its child.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		
		init3 = true;
		sender.ResetAgent(28, sender, string.Empty, 0.2f);
		Reset4(sender);
		rst3 = false;
	}
	
	/// <summary>
	/// Leaf for action 9 with float parameter 1; same pattern as Tick1.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result = sender.TickAgent(9, init4, sender, string.Empty, 1f);
		
		sender.LastTickedAction = 9;
		init4 = result != BehaveResult.Running;
		
		if (result == BehaveResult.Success)
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	private void Reset4(Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		
		init4 = true;
		sender.ResetAgent(9, sender, string.Empty, 1f);
		rst4 = false;
	}
	
	/// <summary>
	/// Same decorator logic as Tick3 for id 33 with parameter 0.5, but its child is the sequence
	/// Tick6; on decorator failure the jump-and-fly sequence is skipped and the root sequence still
	/// succeeds, since this is its last child.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent(33, init5, sender, string.Empty, 0.5f);
		
		sender.LastTickedDecorator = 33;
		
		switch (result)
		{
			case BehaveResult.Success:
			{
				switch (Tick6(sender))
				{
					case BehaveResult.Success:
					{
						Reset5(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure:
					{
						Reset5(sender);
						return BehaveResult.Failure;
					}
				}
				
				init5 = false;
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset5(sender);
				return BehaveResult.Success;
			}
			// While the decorator runs, a finished child sequence is rewound by Reset6 so it
			// repeats from the first child on the next tick.
			default:
			{
				switch (Tick6(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
					{
						Reset6(sender);
						break;
					}
				}
				
				init5 = false;
				return BehaveResult.Running;
			}
		}
	}
	
	private void Reset5(Tree sender)
	{
		if (!rst5)
		{
			return;
		}
		
		init5 = true;
		sender.ResetAgent(33, sender, string.Empty, 0.5f);
		Reset6(sender);
		rst5 = false;
	}
	
	/// <summary>
	/// Two-child sequence of actions 14 and 11, with the same resume and recursion rules as Tick0;
	/// idx6 survives between ticks until Reset6.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		
		BehaveResult result;
		
		switch (idx6)
		{
			case 0:
			{
				result = Tick7(sender);
				break;
			}
			case 1:
			{
				result = Tick8(sender);
				break;
			}
			default:
			{
				Reset6(sender);
				return BehaveResult.Success;
			}
		}
		
		switch (result)
		{
			case BehaveResult.Success:
			{
				// Example: action 14 succeeds, idx6 becomes 1 and action 11 is ticked in the same
				// call; if it also succeeds idx6 reaches 2 and the sequence resets and succeeds.
				idx6++;
				
				if (idx6 >= 2)
				{
					Reset6(sender);
					return BehaveResult.Success;
				}
				
				switch (idx6)
				{
					case 1:
					{
						return Tick6(sender);
					}
					case 2:
					{
						return Tick6(sender);
					}
				}
				
				break;
			}
			case BehaveResult.Failure:
			{
				Reset6(sender);
				return BehaveResult.Failure;
			}
		}
		
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Rewinds to the first child and resets both leaves; a no-op if the sequence was not entered.
	/// </summary>
	private void Reset6(Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		
		idx6 = 0;
		Reset7(sender);
		Reset8(sender);
		rst6 = false;
	}
	
	/// <summary>
	/// Leaf for action 14; same pattern as Tick1.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result = sender.TickAgent(14, init7, sender, string.Empty, 0f);
		
		sender.LastTickedAction = 14;
		init7 = result != BehaveResult.Running;
		
		if (result == BehaveResult.Success)
		{
			Reset7(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset7(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	private void Reset7(Tree sender)
	{
		if (!rst7)
		{
			return;
		}
		
		init7 = true;
		sender.ResetAgent(14, sender, string.Empty, 0f);
		rst7 = false;
	}
	
	/// <summary>
	/// Leaf for action 11; same pattern as Tick1.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = sender.TickAgent(11, init8, sender, string.Empty, 0f);
		
		sender.LastTickedAction = 11;
		init8 = result != BehaveResult.Running;
		
		if (result == BehaveResult.Success)
		{
			Reset8(sender);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset8(sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Sets init8 back to true and forwards the reset for id 11, only if Tick8 ran since the last
	/// reset.
	/// </summary>
	private void Reset8(Tree sender)
	{
		if (!rst8)
		{
			return;
		}
		
		init8 = true;
		sender.ResetAgent(11, sender, string.Empty, 0f);
		rst8 = false;
	}
}
