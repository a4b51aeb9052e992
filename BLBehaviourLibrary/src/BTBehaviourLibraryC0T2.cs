/*
 * Runs a behaviour tree named "MOB.WormEvade" as a two-step sequence: first action id 1 with the
 * string parameter "crawl", then action id 8 with an empty string. Tick drives Tick0, which steps
 * idx0 through the leaves Tick1 and Tick2. Each leaf calls TickAgent and ResetAgent on the sender
 * tree, which is this tree when it is ticked directly. TickAgent and ResetAgent send each action
 * id to whichever init, tick or reset delegate is bound for it, or else to the agent.
 * ReflectForwards finds matching methods or properties on the agent by reflection and binds them
 * through the SetInitForward, SetTickForward and SetResetForward overloads. The rst flags make
 * each Reset act only on a node that has been ticked since its last reset.
 */
using System;
using System.Reflection;
using Behave.Runtime;
public class BTBehaviourLibraryC0T2 : Tree
{
	private int activeComponent = -1;
	/// <summary>
	/// Holds the action id being served inside TickAgent or ResetAgent. Every return path of those
	/// two methods sets it back to -1.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Copied from the sender's context on each Tick and set back to Unknown on Reset.
	/// ActiveContext exposes it as an int.
	/// </summary>
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	/// <summary>
	/// Stamped with Resources.Time at the start of every Tick.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Mirrors the init flag of the most recent TickAgent call and is exposed through TickInit.
	/// </summary>
	private bool m_Init;
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	/// <summary>
	/// Holds the int value of whichever action or decorator was reported last, because both setters
	/// overwrite it.
	/// </summary>
	private int lastTicked;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	/// <summary>
	/// True means the next tick of leaf 1 (or of leaf 8 for init2) is a fresh start, so TickAgent
	/// runs the init delegate before ticking. It stays false only while the leaf keeps returning
	/// Running.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private TickForward AIFStartAnimation;
	private TickForwardShort AIFSStartAnimation;
	private TickForward ATFStartAnimation;
	private TickForwardShort ATFSStartAnimation;
	private TickForwardProperty ATFPStartAnimation;
	private ResetForward ARFStartAnimation;
	private ResetForwardShort ARFSStartAnimation;
	private ResetForwardProperty ARFPStartAnimation;
	private TickForward AIFEvadePlayer;
	private TickForwardShort AIFSEvadePlayer;
	private TickForward ATFEvadePlayer;
	private TickForwardShort ATFSEvadePlayer;
	private TickForwardProperty ATFPEvadePlayer;
	private ResetForward ARFEvadePlayer;
	private ResetForwardShort ARFSEvadePlayer;
	private ResetForwardProperty ARFPEvadePlayer;
	/// <summary>
	/// Index of the sequence child to tick next: 0 is action 1 and 1 is action 8. Reaching 2
	/// completes the sequence.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Set when the matching node is ticked and cleared when it is reset. The Reset methods return
	/// early while the flag is false, so resetting a node that was never ticked calls no
	/// ResetAgent.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	/// <summary>
	/// Creates a tree with no agent attached and no delegates bound; it only runs Core.Init.
	/// </summary>
	internal BTBehaviourLibraryC0T2()
	{
		Core.Init();
	}
	public override int ActiveContext
	{
		get
		{
			return ((int)(activeContext));
		}
	}
	public override float Frequency
	{
		get
		{
			return 0f;
		}
	}
	/// <summary>
	/// Setting this property or LastTickedDecorator overwrites lastTicked, so lastTicked always
	/// reflects the later of the two calls.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			lastTickedAction = ((BLBehaviourLibrary.ActionType)(value));
			lastTicked = ((int)(lastTickedAction));
		}
	}
	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = ((BLBehaviourLibrary.DecoratorType)(value));
			lastTicked = ((int)(lastTickedDecorator));
		}
	}
	public override string Name
	{
		get
		{
			return "MOB.WormEvade";
		}
	}
	public override string ToString()
	{
		return Name;
	}
	/// <summary>
	/// Reports the init flag given to the latest TickAgent call, so a bound method can tell a first
	/// tick from a continued one.
	/// </summary>
	public override bool TickInit
	{
		get
		{
			return m_Init;
		}
	}
	public override object AssetData
	{
		get
		{
			return null;
		}
	}
	/// <summary>
	/// Puts every tracking field back to its initial value, initialises the core, then attaches the
	/// agent through base.Init. When reflectAgent is false no delegates are bound, so TickAgent
	/// relies on the agent's concrete type or on agent.Tick.
	/// </summary>
	internal BTBehaviourLibraryC0T2(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		Core.Init();
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(((object)(agent)));
		}
	}
	/// <summary>
	/// Same as the two-argument constructor, with reflection over the agent turned on.
	/// </summary>
	internal BTBehaviourLibraryC0T2(IAgent agent) : 
			this(agent, true)
	{
	}
	/// <summary>
	/// Records the sender's context and the time, then runs the root sequence. Reset runs here only
	/// for a final result when this tree is its own sender. Tick0 has already called Reset0 on
	/// Success or Failure, so the Reset0 inside Reset returns early; what Reset adds is clearing
	/// the last-ticked and context fields.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		activeContext = ((BLBehaviourLibrary.ContextType)(sender.ActiveContext));
		lastTickTime = Resources.Time;
		BehaveResult tickResult = Tick0(agent, sender, data);
		if ((((tickResult != BehaveResult.Running) 
					&& (sender == this))))
		{
			Reset(agent, sender, data);
		}
		return tickResult;
	}
	/// <summary>
	/// Clears the tracking fields, then calls Reset0. Reset0 does nothing unless the root has been
	/// ticked since its last reset.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		Reset0(agent, sender, data);
	}
	/// <summary>
	/// Dispatches one tick for an action id. For ids 1 and 8, when init is true, it tries the init
	/// delegates in order: full signature, short signature, then the agent's own Init method if the
	/// agent is a BABehaviourLibrary_BehaviourImpl. If init fails, the call returns Failure without
	/// ticking. The tick is then tried in order: full, short, property, agent method. Any other id,
	/// or a known id with nothing bound on a non-impl agent, falls through to agent.Tick(sender,
	/// init).
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		m_Init = init;
		BehaveResult tickResult;
		switch (id)
		{
		case 1:
		{
			if (init)
			{
				if ((AIFStartAnimation != null))
				{
					if ((AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure))
					{
						this.activeID=-1;
						return BehaveResult.Failure;
					}
				}
				else if ((AIFSStartAnimation != null))
				{
					if ((AIFSStartAnimation(sender) == BehaveResult.Failure))
					{
						this.activeID=-1;
						return BehaveResult.Failure;
					}
				}
				else if (((agent is BABehaviourLibrary_BehaviourImpl)
							&& (((BABehaviourLibrary_BehaviourImpl)(agent)).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)))
				{
					this.activeID=-1;
					return BehaveResult.Failure;
				}
			}
			// An init result of Success or Running does not stop the call, so on a first tick the
			// init and the tick both run in the same call.
			if ((ATFStartAnimation != null))
			{
				tickResult = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
				this.activeID=-1;
				return tickResult;
			}
			else if ((ATFSStartAnimation != null))
			{
				tickResult = ATFSStartAnimation(sender);
				this.activeID=-1;
				return tickResult;
			}
			else if ((ATFPStartAnimation != null))
			{
				// The property form is a parameterless getter, so the sender, parameters and data
				// are not passed on.
				tickResult = ATFPStartAnimation();
				this.activeID=-1;
				return tickResult;
			}
			else if ((agent is BABehaviourLibrary_BehaviourImpl))
			{
				tickResult = ((BABehaviourLibrary_BehaviourImpl)(agent)).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
				this.activeID=-1;
				return tickResult;
			}
			// Reached only when no tick delegate is bound and the agent is not the impl type;
			// control then goes to the generic agent.Tick below.
			break;
		}
		case 8:
		{
			if (init)
			{
				if ((AIFEvadePlayer != null))
				{
					if ((AIFEvadePlayer(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure))
					{
						this.activeID=-1;
						return BehaveResult.Failure;
					}
				}
				else if ((AIFSEvadePlayer != null))
				{
					if ((AIFSEvadePlayer(sender) == BehaveResult.Failure))
					{
						this.activeID=-1;
						return BehaveResult.Failure;
					}
				}
				else if (((agent is BABehaviourLibrary_BehaviourImpl)
							&& (((BABehaviourLibrary_BehaviourImpl)(agent)).InitEvadePlayerAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)))
				{
					this.activeID=-1;
					return BehaveResult.Failure;
				}
			}
			if ((ATFEvadePlayer != null))
			{
				tickResult = ATFEvadePlayer(sender, stringParameter, floatParameter, agent, data);
				this.activeID=-1;
				return tickResult;
			}
			else if ((ATFSEvadePlayer != null))
			{
				tickResult = ATFSEvadePlayer(sender);
				this.activeID=-1;
				return tickResult;
			}
			else if ((ATFPEvadePlayer != null))
			{
				tickResult = ATFPEvadePlayer();
				this.activeID=-1;
				return tickResult;
			}
			else if ((agent is BABehaviourLibrary_BehaviourImpl))
			{
				tickResult = ((BABehaviourLibrary_BehaviourImpl)(agent)).TickEvadePlayerAction(sender, stringParameter, floatParameter, agent, data);
				this.activeID=-1;
				return tickResult;
			}
			break;
		}
		}
		tickResult = agent.Tick(sender, init);
		this.activeID=-1;
		return tickResult;
	}
	/// <summary>
	/// Mirrors TickAgent for resets, trying the full, short and property reset delegates, then the
	/// agent's own Reset method. For other ids, agent.Reset(sender) is the only call made.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		switch (id)
		{
		case 1:
		{
			if ((ARFStartAnimation != null))
			{
				ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);
				this.activeID=-1;
				return;
			}
			else if ((ARFSStartAnimation != null))
			{
				ARFSStartAnimation(sender);
				this.activeID=-1;
				return;
			}
			else if ((ARFPStartAnimation != null))
			{
				// The property reset form is the property's setter, so a reset writes Success into
				// the action's property.
				ARFPStartAnimation(BehaveResult.Success);
				this.activeID=-1;
				return;
			}
			else if ((agent is BABehaviourLibrary_BehaviourImpl))
			{
				((BABehaviourLibrary_BehaviourImpl)(agent)).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
			}
			// The agent-method fallback breaks instead of returning, so agent.Reset(sender) also
			// runs after ResetStartAnimationAction. The delegate branches return before reaching
			// it.
			break;
		}
		case 8:
		{
			if ((ARFEvadePlayer != null))
			{
				ARFEvadePlayer(sender, stringParameter, floatParameter, agent, data);
				this.activeID=-1;
				return;
			}
			else if ((ARFSEvadePlayer != null))
			{
				ARFSEvadePlayer(sender);
				this.activeID=-1;
				return;
			}
			else if ((ARFPEvadePlayer != null))
			{
				ARFPEvadePlayer(BehaveResult.Success);
				this.activeID=-1;
				return;
			}
			else if ((agent is BABehaviourLibrary_BehaviourImpl))
			{
				((BABehaviourLibrary_BehaviourImpl)(agent)).ResetEvadePlayerAction(sender, stringParameter, floatParameter, agent, data);
			}
			break;
		}
		}
		// Reached for ids other than 1 and 8, and after an agent-method reset for those ids.
		agent.Reset(sender);
		this.activeID=-1;
	}
	/// <summary>
	/// Stores a full-signature init delegate. A non-null value clears the short form, while null
	/// clears only this slot and leaves any short form bound. Ids other than 1 and 8 are logged and
	/// nothing is stored.
	/// </summary>
	public override void SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case 1:
		{
			AIFStartAnimation = init;
			if ((init != null))
			{
				AIFSStartAnimation = null;
			}
			break;
		}
		case 8:
		{
			AIFEvadePlayer = init;
			if ((init != null))
			{
				AIFSEvadePlayer = null;
			}
			break;
		}
		default:
		{
			// The message includes the id and the library's IsAction and IsDecorator answers, for
			// example "Unable to register init forward for ID 3 - IsAction: True, IsDecorator:
			// False.".
			Resources.LogError(((((("Unable to register init forward for ID " 
								+ (id + " - IsAction: ")) 
							+ (BLBehaviourLibrary.IsAction(id) + ", IsDecorator: ")) 
						+ (BLBehaviourLibrary.IsDecorator(id) + ".")))));
			break;
		}
		}
	}
	/// <summary>
	/// A non-null tick delegate clears both other tick forms for the same id, so TickAgent's fixed
	/// check order never has two bound forms to choose between.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
		case 1:
		{
			ATFStartAnimation = tick;
			if ((tick != null))
			{
				ATFSStartAnimation = null;
			}
			if ((tick != null))
			{
				ATFPStartAnimation = null;
			}
			break;
		}
		case 8:
		{
			ATFEvadePlayer = tick;
			if ((tick != null))
			{
				ATFSEvadePlayer = null;
			}
			if ((tick != null))
			{
				ATFPEvadePlayer = null;
			}
			break;
		}
		default:
		{
			Resources.LogError(((((("Unable to register tick forward for ID " 
								+ (id + " - IsAction: ")) 
							+ (BLBehaviourLibrary.IsAction(id) + ", IsDecorator: ")) 
						+ (BLBehaviourLibrary.IsDecorator(id) + ".")))));
			break;
		}
		}
	}
	/// <summary>
	/// Same clearing rule for resets: a non-null full-signature reset removes the short and
	/// property reset forms.
	/// </summary>
	public override void SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
		case 1:
		{
			ARFStartAnimation = reset;
			if ((reset != null))
			{
				ARFSStartAnimation = null;
			}
			if ((reset != null))
			{
				ARFPStartAnimation = null;
			}
			break;
		}
		case 8:
		{
			ARFEvadePlayer = reset;
			if ((reset != null))
			{
				ARFSEvadePlayer = null;
			}
			if ((reset != null))
			{
				ARFPEvadePlayer = null;
			}
			break;
		}
		default:
		{
			Resources.LogError(((((("Unable to register reset forward for ID " 
								+ (id + " - IsAction: ")) 
							+ (BLBehaviourLibrary.IsAction(id) + ", IsDecorator: ")) 
						+ (BLBehaviourLibrary.IsDecorator(id) + ".")))));
			break;
		}
		}
	}
	/// <summary>
	/// Short init form, taking only the sender tree. A non-null value clears the full-signature
	/// init slot.
	/// </summary>
	public override void SetInitForward(int id, TickForwardShort init)
	{
		switch (id)
		{
		case 1:
		{
			AIFSStartAnimation = init;
			if ((init != null))
			{
				AIFStartAnimation = null;
			}
			break;
		}
		case 8:
		{
			AIFSEvadePlayer = init;
			if ((init != null))
			{
				AIFEvadePlayer = null;
			}
			break;
		}
		default:
		{
			Resources.LogError(((((("Unable to register init forward for ID " 
								+ (id + " - IsAction: ")) 
							+ (BLBehaviourLibrary.IsAction(id) + ", IsDecorator: ")) 
						+ (BLBehaviourLibrary.IsDecorator(id) + ".")))));
			break;
		}
		}
	}
	/// <summary>
	/// Short tick form. A non-null value clears the full and property tick slots of the same id.
	/// </summary>
	public override void SetTickForward(int id, TickForwardShort tick)
	{
		switch (id)
		{
		case 1:
		{
			ATFSStartAnimation = tick;
			if ((tick != null))
			{
				ATFStartAnimation = null;
			}
			if ((tick != null))
			{
				ATFPStartAnimation = null;
			}
			break;
		}
		case 8:
		{
			ATFSEvadePlayer = tick;
			if ((tick != null))
			{
				ATFEvadePlayer = null;
			}
			if ((tick != null))
			{
				ATFPEvadePlayer = null;
			}
			break;
		}
		default:
		{
			Resources.LogError(((((("Unable to register tick forward for ID " 
								+ (id + " - IsAction: ")) 
							+ (BLBehaviourLibrary.IsAction(id) + ", IsDecorator: ")) 
						+ (BLBehaviourLibrary.IsDecorator(id) + ".")))));
			break;
		}
		}
	}
	/// <summary>
	/// Short reset form. A non-null value clears the full and property reset slots of the same id.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch (id)
		{
		case 1:
		{
			ARFSStartAnimation = reset;
			if ((reset != null))
			{
				ARFStartAnimation = null;
			}
			if ((reset != null))
			{
				ARFPStartAnimation = null;
			}
			break;
		}
		case 8:
		{
			ARFSEvadePlayer = reset;
			if ((reset != null))
			{
				ARFEvadePlayer = null;
			}
			if ((reset != null))
			{
				ARFPEvadePlayer = null;
			}
			break;
		}
		default:
		{
			Resources.LogError(((((("Unable to register reset forward for ID " 
								+ (id + " - IsAction: ")) 
							+ (BLBehaviourLibrary.IsAction(id) + ", IsDecorator: ")) 
						+ (BLBehaviourLibrary.IsDecorator(id) + ".")))));
			break;
		}
		}
	}
	/// <summary>
	/// Property tick form, a getter with no parameters. A non-null value clears the full and short
	/// tick slots.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick)
	{
		switch (id)
		{
		case 1:
		{
			ATFPStartAnimation = tick;
			if ((tick != null))
			{
				ATFStartAnimation = null;
			}
			if ((tick != null))
			{
				ATFSStartAnimation = null;
			}
			break;
		}
		case 8:
		{
			ATFPEvadePlayer = tick;
			if ((tick != null))
			{
				ATFEvadePlayer = null;
			}
			if ((tick != null))
			{
				ATFSEvadePlayer = null;
			}
			break;
		}
		default:
		{
			Resources.LogError(((((("Unable to register tick forward for ID " 
								+ (id + " - IsAction: ")) 
							+ (BLBehaviourLibrary.IsAction(id) + ", IsDecorator: ")) 
						+ (BLBehaviourLibrary.IsDecorator(id) + ".")))));
			break;
		}
		}
	}
	/// <summary>
	/// Property reset form, a setter taking a BehaveResult. A non-null value clears the full and
	/// short reset slots.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		switch (id)
		{
		case 1:
		{
			ARFPStartAnimation = reset;
			if ((reset != null))
			{
				ARFStartAnimation = null;
			}
			if ((reset != null))
			{
				ARFSStartAnimation = null;
			}
			break;
		}
		case 8:
		{
			ARFPEvadePlayer = reset;
			if ((reset != null))
			{
				ARFEvadePlayer = null;
			}
			if ((reset != null))
			{
				ARFSEvadePlayer = null;
			}
			break;
		}
		default:
		{
			Resources.LogError(((((("Unable to register reset forward for ID " 
								+ (id + " - IsAction: ")) 
							+ (BLBehaviourLibrary.IsAction(id) + ", IsDecorator: ")) 
						+ (BLBehaviourLibrary.IsDecorator(id) + ".")))));
			break;
		}
		}
	}
	/// <summary>
	/// For each of the two actions, searches the target's runtime type for instance methods, public
	/// or not, named Init, Tick or Reset plus the action name plus "Action". It first tries the
	/// five-parameter signature (Tree, string, float, IAgent, object), then a one-parameter (Tree)
	/// overload. Init and tick methods must return BehaveResult and reset methods must return void.
	/// A null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if ((target != null))
		{
			System.Type t = target.GetType();
			// These flags record which signature was found and so pick the delegate type created
			// below. They are all false when the full signature matched.
			bool shouldUseShortForward = false;
			bool shouldUseShortTickedForward = false;
			bool shouldUseShortResetForward = false;
			bool shouldUsePropertyTickedForward = false;
			bool shouldUsePropertyResetForward = false;
			MethodInfo initMethod = t.GetMethod("InitStartAnimationAction", (BindingFlags.Instance | (BindingFlags.NonPublic | BindingFlags.Public)), null, new System.Type[] {
						typeof(Tree),
						typeof(string),
						typeof(float),
						typeof(IAgent),
						typeof(object)}, null);
			// A method with the right parameters but the wrong return type counts as not found,
			// which lets the one-parameter overload be tried next.
			if (((initMethod == null) 
						|| (initMethod.ReturnType != typeof(BehaveResult))))
			{
				initMethod = null;
			}
			MethodInfo tickedMethod = t.GetMethod("TickStartAnimationAction", (BindingFlags.Instance | (BindingFlags.NonPublic | BindingFlags.Public)), null, new System.Type[] {
						typeof(Tree),
						typeof(string),
						typeof(float),
						typeof(IAgent),
						typeof(object)}, null);
			if (((tickedMethod == null) 
						|| (tickedMethod.ReturnType != typeof(BehaveResult))))
			{
				tickedMethod = null;
			}
			MethodInfo resetMethod = t.GetMethod("ResetStartAnimationAction", (BindingFlags.Instance | (BindingFlags.NonPublic | BindingFlags.Public)), null, new System.Type[] {
						typeof(Tree),
						typeof(string),
						typeof(float),
						typeof(IAgent),
						typeof(object)}, null);
			if (((resetMethod == null) 
						|| (resetMethod.ReturnType != typeof(void))))
			{
				resetMethod = null;
			}
			// The short overload is looked up only when the full one is missing, so the full
			// signature wins when both exist.
			if ((initMethod == null))
			{
				initMethod = t.GetMethod("InitStartAnimationAction", (BindingFlags.Instance | (BindingFlags.NonPublic | BindingFlags.Public)), null, new System.Type[] {
								typeof(Tree)}, null);
				if (((initMethod == null) 
							|| (initMethod.ReturnType != typeof(BehaveResult))))
				{
					initMethod = null;
				}
				shouldUseShortForward = (initMethod != null);
			}
			if ((tickedMethod == null))
			{
				tickedMethod = t.GetMethod("TickStartAnimationAction", (BindingFlags.Instance | (BindingFlags.NonPublic | BindingFlags.Public)), null, new System.Type[] {
								typeof(Tree)}, null);
				if (((tickedMethod == null) 
							|| (tickedMethod.ReturnType != typeof(BehaveResult))))
				{
					tickedMethod = null;
				}
				shouldUseShortTickedForward = (tickedMethod != null);
			}
			if ((resetMethod == null))
			{
				resetMethod = t.GetMethod("ResetStartAnimationAction", (BindingFlags.Instance | (BindingFlags.NonPublic | BindingFlags.Public)), null, new System.Type[] {
								typeof(Tree)}, null);
				if (((resetMethod == null) 
							|| (resetMethod.ReturnType != typeof(void))))
				{
					resetMethod = null;
				}
				shouldUseShortResetForward = (resetMethod != null);
			}
			// Looks for a non-indexed BehaveResult property named after the action. It is used
			// only for whichever of tick or reset still has no method: the getter serves as the
			// tick and the setter as the reset.
			PropertyInfo tickedProperty = t.GetProperty("StartAnimationAction", (BindingFlags.Instance | (BindingFlags.NonPublic | BindingFlags.Public)), null, typeof(BehaveResult), new System.Type[0], null);
			if ((tickedProperty != null))
			{
				if ((tickedMethod == null))
				{
					tickedMethod = tickedProperty.GetGetMethod(true);
					shouldUsePropertyTickedForward = true;
				}
				if ((resetMethod == null))
				{
					// A read-only property gives a null setter here, so resetMethod stays null and
					// no reset delegate is bound, even though the property flag is set.
					resetMethod = tickedProperty.GetSetMethod(true);
					shouldUsePropertyResetForward = true;
				}
			}
			// Init has no property form, so it is bound only when a method was found.
			if ((initMethod != null))
			{
				if (shouldUseShortForward)
				{
					SetInitForward(1, ((TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod))));
				}
				else
				{
					SetInitForward(1, ((TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, initMethod))));
				}
			}
			if ((tickedMethod != null))
			{
				if (shouldUsePropertyTickedForward)
				{
					SetTickForward(1, ((TickForwardProperty)(Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickedMethod))));
				}
				else if (shouldUseShortTickedForward)
				{
					SetTickForward(1, ((TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, tickedMethod))));
				}
				else
				{
					SetTickForward(1, ((TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, tickedMethod))));
				}
			}
			if ((resetMethod != null))
			{
				if (shouldUsePropertyResetForward)
				{
					SetResetForward(1, ((ResetForwardProperty)(Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod))));
				}
				else if (shouldUseShortResetForward)
				{
					SetResetForward(1, ((ResetForwardShort)(Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod))));
				}
				else
				{
					SetResetForward(1, ((ResetForward)(Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod))));
				}
			}
			// Clears the flags before the second action. Without this, a short tick found for
			// action 1 would leave shouldUseShortTickedForward true. If action 8 then matched the
			// full signature, the flag would not be reassigned, and a five-parameter method would
			// be bound as a TickForwardShort.
			shouldUseShortForward = false;
			shouldUseShortTickedForward = false;
			shouldUseShortResetForward = false;
			shouldUsePropertyTickedForward = false;
			shouldUsePropertyResetForward = false;
			initMethod = t.GetMethod("InitEvadePlayerAction", (BindingFlags.Instance | (BindingFlags.NonPublic | BindingFlags.Public)), null, new System.Type[] {
						typeof(Tree),
						typeof(string),
						typeof(float),
						typeof(IAgent),
						typeof(object)}, null);
			if (((initMethod == null) 
						|| (initMethod.ReturnType != typeof(BehaveResult))))
			{
				initMethod = null;
			}
			tickedMethod = t.GetMethod("TickEvadePlayerAction", (BindingFlags.Instance | (BindingFlags.NonPublic | BindingFlags.Public)), null, new System.Type[] {
						typeof(Tree),
						typeof(string),
						typeof(float),
						typeof(IAgent),
						typeof(object)}, null);
			if (((tickedMethod == null) 
						|| (tickedMethod.ReturnType != typeof(BehaveResult))))
			{
				tickedMethod = null;
			}
			resetMethod = t.GetMethod("ResetEvadePlayerAction", (BindingFlags.Instance | (BindingFlags.NonPublic | BindingFlags.Public)), null, new System.Type[] {
						typeof(Tree),
						typeof(string),
						typeof(float),
						typeof(IAgent),
						typeof(object)}, null);
			if (((resetMethod == null) 
						|| (resetMethod.ReturnType != typeof(void))))
			{
				resetMethod = null;
			}
			if ((initMethod == null))
			{
				initMethod = t.GetMethod("InitEvadePlayerAction", (BindingFlags.Instance | (BindingFlags.NonPublic | BindingFlags.Public)), null, new System.Type[] {
								typeof(Tree)}, null);
				if (((initMethod == null) 
							|| (initMethod.ReturnType != typeof(BehaveResult))))
				{
					initMethod = null;
				}
				shouldUseShortForward = (initMethod != null);
			}
			if ((tickedMethod == null))
			{
				tickedMethod = t.GetMethod("TickEvadePlayerAction", (BindingFlags.Instance | (BindingFlags.NonPublic | BindingFlags.Public)), null, new System.Type[] {
								typeof(Tree)}, null);
				if (((tickedMethod == null) 
							|| (tickedMethod.ReturnType != typeof(BehaveResult))))
				{
					tickedMethod = null;
				}
				shouldUseShortTickedForward = (tickedMethod != null);
			}
			if ((resetMethod == null))
			{
				resetMethod = t.GetMethod("ResetEvadePlayerAction", (BindingFlags.Instance | (BindingFlags.NonPublic | BindingFlags.Public)), null, new System.Type[] {
								typeof(Tree)}, null);
				if (((resetMethod == null) 
							|| (resetMethod.ReturnType != typeof(void))))
				{
					resetMethod = null;
				}
				shouldUseShortResetForward = (resetMethod != null);
			}
			tickedProperty = t.GetProperty("EvadePlayerAction", (BindingFlags.Instance | (BindingFlags.NonPublic | BindingFlags.Public)), null, typeof(BehaveResult), new System.Type[0], null);
			if ((tickedProperty != null))
			{
				if ((tickedMethod == null))
				{
					tickedMethod = tickedProperty.GetGetMethod(true);
					shouldUsePropertyTickedForward = true;
				}
				if ((resetMethod == null))
				{
					resetMethod = tickedProperty.GetSetMethod(true);
					shouldUsePropertyResetForward = true;
				}
			}
			if ((initMethod != null))
			{
				if (shouldUseShortForward)
				{
					SetInitForward(8, ((TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod))));
				}
				else
				{
					SetInitForward(8, ((TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, initMethod))));
				}
			}
			if ((tickedMethod != null))
			{
				if (shouldUsePropertyTickedForward)
				{
					SetTickForward(8, ((TickForwardProperty)(Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickedMethod))));
				}
				else if (shouldUseShortTickedForward)
				{
					SetTickForward(8, ((TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, tickedMethod))));
				}
				else
				{
					SetTickForward(8, ((TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, tickedMethod))));
				}
			}
			if ((resetMethod != null))
			{
				if (shouldUsePropertyResetForward)
				{
					SetResetForward(8, ((ResetForwardProperty)(Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod))));
				}
				else if (shouldUseShortResetForward)
				{
					SetResetForward(8, ((ResetForwardShort)(Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod))));
				}
				else
				{
					SetResetForward(8, ((ResetForward)(Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod))));
				}
			}
		}
	}
	/// <summary>
	/// Runs the children in order, one child per call. A Success advances idx0 but returns Running
	/// until both children are done. For example: call A, Tick1 succeeds, idx0 becomes 1 and
	/// Running is returned. Call B, Tick2 is running, so Running is returned. Call C, Tick2
	/// succeeds, idx0 becomes 2, Reset0 runs and Success is returned. Any Failure resets the
	/// sequence, so the next call starts again at action 1.
	/// </summary>
	private BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		// Set first so that the Reset0 calls below actually rewind the sequence.
		rst0 = true;
		BehaveResult proxyResult;
		switch (idx0)
		{
		case 0:
		{
			proxyResult = Tick1(agent, sender, data);
			break;
		}
		case 1:
		{
			proxyResult = Tick2(agent, sender, data);
			break;
		}
		default:
		{
			// An idx0 outside 0..1 is treated as a finished sequence: it is rewound and Success is
			// reported.
			Reset0(agent, sender, data);
			return BehaveResult.Success;
		}
		}
		switch (proxyResult)
		{
		case BehaveResult.Success:
		{
			idx0++;
			if ((idx0 >= 2))
			{
				Reset0(agent, sender, data);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		}
		case BehaveResult.Failure:
		{
			Reset0(agent, sender, data);
			return BehaveResult.Failure;
		}
		default:
		{
			return BehaveResult.Running;
		}
		}
	}
	/// <summary>
	/// Rewinds to the first child and resets both leaves. Each leaf reset is skipped unless that
	/// leaf has been ticked since its own last reset.
	/// </summary>
	private void Reset0(IAgent agent, Tree sender, object data)
	{
		if ((rst0 == false))
		{
			return;
		}
		this.idx0=0;
		Reset1(agent, sender, data);
		Reset2(agent, sender, data);
		rst0=false;
	}
	/// <summary>
	/// Leaf for action id 1. It ticks through the sender with the string "crawl" and 0 as the
	/// float, then reports id 1 as the sender's last ticked action.
	/// </summary>
	private BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
		rst1 = true;
		BehaveResult tickResult = sender.TickAgent(agent, 1, init1, sender, "crawl", 0f, data);
		sender.LastTickedAction=1;
		// init1 becomes true again after any final result and false while the leaf returns
		// Running, so init runs once per attempt.
		init1=((tickResult == BehaveResult.Running) ==false);
		// A finished leaf resets itself at once, which calls ResetAgent for id 1 before the
		// sequence moves on or fails.
		if ((tickResult == BehaveResult.Success))
		{
			Reset1(agent, sender, data);
			return BehaveResult.Success;
		}
		else if ((tickResult == BehaveResult.Failure))
		{
			Reset1(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Re-arms init1 and sends the reset for id 1 through the sender. A leaf that already reset
	/// itself after finishing has rst1 false, so a later Reset0 does not reset it twice.
	/// </summary>
	private void Reset1(IAgent agent, Tree sender, object data)
	{
		if ((rst1 == false))
		{
			return;
		}
		this.init1=true;
		sender.ResetAgent(agent, 1, sender, "crawl", 0f, data);
		rst1=false;
	}
	/// <summary>
	/// Leaf for action id 8. It works like Tick1 but passes an empty string and reports id 8.
	/// </summary>
	private BehaveResult Tick2(IAgent agent, Tree sender, object data)
	{
		rst2 = true;
		BehaveResult tickResult = sender.TickAgent(agent, 8, init2, sender, "", 0f, data);
		sender.LastTickedAction=8;
		init2=((tickResult == BehaveResult.Running) ==false);
		if ((tickResult == BehaveResult.Success))
		{
			Reset2(agent, sender, data);
			return BehaveResult.Success;
		}
		else if ((tickResult == BehaveResult.Failure))
		{
			Reset2(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Re-arms init2 and resets id 8 through the sender, but only if the leaf was ticked since its
	/// last reset.
	/// </summary>
	private void Reset2(IAgent agent, Tree sender, object data)
	{
		if ((rst2 == false))
		{
			return;
		}
		this.init2=true;
		sender.ResetAgent(agent, 8, sender, "", 0f, data);
		rst2=false;
	}
}
