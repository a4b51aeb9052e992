/*
 * A behaviour tree that runs four actions in sequence: Stop (id 22), DieEffect (5), Wait (25,
 * float parameter 0.1) and TeleportToPlayer (24, float parameter 4). Tick stores the agent and
 * data, then Tick0 picks the child at idx0; each child asks the sender tree's TickAgent to run its
 * action id. TickAgent routes an id to a delegate registered by SetInitForward, SetTickForward,
 * SetResetForward or ReflectForwards, or else to the agent's own Tick or Reset. A Success moves to
 * the next child within the same tick, a Failure resets the whole sequence, and a Running result
 * keeps idx0 so the next Tick resumes that child.
 */
using System;
using Behave.Runtime;

#pragma warning disable 69
#pragma warning disable 162
#pragma warning disable 414
#pragma warning disable 1591

///<summary>
///Behaviour Library compiled Behaviour Tree.
///</summary>
public class BTBehaviourLibraryPetsT72 : Tree {

	#region Constructors

	///<summary>
	/// Instantiates a new instance of type BTBehaviourLibraryPets.
	///</summary>
	///<remarks><paramref name="agent"/> will not be reflected for method forwards.</remarks>
	///<param name="agent">The agent implementation to be used for this tree.</param>
	internal BTBehaviourLibraryPetsT72(IAgent agent) : this(agent, true) {

	}

	///<summary>
	/// Instantiates a new instance of type BTBehaviourLibraryPets.
	///</summary>
	///<param name="agent">The agent implementation to be used for this tree.</param>
	///<param name="reflectAgent">Flag to indicate if any reflected method forwards should be defined now.</param>
	internal BTBehaviourLibraryPetsT72(IAgent agent, bool reflectAgent) {
		Core.Init();
		if(resetRequest) {

		}
		Init(agent);

		// With reflectAgent true, as the one-argument constructor passes, forwards are bound from
		// the agent by action name now; with false all forwards stay null and TickAgent falls back
		// to the agent's Tick and Reset until forwards are set.
		if (reflectAgent) {
			ReflectForwards(agent);
		}
		
	}

	#endregion // Constructors

	#region Variables

	private float activeFloatParameter;
	
	private IAgent activeAgent;
	
	private object activeData;
	
	private Tree activeReferenceTree;
	
	private float lastTickTime;
	
	private int lastTicked;
	
	private bool tickActive;
	
	/// <summary>
	/// Set when Reset is called while a tick is running; Tick then performs the reset after its
	/// traversal has finished.
	/// </summary>
	private bool resetRequest;
	
	private bool init;
	
	/// <summary>
	/// For each action, AIF runs only on the action's first tick, ATF replaces the agent's Tick and
	/// ARF replaces the agent's Reset; a null delegate means the call goes to sender.ActiveAgent
	/// instead.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	
	private TickForward AIFDieEffect;
	private TickForward ATFDieEffect;
	private ResetForward ARFDieEffect;
	
	private TickForward AIFTeleportToPlayer;
	private TickForward ATFTeleportToPlayer;
	private ResetForward ARFTeleportToPlayer;
	
	/// <summary>
	/// Index of the running sequence child (0 Stop, 1 DieEffect, 2 Wait, 3 TeleportToPlayer); it is
	/// kept across ticks so that a Running child is resumed rather than restarted.
	/// </summary>
	private int idx0;
	
	/// <summary>
	/// rstN is true once node N has been ticked since its last reset, so that ResetN only does work
	/// for a node that actually ran.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	private bool rst4;

	// Custom variables.
	
	private int activeComponent = -1;
	
	/// <summary>
	/// Id of the action being dispatched by TickAgent or ResetAgent, and -1 when none is being
	/// dispatched.
	/// </summary>
	private int activeID = -1;
	
	private string activeStringParameter = string.Empty;
	
	
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	#endregion // Variables

	#region Constructors

	internal BTBehaviourLibraryPetsT72() {
		Core.Init();
	}

	#endregion // Constructors

	#region Library Actions

	/// <inheritdoc/>
	public override Type LibraryActions {
		get { return typeof (BLBehaviourLibraryPets.ActionType); }
	}

	#endregion // Library Actions

	#region Properties
	
	
	/// <inheritdoc/>
	public override int ActiveContext {
		set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
	}

	/// <inheritdoc/>
	public override float Frequency {
		get { return 3f; }
	}

	/// <inheritdoc/>
	public override string ActiveStringParameter {
		get { return activeStringParameter; }
	}

	
	/// <inheritdoc/>
	public override float ActiveFloatParameter {
		get { return activeFloatParameter; }
	}

	/// <inheritdoc/>
	public override IAgent ActiveAgent {
		get { return activeAgent; }
	}

	/// <inheritdoc/>
	public override object ActiveData {
		get { return activeData; }
	}

	/// <inheritdoc/>
	public override int LastTickedAction {
		set {
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			// Both this setter and the decorator setter write lastTicked, so it holds whichever id
			// was set most recently.
			lastTicked = (int)lastTickedAction;
		}
	}

	/// <inheritdoc/>
	public override int LastTickedDecorator {
		set {
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	/// <inheritdoc/>
	public override string Name {
		get { return "SPIDER/TeleportToPlayer"; }
	}

	/// <inheritdoc/>
	public override string ToString() {
		return this.Name;
	}
	/// <inheritdoc/>
	public override int ActiveComponent {
		get { return activeComponent; }
	}

	/// <inheritdoc/>
	public override Tree ActiveReferenceTree {
		get { return activeReferenceTree; }
	}

	/// <inheritdoc/>
	public override byte[] AssetData {
		get { return null; }
	}

	/// <inheritdoc/>
	public override bool Plugged {
		get { return true; }
		// The assigned value is discarded, so Plugged always reads true.
		set {
		}
	}

	#endregion // Properties

	#region Component Methods

	/// <summary>
	/// Records which node is running and clears activeReferenceTree.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		
		int count = id;
		
		activeReferenceTree = null;
	}

	#endregion // Component Methods

	#region Tick Methods
	
	
	
	

	/// <inheritdoc/>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		// While tickActive is set, a Reset call is deferred through resetRequest instead of
		// resetting the sequence in the middle of traversal.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		
		BehaveResult result = Tick0(sender);

		// The agent and data are cleared after each tick, so ActiveAgent and ActiveData read null
		// outside a tick.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		
		// Runs a reset that was requested during this tick, now that tickActive is false.
		if (resetRequest) {
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <inheritdoc/>
	public override void Reset(IAgent agent, Tree sender, object data) {
		// Reentrant call from inside Tick: only the request is recorded, and Tick performs the
		// reset when it finishes.
		if (tickActive) {
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		
		Reset0(sender);
		
		activeData = null;
		activeAgent = null;
		// After a reset the last-ticked action, decorator and context go back to Unknown.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <inheritdoc/>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		// Every matched branch overwrites this value; an unknown id logs an error and returns
		// Failure.
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		int tgt = id;
		// On an action's first tick (init true) the init forward runs first, and only a Failure
		// from it stops the action; any other result falls through to the tick forward or, when
		// none is set, to the agent's Tick. Later ticks skip the init forward. The other three ids
		// follow the same pattern.
		if (tgt == 22) {
			if (init) {
				// Check for init callback.
				if (AIFStop != null && AIFStop(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
				} else {
					// No init callback or it returned Running.
					if (ATFStop != null) {
						// Use callback to do the actual tick.
						result = ATFStop(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				}
			} else {
				// Not initializing, don't do the init callback.
				// Use callback to do the actual tick.
				if (ATFStop != null) {
					result = ATFStop(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
			}
		}
		else if (tgt == 25) {
			if (init) {
				// Check for init callback.
				if (AIFWait != null && AIFWait(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
				} else {
					// No init callback or it returned Running.
					if (ATFWait != null) {
						// Use callback to do the actual tick.
						result = ATFWait(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				}
			} else {
				// Not initializing, don't do the init callback.
				// Use callback to do the actual tick.
				if (ATFWait != null) {
					result = ATFWait(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
			}
		}
		else if (tgt == 5) {
			if (init) {
				// Check for init callback.
				if (AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
				} else {
					// No init callback or it returned Running.
					if (ATFDieEffect != null) {
						// Use callback to do the actual tick.
						result = ATFDieEffect(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				}
			} else {
				// Not initializing, don't do the init callback.
				// Use callback to do the actual tick.
				if (ATFDieEffect != null) {
					result = ATFDieEffect(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
			}
		}
		else if (tgt == 24) {
			if (init) {
				// Check for init callback.
				if (AIFTeleportToPlayer != null && AIFTeleportToPlayer(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
				} else {
					// No init callback or it returned Running.
					if (ATFTeleportToPlayer != null) {
						// Use callback to do the actual tick.
						result = ATFTeleportToPlayer(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				}
			} else {
				// Not initializing, don't do the init callback.
				// Use callback to do the actual tick.
				if (ATFTeleportToPlayer != null) {
					result = ATFTeleportToPlayer(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
			}
		}
		else {
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
		}
		
		// The dispatch context is cleared after every call, so the id reads -1 and the parameters
		// read empty and 0 between dispatches.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	
	
	
	

	/// <inheritdoc/>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		int tgt = id;
		// A registered reset forward replaces the agent's Reset and returns early; with no
		// forward, or for an unknown id, control falls through to sender.ActiveAgent.Reset.
		if (tgt == 22) {
			if (ARFStop != null) {
				ARFStop(sender);
				activeID = -1;
				return;
			}
		}
		else if (tgt == 25) {
			if (ARFWait != null) {
				ARFWait(sender);
				activeID = -1;
				return;
			}
		}
		else if (tgt == 5) {
			if (ARFDieEffect != null) {
				ARFDieEffect(sender);
				activeID = -1;
				return;
			}
		}
		else if (tgt == 24) {
			if (ARFTeleportToPlayer != null) {
				ARFTeleportToPlayer(sender);
				activeID = -1;
				return;
			}
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	
	
	

	/// <inheritdoc/>
	public override bool SetInitForward(int id, TickForward init) {
		int tgt = id;
		// Returns true only for the four action ids; assigning null clears a forward and restores
		// the fallback to the agent.
		if (tgt == 22) {
			AIFStop = init;
		}
		else if (tgt == 25) {
			AIFWait = init;
		}
		else if (tgt == 5) {
			AIFDieEffect = init;
		}
		else if (tgt == 24) {
			AIFTeleportToPlayer = init;
		}
		else {
			return false;}
		return true;
	}

	/// <inheritdoc/>
	public override bool SetTickForward(int id, TickForward tick) {
		// Same id mapping as SetInitForward, for the delegate that replaces the agent's Tick.
		int tgt = id;
		if (tgt == 22) {
			ATFStop = tick;
		}
		else if (tgt == 25) {
			ATFWait = tick;
		}
		else if (tgt == 5) {
			ATFDieEffect = tick;
		}
		else if (tgt == 24) {
			ATFTeleportToPlayer = tick;
		}
		else {
			return false;}
		return true;
	}

	/// <inheritdoc/>
	public override bool SetResetForward(int id, ResetForward reset) {
		// Same id mapping, for the delegate that replaces the agent's Reset.
		int tgt = id;
		if (tgt == 22) {
			ARFStop = reset;
		}
		else if (tgt == 25) {
			ARFWait = reset;
		}
		else if (tgt == 5) {
			ARFDieEffect = reset;
		}
		else if (tgt == 24) {
			ARFTeleportToPlayer = reset;
		}
		else {
			return false;}
		return true;
	}

	/// <inheritdoc/>
	public override void ReflectForwards(object target) {
		// A null target leaves all forwards unchanged.
		if (target == null) return;
		// Pairs each action id with its ActionType name for the overload taking a target, id and
		// name.
		ReflectForwards( target, 22, "StopAction");
		ReflectForwards( target, 25, "WaitAction");
		ReflectForwards( target, 5, "DieEffectAction");
		ReflectForwards( target, 24, "TeleportToPlayerAction");
	}
	#endregion // Tick Methods

	#region Methods
	
	/// <summary>
	/// Sequence node: children run in order, and the sequence succeeds only after all four have
	/// succeeded.
	/// </summary>
	private BehaveResult Tick0(Tree sender) {
		// Marks the sequence as dirty, so Reset0 does real work later.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult tickResult = BehaveResult.Success;
		switch (idx0) {
			case 0:
				tickResult = Tick1(sender);
				break;
			case 1:
				tickResult = Tick2(sender);
				break;
			case 2:
				tickResult = Tick3(sender);
				break;
			case 3:
				tickResult = Tick4(sender);
				break;
			// An out-of-range idx0 resets the sequence and reports Success.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
		switch (tickResult) {
			case BehaveResult.Success: {
				// Example: Stop succeeds with idx0 at 0, so idx0 becomes 1 and the recursive Tick0
				// call ticks DieEffect in the same tick. If DieEffect returns Running, Running is
				// returned with idx0 still 1, and the next Tick resumes DieEffect without ticking
				// Stop again.
				idx0 = idx0 + 1;
				// After TeleportToPlayer (idx0 3) succeeds, idx0 reaches 4, so the sequence is
				// reset to 0 and reports Success.
				if (idx0 >= 4) {
					Reset0(sender);
					return BehaveResult.Success;
				}
				switch ((idx0 - 1)) {
					case 0:
						return Tick0(sender);
					case 1:
						return Tick0(sender);
					case 2:
						return Tick0(sender);
				}
				return BehaveResult.Running;
			}
			// A failing child resets idx0 and every child that ran, so the next tick starts again
			// at Stop.
			case BehaveResult.Failure: {
				Reset0(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// The rst0 guard makes repeated resets cheap; each ResetN has its own guard, so only children
	/// that were ticked call ResetAgent.
	/// </summary>
	private void Reset0(Tree sender) {
		
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		rst0 = false;
	}

	/// <summary>
	/// True when the next Stop dispatch counts as the action's first tick, which lets TickAgent run
	/// the init forward.
	/// </summary>
	private System.Boolean init1 = true;
	private BehaveResult Tick1(Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		// Stop is dispatched through the sender tree with an empty string and 0 float parameter,
		// so the sender's forwards and agent handle it.
		BehaveResult result = sender.TickAgent(22, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = 22;
		// init1 stays false only while Stop is Running, so a finished or failed Stop is
		// initialised again the next time it runs.
		init1 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) {
			Reset1(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	

	/// <summary>
	/// Clears the init flag and asks the sender to reset the Stop action, using the same parameters
	/// as the tick.
	/// </summary>
	private void Reset1(Tree sender) {
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent(22, sender, string.Empty, 0f);
		rst1 = false;
	}

	private System.Boolean init2 = true;
	private BehaveResult Tick2(Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		// DieEffect is dispatched with an empty string and 0; its handling matches Tick1.
		BehaveResult result = sender.TickAgent(5, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = 5;
		// init2 stays false only while DieEffect is Running.
		init2 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) {
			Reset2(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	

	private void Reset2(Tree sender) {
		if (!rst2) return;
		init2 = true;
		sender.ResetAgent(5, sender, string.Empty, 0f);
		rst2 = false;
	}

	private System.Boolean init3 = true;
	private BehaveResult Tick3(Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		// Wait is dispatched with float parameter 0.1, which this class's TickAgent exposes
		// through ActiveFloatParameter while the dispatch runs.
		BehaveResult result = sender.TickAgent(25, init3, sender, string.Empty, 0.1f);
		sender.LastTickedAction = 25;
		// init3 stays false only while Wait is Running, so each new pass of the sequence starts
		// the wait with init true.
		init3 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) {
			Reset3(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	

	private void Reset3(Tree sender) {
		if (!rst3) return;
		init3 = true;
		// The reset uses the same 0.1 parameter as the tick.
		sender.ResetAgent(25, sender, string.Empty, 0.1f);
		rst3 = false;
	}

	private System.Boolean init4 = true;
	private BehaveResult Tick4(Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		// The last child: TeleportToPlayer is dispatched with float parameter 4, and its Success
		// completes the whole sequence in Tick0.
		BehaveResult result = sender.TickAgent(24, init4, sender, string.Empty, 4f);
		sender.LastTickedAction = 24;
		// init4 stays false only while TeleportToPlayer is Running.
		init4 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) {
			Reset4(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	

	private void Reset4(Tree sender) {
		if (!rst4) return;
		init4 = true;
		// The reset passes the same 4 parameter as the tick, so a reset handler sees the same
		// value.
		sender.ResetAgent(24, sender, string.Empty, 4f);
		rst4 = false;
	}
	#endregion // Methods

	

}

#pragma warning restore 69
#pragma warning restore 162
#pragma warning restore 414
#pragma warning restore 1591
