/*
 * Runs one fixed behaviour tree for an agent. The tree is built as nested methods: Tick0 to Tick14
 * each evaluate one node, and each matching Reset method clears that node and its children. Tick
 * and Reset are the entry points, and a reset that arrives while a tick is in progress waits until
 * the tick ends. Decorator nodes reach game logic through the sender's TickAgent and ResetAgent,
 * which dispatch each id to a forward delegate, to a typed agent method or to the agent's generic
 * Tick and Reset. Reference nodes pass control to five embedded subtree instances.
 */
using UnityEngine;
using System;
using Behave.Runtime;
using Tree = Behave.Runtime.Tree;


/// <summary>
/// The tree shape is a two-child sequence (Tick0). Its first child is a WhileAlive decorator over a
/// sequence, and its second child is a reference node. The inner levels nest in the same way down
/// to the WhileHealth and WhileNotHealth decorators (Tick9 and Tick11). All per-node progress lives
/// in the idx, rst and init fields, so one instance must serve only one running evaluation at a
/// time.
/// </summary>
public class BTBehaviourLibraryT20 : Tree {
	/// <summary>
	/// Field setup comes first because the debugger registration and base.Init below can call back
	/// into this tree, and SetActiveComponent checks m_DidRegisterDebug. When reflectAgent is true,
	/// the agent is scanned for forward methods after base.Init has run.
	/// </summary>
	internal BTBehaviourLibraryT20( IAgent agent, bool reflectAgent ) {
		// -1 means no node is currently being evaluated. SetActiveComponent overwrites it with a
		// node number from 0 to 14.
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		// Context, last action and last decorator start as Unknown, and Reset sets them back to
		// Unknown.
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		// The tree starts plugged. Each node's breakpoint check reads and clears Plugged on the
		// sender tree to decide whether to pause.
		m_Plugged = true;
		// init1, init3, init5, init7, init9 and init11 belong to the six decorator nodes. Starting
		// them true makes the first decorator tick an init tick.
		init1 = true;
		init3 = true;
		init5 = true;
		// Each reference node gets its own subtree instance. ref6 and ref13 share a type but are
		// separate objects, so their progress does not mix.
		ref6 = new BTBehaviourLibraryT24 ( );
		init7 = true;
		init9 = true;
		ref10 = new BTBehaviourLibraryT21 ( );
		init11 = true;
		ref12 = new BTBehaviourLibraryT23 ( );
		ref13 = new BTBehaviourLibraryT24 ( );
		ref14 = new BTBehaviourLibraryT22 ( );
		// Core.Init runs before the debugger sees this tree.
		Core.Init( );
		Behave.Debugger.Debugging.Register( this, agent );
		// Set only after Register returns. Until then, SetActiveComponent skips Debugging.Update.
		m_DidRegisterDebug = true;
		base.Init( agent );
		// The IAgent overload passes true. The BABehaviourLibrary_BehaviourImpl overload passes
		// false, because TickAgent and ResetAgent already call that type's methods directly when
		// no delegate is set.
		if( reflectAgent ) {
			ReflectForwards( agent );
			}
		}
	/// <summary>
	/// Number of the node currently being ticked, as set by SetActiveComponent.
	/// </summary>
	int activeComponent;
	/// <summary>
	/// Action or decorator id being dispatched by TickAgent or ResetAgent, or -1 between calls.
	/// </summary>
	int activeID;
	/// <summary>
	/// Holds the string parameter for the current TickAgent or ResetAgent call. TickAgent always
	/// clears it afterwards, and ResetAgent clears it unless a reset forward delegate handled the
	/// call.
	/// </summary>
	string activeStringParameter;
	BLBehaviourLibrary.ContextType activeContext;
	BLBehaviourLibrary.ActionType lastTickedAction;
	BLBehaviourLibrary.DecoratorType lastTickedDecorator;
	/// <summary>
	/// Backing field for Plugged.
	/// </summary>
	bool m_Plugged;
	bool init1;
	bool init3;
	bool init5;
	/// <summary>
	/// Subtree ticked by node 6 (Tick6). The number in the field name matches the node number used
	/// in SetActiveComponent.
	/// </summary>
	BTBehaviourLibraryT24 ref6;
	bool init7;
	bool init9;
	BTBehaviourLibraryT21 ref10;
	bool init11;
	BTBehaviourLibraryT23 ref12;
	BTBehaviourLibraryT24 ref13;
	BTBehaviourLibraryT22 ref14;
	/// <summary>
	/// Creates the tree for any agent and reflects its forward methods.
	/// </summary>
	internal BTBehaviourLibraryT20( IAgent agent )
		: this( agent, true ) {
		}
	/// <summary>
	/// Creates the tree for a BABehaviourLibrary_BehaviourImpl agent without reflection. The cast
	/// picks the main constructor rather than recursing into this overload.
	/// </summary>
	internal BTBehaviourLibraryT20( BABehaviourLibrary_BehaviourImpl agent )
		: this( (IAgent)agent, false ) {
		}
	/// <summary>
	/// Tells the runtime which enum numbers this tree's actions.
	/// </summary>
	public override Type LibraryActions {
		get {
			return typeof( BLBehaviourLibrary.ActionType );
			}
		}
	/// <summary>
	/// Stores the int from the runtime as a ContextType. No range check is made, so an undefined
	/// value is stored as is.
	/// </summary>
	public override int ActiveContext {
		set {
			activeContext = (BLBehaviourLibrary.ContextType)value;
			}
		}
	/// <summary>
	/// Constant tick frequency reported to the runtime.
	/// </summary>
	public override float Frequency {
		get {
			return 5f;
			}
		}
	/// <summary>
	/// Only meaningful while TickAgent or ResetAgent is dispatching. It is string.Empty between
	/// calls.
	/// </summary>
	public override string ActiveStringParameter {
		get {
			return activeStringParameter;
			}
		}
	/// <summary>
	/// Set from TickAgent and ResetAgent. TickAgent always puts it back to 0 afterwards, and
	/// ResetAgent does so unless a reset forward delegate returned early.
	/// </summary>
	float activeFloatParameter;
	public override float ActiveFloatParameter {
		get {
			return activeFloatParameter;
			}
		}
	/// <summary>
	/// Non-null only inside Tick and Reset. Both set it before evaluating the tree and clear it
	/// afterwards.
	/// </summary>
	IAgent activeAgent;
	public override IAgent ActiveAgent {
		get {
			return activeAgent;
			}
		}
	/// <summary>
	/// Like activeAgent, this holds the data object only during a Tick or Reset call.
	/// </summary>
	object activeData;
	public override object ActiveData {
		get {
			return activeData;
			}
		}
	/// <summary>
	/// Shared by both setters below, so it holds whichever of an action or a decorator was reported
	/// last, as a plain int.
	/// </summary>
	int lastTicked;
	public override int LastTickedAction {
		set {
			lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			lastTicked = (int)lastTickedAction;
			}
		}
	/// <summary>
	/// Each decorator node sets this on its sender right after ticking the decorator.
	/// </summary>
	public override int LastTickedDecorator {
		set {
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
			}
		}
	/// <summary>
	/// Name shown by the runtime and debugger. ToString returns the same value.
	/// </summary>
	public override string Name {
		get {
			return "MOB/InsectBehaviour";
			}
		}
	public override string ToString( ) {
		return Name;
		}
	/// <summary>
	/// Lets the debugger see which node is being evaluated.
	/// </summary>
	public override int ActiveComponent {
		get {
			return activeComponent;
			}
		}
	/// <summary>
	/// Subtree tied to the active node, or null when that node is not a reference node.
	/// </summary>
	Tree activeReferenceTree;
	public override Tree ActiveReferenceTree {
		get {
			return activeReferenceTree;
			}
		}
	/// <summary>
	/// Unregisters from the debugger when the object is finalized, pairing with Register in the
	/// constructor.
	/// </summary>
	~BTBehaviourLibraryT20( ) {
		Behave.Debugger.Debugging.Unregister( this );
		}
	/// <summary>
	/// Asset bytes are looked up in BLBehaviourLibrary by passing 20 together with this tree.
	/// </summary>
	public override byte[] AssetData {
		get {
			return BLBehaviourLibrary.TreeAssetData( 20, this );
			}
		}
	/// <summary>
	/// Nodes read and clear this on their sender when a breakpoint fires. Setting it back to true
	/// lets the next break pause evaluation again.
	/// </summary>
	public override bool Plugged {
		get {
			return m_Plugged;
			}
		set {
			m_Plugged=value;
			}
		}
	/// <summary>
	/// Guards Debugging.Update in SetActiveComponent until the constructor has registered this
	/// tree.
	/// </summary>
	bool m_DidRegisterDebug;
	/// <summary>
	/// Called at the start of every node tick to record the node number and the matching reference
	/// tree. For example, id 10 selects ref10, while a composite such as 8 gives null.
	/// </summary>
	void SetActiveComponent( int id ) {
		activeComponent = id;
		int ord;
		// Only nodes 6, 10, 12, 13 and 14 are reference nodes. Every other number clears
		// activeReferenceTree.
		switch( ( ord = id ) ) {
			case 6:
				activeReferenceTree = ref6;
				break;
			case 10:
				activeReferenceTree = ref10;
				break;
			case 12:
				activeReferenceTree = ref12;
				break;
			case 13:
				activeReferenceTree = ref13;
				break;
			case 14:
				activeReferenceTree = ref14;
				break;
			default:
				activeReferenceTree = null;
				break;
			}
		// A selected subtree is registered with the debugger whenever its ID reads 0 at this
		// point.
		if( activeReferenceTree != null && activeReferenceTree.ID == 0 ) {
			Behave.Debugger.Debugging.RegisterReferenceTree( activeReferenceTree );
			}
		// The debugger is refreshed on every node change once registration has happened.
		if( m_DidRegisterDebug ) {
			Behave.Debugger.Debugging.Update( this );
			}
		}
	/// <summary>
	/// Runtime time captured at the start of each Tick.
	/// </summary>
	float lastTickTime;
	/// <summary>
	/// True only while Tick0 is running. Reset checks it to avoid tearing down node state in the
	/// middle of a tick.
	/// </summary>
	bool tickActive;
	/// <summary>
	/// Set by a Reset that arrived during a tick. Tick then performs that reset once evaluation has
	/// finished.
	/// </summary>
	bool resetRequest;
	/// <summary>
	/// Entry point for one evaluation step. It exposes the agent and data, runs the root node and
	/// clears them again, so ActiveAgent and ActiveData are null outside this call. The result of
	/// Tick0 is returned unchanged, even when a deferred reset runs afterwards.
	/// </summary>
	public override BehaveResult Tick( IAgent agent, Tree sender, object data ) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// Recorded before the root node runs, so every node in this step sees the same time value.
		lastTickTime = global::Behave.Runtime.Resources.Time;
		// The caller's sender is passed down, and all node methods read agent and data through
		// sender rather than through this tree.
		var retVal = Tick0( sender );
		activeData = null;
		activeAgent = null;
		// Cleared before the deferred reset check below. Otherwise Reset would only set the
		// request flag again.
		tickActive = false;
		if( resetRequest ) {
			// Runs the reset that was asked for during Tick0, with the same agent, sender and data
			// as this tick.
			Reset( agent, sender, data );
			}
		return retVal;
		}
	/// <summary>
	/// Resets every node under the root and clears the last action, last decorator and context.
	/// During a tick it only records the request and returns, and Tick performs it afterwards.
	/// </summary>
	public override void Reset( IAgent agent, Tree sender, object data ) {
		if( tickActive ) {
			resetRequest = true;
			return;
			}
		// Cleared first, so a reset that Tick performs does not run again on the next tick.
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 only acts if the root was ticked since its last reset. Otherwise nothing below it
		// changes.
		Reset0( sender );
		activeData = null;
		activeAgent = null;
		// Cleared after the node reset, so values reported by the ResetAgent calls inside Reset0
		// do not survive.
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		}
	/// <summary>
	/// Per-id forward delegates. The AIF and DIF fields run on init ticks, the ATF and DTF fields
	/// on every tick, and the ARF and DRF fields on reset. A null field makes TickAgent or
	/// ResetAgent fall back to the agent.
	/// </summary>
	TickForward AIFStop, ATFStop;
	ResetForward ARFStop;
	TickForward AIFWait, ATFWait;
	ResetForward ARFWait;
	TickForward AIFStartAnimation, ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFWalkRandomDir, ATFWalkRandomDir;
	ResetForward ARFWalkRandomDir;
	TickForward AIFSeekTarget, ATFSeekTarget;
	ResetForward ARFSeekTarget;
	TickForward AIFAttack, ATFAttack;
	ResetForward ARFAttack;
	TickForward AIFEvadeTarget, ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
	TickForward AIFDieEffect, ATFDieEffect;
	ResetForward ARFDieEffect;
	TickForward AIFNotifyDeath, ATFNotifyDeath;
	ResetForward ARFNotifyDeath;
	TickForward AIFAdjustExperience, ATFAdjustExperience;
	ResetForward ARFAdjustExperience;
	TickForward AIFDestroy, ATFDestroy;
	ResetForward ARFDestroy;
	TickForward DIFDuration, DTFDuration;
	ResetForward DRFDuration;
	TickForward DIFWhileAlive, DTFWhileAlive;
	ResetForward DRFWhileAlive;
	TickForward DIFWhileTargetNotInRange, DTFWhileTargetNotInRange;
	ResetForward DRFWhileTargetNotInRange;
	TickForward DIFWhileTargetInRange, DTFWhileTargetInRange;
	ResetForward DRFWhileTargetInRange;
	TickForward DIFWhileHealth, DTFWhileHealth;
	ResetForward DRFWhileHealth;
	TickForward DIFWhileNotHealth, DTFWhileNotHealth;
	ResetForward DRFWhileNotHealth;
	TickForward DIFWhileNotCreative, DTFWhileNotCreative;
	ResetForward DRFWhileNotCreative;
	/// <summary>
	/// Holds the init flag passed to the latest TickAgent call.
	/// </summary>
	bool init;
	/// <summary>
	/// Dispatches one action or decorator id for the sender's active agent. It publishes the id and
	/// parameters through the active fields during the call and clears them afterwards. For
	/// actions, a debugger override may replace the result.
	/// </summary>
	public override BehaveResult TickAgent( int id, bool init, Tree sender, string stringParameter, float floatParameter ) {
		// Stays Success only if a case leaves it untouched. Every handled case and the default
		// branch assign it.
		var retVal = BehaveResult.Success;
		BehaveResult overrideRetVal;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		int ord;
		switch( ( ord = id ) ) {
			// Every case follows one pattern. On an init tick, the init delegate runs if set;
			// otherwise the typed agent's Init method runs if the agent is a
			// BABehaviourLibrary_BehaviourImpl. The tick step then prefers the tick delegate, then
			// the typed Tick method, then the generic IAgent.Tick. An agent of another type with
			// no delegate gets no init call.
			case (int)BLBehaviourLibrary.ActionType.Stop:
				if( init ) {
					if( AIFStop != null ) {
						// Only Failure from the init step ends the case. Success or Running falls
						// through to the tick step in the same call.
						if( AIFStop( ((Tree)sender) ) == BehaveResult.Failure ) {
							retVal = BehaveResult.Failure;
							// This break leaves the switch, so the tick step is skipped and the
							// debugger override check below still runs.
							break;
							}
						}
					else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction( ((Tree)sender) ) == BehaveResult.Failure ) {
						// The typed Init method failed, so the node fails without ever being
						// ticked.
						retVal = BehaveResult.Failure;
						break;
						}
					}
				// The tick step runs on init and non-init ticks alike, so the first call does both
				// init and tick.
				if( ATFStop != null )
					retVal = ATFStop( ((Tree)sender) );
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
					retVal = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction( ((Tree)sender) );
				else
					retVal = sender.ActiveAgent.Tick( ((Tree)sender) );
				break;
			// Same pattern as Stop, using the Wait delegates and agent methods.
			case (int)BLBehaviourLibrary.ActionType.Wait:
				if( init ) {
					if( AIFWait != null ) {
						if( AIFWait( ((Tree)sender) ) == BehaveResult.Failure ) {
							retVal = BehaveResult.Failure;
							break;
							}
						}
					else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction( ((Tree)sender) ) == BehaveResult.Failure ) {
						retVal = BehaveResult.Failure;
						break;
						}
					}
				if( ATFWait != null )
					retVal = ATFWait( ((Tree)sender) );
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
					retVal = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction( ((Tree)sender) );
				else
					retVal = sender.ActiveAgent.Tick( ((Tree)sender) );
				break;
			// Same pattern for StartAnimation.
			case (int)BLBehaviourLibrary.ActionType.StartAnimation:
				if( init ) {
					if( AIFStartAnimation != null ) {
						if( AIFStartAnimation( ((Tree)sender) ) == BehaveResult.Failure ) {
							retVal = BehaveResult.Failure;
							break;
							}
						}
					else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction( ((Tree)sender) ) == BehaveResult.Failure ) {
						retVal = BehaveResult.Failure;
						break;
						}
					}
				if( ATFStartAnimation != null )
					retVal = ATFStartAnimation( ((Tree)sender) );
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
					retVal = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction( ((Tree)sender) );
				else
					retVal = sender.ActiveAgent.Tick( ((Tree)sender) );
				break;
			// Same pattern for WalkRandomDir.
			case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
				if( init ) {
					if( AIFWalkRandomDir != null ) {
						if( AIFWalkRandomDir( ((Tree)sender) ) == BehaveResult.Failure ) {
							retVal = BehaveResult.Failure;
							break;
							}
						}
					else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction( ((Tree)sender) ) == BehaveResult.Failure ) {
						retVal = BehaveResult.Failure;
						break;
						}
					}
				if( ATFWalkRandomDir != null )
					retVal = ATFWalkRandomDir( ((Tree)sender) );
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
					retVal = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction( ((Tree)sender) );
				else
					retVal = sender.ActiveAgent.Tick( ((Tree)sender) );
				break;
			// Same pattern for SeekTarget.
			case (int)BLBehaviourLibrary.ActionType.SeekTarget:
				if( init ) {
					if( AIFSeekTarget != null ) {
						if( AIFSeekTarget( ((Tree)sender) ) == BehaveResult.Failure ) {
							retVal = BehaveResult.Failure;
							break;
							}
						}
					else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSeekTargetAction( ((Tree)sender) ) == BehaveResult.Failure ) {
						retVal = BehaveResult.Failure;
						break;
						}
					}
				if( ATFSeekTarget != null )
					retVal = ATFSeekTarget( ((Tree)sender) );
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
					retVal = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSeekTargetAction( ((Tree)sender) );
				else
					retVal = sender.ActiveAgent.Tick( ((Tree)sender) );
				break;
			// Decorators follow the same pattern with the DIF and DTF delegates and the typed
			// Decorator methods. Their results are never overridden by the debugger below.
			case (int)BLBehaviourLibrary.DecoratorType.Duration:
				if( init ) {
					if( DIFDuration != null ) {
						if( DIFDuration( ((Tree)sender) ) == BehaveResult.Failure ) {
							retVal = BehaveResult.Failure;
							break;
							}
						}
					else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator( ((Tree)sender) ) == BehaveResult.Failure ) {
						retVal = BehaveResult.Failure;
						break;
						}
					}
				if( DTFDuration != null )
					retVal = DTFDuration( ((Tree)sender) );
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
					retVal = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator( ((Tree)sender) );
				else
					retVal = sender.ActiveAgent.Tick( ((Tree)sender) );
				break;
			// WhileAlive is the decorator ticked by node 1.
			case (int)BLBehaviourLibrary.DecoratorType.WhileAlive:
				if( init ) {
					if( DIFWhileAlive != null ) {
						if( DIFWhileAlive( ((Tree)sender) ) == BehaveResult.Failure ) {
							retVal = BehaveResult.Failure;
							break;
							}
						}
					else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileAliveDecorator( ((Tree)sender) ) == BehaveResult.Failure ) {
						retVal = BehaveResult.Failure;
						break;
						}
					}
				if( DTFWhileAlive != null )
					retVal = DTFWhileAlive( ((Tree)sender) );
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
					retVal = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileAliveDecorator( ((Tree)sender) );
				else
					retVal = sender.ActiveAgent.Tick( ((Tree)sender) );
				break;
			// WhileTargetInRange is ticked by node 7 with float parameter 10f.
			case (int)BLBehaviourLibrary.DecoratorType.WhileTargetInRange:
				if( init ) {
					if( DIFWhileTargetInRange != null ) {
						if( DIFWhileTargetInRange( ((Tree)sender) ) == BehaveResult.Failure ) {
							retVal = BehaveResult.Failure;
							break;
							}
						}
					else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetInRangeDecorator( ((Tree)sender) ) == BehaveResult.Failure ) {
						retVal = BehaveResult.Failure;
						break;
						}
					}
				if( DTFWhileTargetInRange != null )
					retVal = DTFWhileTargetInRange( ((Tree)sender) );
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
					retVal = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetInRangeDecorator( ((Tree)sender) );
				else
					retVal = sender.ActiveAgent.Tick( ((Tree)sender) );
				break;
			// WhileHealth is ticked by node 9 with float parameter 0.33f.
			case (int)BLBehaviourLibrary.DecoratorType.WhileHealth:
				if( init ) {
					if( DIFWhileHealth != null ) {
						if( DIFWhileHealth( ((Tree)sender) ) == BehaveResult.Failure ) {
							retVal = BehaveResult.Failure;
							break;
							}
						}
					else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileHealthDecorator( ((Tree)sender) ) == BehaveResult.Failure ) {
						retVal = BehaveResult.Failure;
						break;
						}
					}
				if( DTFWhileHealth != null )
					retVal = DTFWhileHealth( ((Tree)sender) );
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
					retVal = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileHealthDecorator( ((Tree)sender) );
				else
					retVal = sender.ActiveAgent.Tick( ((Tree)sender) );
				break;
			// WhileNotHealth is ticked by node 11 with float parameter 0.33f.
			case (int)BLBehaviourLibrary.DecoratorType.WhileNotHealth:
				if( init ) {
					if( DIFWhileNotHealth != null ) {
						if( DIFWhileNotHealth( ((Tree)sender) ) == BehaveResult.Failure ) {
							retVal = BehaveResult.Failure;
							break;
							}
						}
					else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotHealthDecorator( ((Tree)sender) ) == BehaveResult.Failure ) {
						retVal = BehaveResult.Failure;
						break;
						}
					}
				if( DTFWhileNotHealth != null )
					retVal = DTFWhileNotHealth( ((Tree)sender) );
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
					retVal = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotHealthDecorator( ((Tree)sender) );
				else
					retVal = sender.ActiveAgent.Tick( ((Tree)sender) );
				break;
			// WhileNotCreative is ticked by node 3.
			case (int)BLBehaviourLibrary.DecoratorType.WhileNotCreative:
				if( init ) {
					if( DIFWhileNotCreative != null ) {
						if( DIFWhileNotCreative( ((Tree)sender) ) == BehaveResult.Failure ) {
							retVal = BehaveResult.Failure;
							break;
							}
						}
					else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotCreativeDecorator( ((Tree)sender) ) == BehaveResult.Failure ) {
						retVal = BehaveResult.Failure;
						break;
						}
					}
				if( DTFWhileNotCreative != null )
					retVal = DTFWhileNotCreative( ((Tree)sender) );
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
					retVal = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotCreativeDecorator( ((Tree)sender) );
				else
					retVal = sender.ActiveAgent.Tick( ((Tree)sender) );
				break;
			// Same pattern for Attack. The order of cases does not matter because each id appears
			// once.
			case (int)BLBehaviourLibrary.ActionType.Attack:
			if( init ) {
				if( AIFAttack != null ) {
					if( AIFAttack( ((Tree)sender) ) == BehaveResult.Failure ) {
						retVal = BehaveResult.Failure;
						break;
						}
					}
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackAction( ((Tree)sender) ) == BehaveResult.Failure ) {
					retVal = BehaveResult.Failure;
					break;
					}
				}
			if( ATFAttack != null )
				retVal = ATFAttack( ((Tree)sender) );
			else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				retVal = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackAction( ((Tree)sender) );
			else
				retVal = sender.ActiveAgent.Tick( ((Tree)sender) );
			break;
		// Same pattern for EvadeTarget.
		case (int)BLBehaviourLibrary.ActionType.EvadeTarget:
			if( init ) {
				if( AIFEvadeTarget != null ) {
					if( AIFEvadeTarget( ((Tree)sender) ) == BehaveResult.Failure ) {
						retVal = BehaveResult.Failure;
						break;
						}
					}
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitEvadeTargetAction( ((Tree)sender) ) == BehaveResult.Failure ) {
					retVal = BehaveResult.Failure;
					break;
					}
				}
			if( ATFEvadeTarget != null )
				retVal = ATFEvadeTarget( ((Tree)sender) );
			else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				retVal = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickEvadeTargetAction( ((Tree)sender) );
			else
				retVal = sender.ActiveAgent.Tick( ((Tree)sender) );
			break;
		// Same pattern for DieEffect.
		case (int)BLBehaviourLibrary.ActionType.DieEffect:
			if( init ) {
				if( AIFDieEffect != null ) {
					if( AIFDieEffect( ((Tree)sender) ) == BehaveResult.Failure ) {
						retVal = BehaveResult.Failure;
						break;
						}
					}
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDieEffectAction( ((Tree)sender) ) == BehaveResult.Failure ) {
					retVal = BehaveResult.Failure;
					break;
					}
				}
			if( ATFDieEffect != null )
				retVal = ATFDieEffect( ((Tree)sender) );
			else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				retVal = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDieEffectAction( ((Tree)sender) );
			else
				retVal = sender.ActiveAgent.Tick( ((Tree)sender) );
			break;
		// Same pattern for NotifyDeath.
		case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
			if( init ) {
				if( AIFNotifyDeath != null ) {
					if( AIFNotifyDeath( ((Tree)sender) ) == BehaveResult.Failure ) {
						retVal = BehaveResult.Failure;
						break;
						}
					}
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitNotifyDeathAction( ((Tree)sender) ) == BehaveResult.Failure ) {
					retVal = BehaveResult.Failure;
					break;
					}
				}
			if( ATFNotifyDeath != null )
				retVal = ATFNotifyDeath( ((Tree)sender) );
			else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				retVal = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickNotifyDeathAction( ((Tree)sender) );
			else
				retVal = sender.ActiveAgent.Tick( ((Tree)sender) );
			break;
		// Same pattern for AdjustExperience.
		case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
			if( init ) {
				if( AIFAdjustExperience != null ) {
					if( AIFAdjustExperience( ((Tree)sender) ) == BehaveResult.Failure ) {
						retVal = BehaveResult.Failure;
						break;
						}
					}
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAdjustExperienceAction( ((Tree)sender) ) == BehaveResult.Failure ) {
					retVal = BehaveResult.Failure;
					break;
					}
				}
			if( ATFAdjustExperience != null )
				retVal = ATFAdjustExperience( ((Tree)sender) );
			else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				retVal = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAdjustExperienceAction( ((Tree)sender) );
			else
				retVal = sender.ActiveAgent.Tick( ((Tree)sender) );
			break;
		// Same pattern for Destroy.
		case (int)BLBehaviourLibrary.ActionType.Destroy:
			if( init ) {
				if( AIFDestroy != null ) {
					if( AIFDestroy( ((Tree)sender) ) == BehaveResult.Failure ) {
						retVal = BehaveResult.Failure;
						break;
						}
					}
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDestroyAction( ((Tree)sender) ) == BehaveResult.Failure ) {
					retVal = BehaveResult.Failure;
					break;
					}
				}
			if( ATFDestroy != null )
				retVal = ATFDestroy( ((Tree)sender) );
			else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				retVal = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDestroyAction( ((Tree)sender) );
			else
				retVal = sender.ActiveAgent.Tick( ((Tree)sender) );
			break;
		// WhileTargetNotInRange is ticked by node 5 with float parameter 10f.
		case (int)BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange:
			if( init ) {
				if( DIFWhileTargetNotInRange != null ) {
					if( DIFWhileTargetNotInRange( ((Tree)sender) ) == BehaveResult.Failure ) {
						retVal = BehaveResult.Failure;
						break;
						}
					}
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetNotInRangeDecorator( ((Tree)sender) ) == BehaveResult.Failure ) {
					retVal = BehaveResult.Failure;
					break;
					}
				}
			if( DTFWhileTargetNotInRange != null )
				retVal = DTFWhileTargetNotInRange( ((Tree)sender) );
			else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				retVal = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetNotInRangeDecorator( ((Tree)sender) );
			else
				retVal = sender.ActiveAgent.Tick( ((Tree)sender) );
			break;
		// Any id not handled above, including the Unknown values, is logged and fails the node
		// instead of throwing.
		default:
			Behave.Runtime.Resources.LogError( "Tree evaluation error: Invalid ID: " + id );
			retVal = BehaveResult.Failure;
			break;
			}
		// Cleared on every path out of the switch, so the parameters are visible only while a
		// delegate or agent method runs.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		// Decorator ids return here, so only action results can be replaced by the debugger.
		if( !BLBehaviourLibrary.IsAction( id ) )
			return retVal;
		// The enum name is the key the debugger uses for overrides. For example, id Attack looks
		// up "Attack".
		string name = ((BLBehaviourLibrary.ActionType)id).ToString ( );
		// When an override exists, its result replaces whatever the agent returned, including a
		// Failure from the init step.
		if( Behave.Debugger.Debugging.HasOverride( sender, name ) ) {
			overrideRetVal = Behave.Debugger.Debugging.GetOverride ( sender, name );
			retVal = overrideRetVal;
			}
		return retVal;
	}
	/// <summary>
	/// Resets one action or decorator for the sender's active agent. A reset forward delegate, if
	/// set, handles the id alone and returns early. Otherwise the typed Reset method runs for a
	/// BABehaviourLibrary_BehaviourImpl agent, and then the generic IAgent.Reset runs in every
	/// case.
	/// </summary>
	public override void ResetAgent( int id, Tree sender, string stringParameter, float floatParameter ) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		int ord;
		switch( ( ord = id ) ) {
			// Every case below uses the same shape, with the ARF or DRF delegate for its id.
			case (int)BLBehaviourLibrary.ActionType.Stop:
				// With a delegate set, only activeID is cleared before returning, and the generic
				// agent Reset after the switch is skipped.
				if( ARFStop != null ) {
					ARFStop( ((Tree)sender) );
					activeID = -1;
					return;
					}
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction( ((Tree)sender) );
					}
				// Breaking out, rather than returning, leads to the generic agent Reset as well.
				break;
			case (int)BLBehaviourLibrary.ActionType.Wait:
				if( ARFWait != null ) {
					ARFWait( ((Tree)sender) );
					activeID = -1;
					return;
					}
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction( ((Tree)sender) );
					}
				break;
			case (int)BLBehaviourLibrary.ActionType.StartAnimation:
				if( ARFStartAnimation != null ) {
					ARFStartAnimation( ((Tree)sender) );
					activeID = -1;
					return;
					}
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction( ((Tree)sender) );
					}
				break;
			case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
				if( ARFWalkRandomDir != null ) {
					ARFWalkRandomDir( ((Tree)sender) );
					activeID = -1;
					return;
					}
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction( ((Tree)sender) );
					}
				break;
			case (int)BLBehaviourLibrary.ActionType.SeekTarget:
				if( ARFSeekTarget != null ) {
					ARFSeekTarget( ((Tree)sender) );
					activeID = -1;
					return;
					}
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSeekTargetAction( ((Tree)sender) );
					}
				break;
			case (int)BLBehaviourLibrary.ActionType.Attack:
				if( ARFAttack != null ) {
					ARFAttack( ((Tree)sender) );
					activeID = -1;
					return;
					}
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackAction( ((Tree)sender) );
					}
				break;
			case (int)BLBehaviourLibrary.ActionType.EvadeTarget:
				if( ARFEvadeTarget != null ) {
					ARFEvadeTarget( ((Tree)sender) );
					activeID = -1;
					return;
					}
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetEvadeTargetAction( ((Tree)sender) );
					}
				break;
			case (int)BLBehaviourLibrary.ActionType.DieEffect:
				if( ARFDieEffect != null ) {
					ARFDieEffect( ((Tree)sender) );
					activeID = -1;
					return;
					}
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDieEffectAction( ((Tree)sender) );
					}
				break;
			case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
				if( ARFNotifyDeath != null ) {
					ARFNotifyDeath( ((Tree)sender) );
					activeID = -1;
					return;
					}
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetNotifyDeathAction( ((Tree)sender) );
					}
				break;
			case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
				if( ARFAdjustExperience != null ) {
					ARFAdjustExperience( ((Tree)sender) );
					activeID = -1;
					return;
					}
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAdjustExperienceAction( ((Tree)sender) );
					}
				break;
			case (int)BLBehaviourLibrary.ActionType.Destroy:
				if( ARFDestroy != null ) {
					ARFDestroy( ((Tree)sender) );
					activeID = -1;
					return;
					}
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDestroyAction( ((Tree)sender) );
					}
				break;
			// Decorator resets use the DRF delegates and the typed Decorator reset methods.
			case (int)BLBehaviourLibrary.DecoratorType.Duration:
				if( DRFDuration != null ) {
					DRFDuration( ((Tree)sender) );
					activeID = -1;
					return;
					}
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator( ((Tree)sender) );
					}
				break;
			case (int)BLBehaviourLibrary.DecoratorType.WhileAlive:
				if( DRFWhileAlive != null ) {
					DRFWhileAlive( ((Tree)sender) );
					activeID = -1;
					return;
					}
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileAliveDecorator( ((Tree)sender) );
					}
				break;
			case (int)BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange:
				if( DRFWhileTargetNotInRange != null ) {
					DRFWhileTargetNotInRange( ((Tree)sender) );
					activeID = -1;
					return;
					}
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetNotInRangeDecorator( ((Tree)sender) );
					}
				break;
			case (int)BLBehaviourLibrary.DecoratorType.WhileTargetInRange:
				if( DRFWhileTargetInRange != null ) {
					DRFWhileTargetInRange( ((Tree)sender) );
					activeID = -1;
					return;
					}
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetInRangeDecorator( ((Tree)sender) );
					}
				break;
			case (int)BLBehaviourLibrary.DecoratorType.WhileHealth:
				if( DRFWhileHealth != null ) {
					DRFWhileHealth( ((Tree)sender) );
					activeID = -1;
					return;
					}
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileHealthDecorator( ((Tree)sender) );
					}
				break;
			case (int)BLBehaviourLibrary.DecoratorType.WhileNotHealth:
				if( DRFWhileNotHealth != null ) {
					DRFWhileNotHealth( ((Tree)sender) );
					activeID = -1;
					return;
					}
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotHealthDecorator( ((Tree)sender) );
					}
				break;
			// WhileNotCreative reset, reached from Reset3.
			case (int)BLBehaviourLibrary.DecoratorType.WhileNotCreative:
				if( DRFWhileNotCreative != null ) {
					DRFWhileNotCreative( ((Tree)sender) );
					activeID = -1;
					return;
					}
				else if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl ) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotCreativeDecorator( ((Tree)sender) );
					}
				break;
			}
		// Reached by every id without a reset delegate, including unknown ids, which get only this
		// call. A BABehaviourLibrary_BehaviourImpl agent therefore receives both its typed reset
		// and this one.
		sender.ActiveAgent.Reset( ((Tree)sender) );
		// Parameters are cleared only on this path. The delegate paths above clear activeID alone.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		}
	/// <summary>
	/// Stores or replaces the init delegate for one id and returns whether the id is handled.
	/// Passing null clears it, so TickAgent falls back to the agent's Init method again.
	/// </summary>
	public override bool SetInitForward( int id, TickForward init ) {
		int ord;
		switch( ( ord = id ) ) {
			case (int)BLBehaviourLibrary.ActionType.Stop:
				AIFStop = init;
				break;
			case (int)BLBehaviourLibrary.ActionType.Wait:
				AIFWait = init;
				break;
			case (int)BLBehaviourLibrary.ActionType.StartAnimation:
				AIFStartAnimation = init;
				break;
			case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
				AIFWalkRandomDir = init;
				break;
			case (int)BLBehaviourLibrary.ActionType.SeekTarget:
				AIFSeekTarget = init;
				break;
			case (int)BLBehaviourLibrary.ActionType.Attack:
				AIFAttack = init;
				break;
			case (int)BLBehaviourLibrary.ActionType.EvadeTarget:
				AIFEvadeTarget = init;
				break;
			case (int)BLBehaviourLibrary.ActionType.DieEffect:
				AIFDieEffect = init;
				break;
			case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
				AIFNotifyDeath = init;
				break;
			case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
				AIFAdjustExperience = init;
				break;
			case (int)BLBehaviourLibrary.ActionType.Destroy:
				AIFDestroy = init;
				break;
			case (int)BLBehaviourLibrary.DecoratorType.Duration:
				DIFDuration = init;
				break;
			case (int)BLBehaviourLibrary.DecoratorType.WhileAlive:
				DIFWhileAlive = init;
				break;
			case (int)BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange:
				DIFWhileTargetNotInRange = init;
				break;
			case (int)BLBehaviourLibrary.DecoratorType.WhileTargetInRange:
				DIFWhileTargetInRange = init;
				break;
			case (int)BLBehaviourLibrary.DecoratorType.WhileHealth:
				DIFWhileHealth = init;
				break;
			case (int)BLBehaviourLibrary.DecoratorType.WhileNotHealth:
				DIFWhileNotHealth = init;
				break;
			case (int)BLBehaviourLibrary.DecoratorType.WhileNotCreative:
				DIFWhileNotCreative = init;
				break;
			// Unknown ids leave every delegate unchanged and report false.
			default:
				return false;
			}
		return true;
		}
	/// <summary>
	/// Same contract as SetInitForward, for the delegates TickAgent calls on every tick.
	/// </summary>
	public override bool SetTickForward( int id, TickForward tick ) {
		int ord;
		switch( ( ord = id ) ) {
			case (int)BLBehaviourLibrary.ActionType.Stop:
				ATFStop = tick;
				break;
			case (int)BLBehaviourLibrary.ActionType.Wait:
				ATFWait = tick;
				break;
			case (int)BLBehaviourLibrary.ActionType.StartAnimation:
				ATFStartAnimation = tick;
				break;
			case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
				ATFWalkRandomDir = tick;
				break;
			case (int)BLBehaviourLibrary.ActionType.SeekTarget:
				ATFSeekTarget = tick;
				break;
			case (int)BLBehaviourLibrary.ActionType.Attack:
				ATFAttack = tick;
				break;
			case (int)BLBehaviourLibrary.ActionType.EvadeTarget:
				ATFEvadeTarget = tick;
				break;
			case (int)BLBehaviourLibrary.ActionType.DieEffect:
				ATFDieEffect = tick;
				break;
			case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
				ATFNotifyDeath = tick;
				break;
			case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
				ATFAdjustExperience = tick;
				break;
			case (int)BLBehaviourLibrary.ActionType.Destroy:
				ATFDestroy = tick;
				break;
			case (int)BLBehaviourLibrary.DecoratorType.Duration:
				DTFDuration = tick;
				break;
			case (int)BLBehaviourLibrary.DecoratorType.WhileAlive:
				DTFWhileAlive = tick;
				break;
			case (int)BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange:
				DTFWhileTargetNotInRange = tick;
				break;
			case (int)BLBehaviourLibrary.DecoratorType.WhileTargetInRange:
				DTFWhileTargetInRange = tick;
				break;
			case (int)BLBehaviourLibrary.DecoratorType.WhileHealth:
				DTFWhileHealth = tick;
				break;
			case (int)BLBehaviourLibrary.DecoratorType.WhileNotHealth:
				DTFWhileNotHealth = tick;
				break;
			case (int)BLBehaviourLibrary.DecoratorType.WhileNotCreative:
				DTFWhileNotCreative = tick;
				break;
			default:
				return false;
			}
		return true;
		}
	/// <summary>
	/// Same contract, for the delegates ResetAgent prefers over the agent's reset methods.
	/// </summary>
	public override bool SetResetForward( int id, ResetForward reset ) {
		int ord;
		switch( ( ord = id ) ) {
			case (int)BLBehaviourLibrary.ActionType.Stop:
				ARFStop = reset;
				break;
			case (int)BLBehaviourLibrary.ActionType.Wait:
				ARFWait = reset;
				break;
			case (int)BLBehaviourLibrary.ActionType.StartAnimation:
				ARFStartAnimation = reset;
				break;
			case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
				ARFWalkRandomDir = reset;
				break;
			case (int)BLBehaviourLibrary.ActionType.SeekTarget:
				ARFSeekTarget = reset;
				break;
			case (int)BLBehaviourLibrary.ActionType.Attack:
				ARFAttack = reset;
				break;
			case (int)BLBehaviourLibrary.ActionType.EvadeTarget:
				ARFEvadeTarget = reset;
				break;
			case (int)BLBehaviourLibrary.ActionType.DieEffect:
				ARFDieEffect = reset;
				break;
			case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
				ARFNotifyDeath = reset;
				break;
			case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
				ARFAdjustExperience = reset;
				break;
			case (int)BLBehaviourLibrary.ActionType.Destroy:
				ARFDestroy = reset;
				break;
			case (int)BLBehaviourLibrary.DecoratorType.Duration:
				DRFDuration = reset;
				break;
			case (int)BLBehaviourLibrary.DecoratorType.WhileAlive:
				DRFWhileAlive = reset;
				break;
			case (int)BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange:
				DRFWhileTargetNotInRange = reset;
				break;
			case (int)BLBehaviourLibrary.DecoratorType.WhileTargetInRange:
				DRFWhileTargetInRange = reset;
				break;
			case (int)BLBehaviourLibrary.DecoratorType.WhileHealth:
				DRFWhileHealth = reset;
				break;
			case (int)BLBehaviourLibrary.DecoratorType.WhileNotHealth:
				DRFWhileNotHealth = reset;
				break;
			case (int)BLBehaviourLibrary.DecoratorType.WhileNotCreative:
				DRFWhileNotCreative = reset;
				break;
			default:
				return false;
			}
		return true;
		}
	/// <summary>
	/// Passes each of the 18 action and decorator ids, with its method-name suffix, to the base
	/// overload so it can bind forward delegates from target. A null target binds nothing.
	/// </summary>
	public override void ReflectForwards( object target ) {
		if( target != null ) {
			ReflectForwards( target, (int)BLBehaviourLibrary.ActionType.Stop, "StopAction" );
			ReflectForwards( target, (int)BLBehaviourLibrary.ActionType.Wait, "WaitAction" );
			ReflectForwards( target, (int)BLBehaviourLibrary.ActionType.StartAnimation, "StartAnimationAction" );
			ReflectForwards( target, (int)BLBehaviourLibrary.ActionType.WalkRandomDir, "WalkRandomDirAction" );
			ReflectForwards( target, (int)BLBehaviourLibrary.ActionType.SeekTarget, "SeekTargetAction" );
			ReflectForwards( target, (int)BLBehaviourLibrary.ActionType.Attack, "AttackAction" );
			ReflectForwards( target, (int)BLBehaviourLibrary.ActionType.EvadeTarget, "EvadeTargetAction" );
			ReflectForwards( target, (int)BLBehaviourLibrary.ActionType.DieEffect, "DieEffectAction" );
			ReflectForwards( target, (int)BLBehaviourLibrary.ActionType.NotifyDeath, "NotifyDeathAction" );
			ReflectForwards( target, (int)BLBehaviourLibrary.ActionType.AdjustExperience, "AdjustExperienceAction" );
			ReflectForwards( target, (int)BLBehaviourLibrary.ActionType.Destroy, "DestroyAction" );
			ReflectForwards( target, (int)BLBehaviourLibrary.DecoratorType.Duration, "DurationDecorator" );
			ReflectForwards( target, (int)BLBehaviourLibrary.DecoratorType.WhileAlive, "WhileAliveDecorator" );
			ReflectForwards( target, (int)BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange, "WhileTargetNotInRangeDecorator" );
			ReflectForwards( target, (int)BLBehaviourLibrary.DecoratorType.WhileTargetInRange, "WhileTargetInRangeDecorator" );
			ReflectForwards( target, (int)BLBehaviourLibrary.DecoratorType.WhileHealth, "WhileHealthDecorator" );
			ReflectForwards( target, (int)BLBehaviourLibrary.DecoratorType.WhileNotHealth, "WhileNotHealthDecorator" );
			ReflectForwards( target, (int)BLBehaviourLibrary.DecoratorType.WhileNotCreative, "WhileNotCreativeDecorator" );
			}
		}
	/// <summary>
	/// Position in the root sequence: 0 runs node 1, 1 runs node 14, and 2 or more means done.
	/// </summary>
	int idx0;
	/// <summary>
	/// Each rst flag is set when its node ticks and cleared by its Reset. The Reset methods return
	/// at once when their flag is false, so repeated resets do no work.
	/// </summary>
	bool rst0, rst1;
	/// <summary>
	/// Root sequence. It runs at most one child per call. When a child succeeds, the index advances
	/// and the sequence returns Running, so the next child starts on the following tick. For
	/// example, tick one: node 1 succeeds, idx0 becomes 1 and the result is Running. Tick two: node
	/// 14 succeeds, idx0 reaches 2, the subtree is reset and the result is Success.
	/// </summary>
	BehaveResult Tick0( Tree sender ) {
		// Marked before any early return, so a later Reset0 still resets this node even if the
		// debugger paused it.
		rst0=true;
		SetActiveComponent( 0 );
		// When the debugger breaks on this node, the sender is unplugged. If it had been plugged,
		// this tick ends with Running before the node runs. If it was already unplugged,
		// evaluation continues.
		if( Behave.Debugger.Debugging.ShouldBreak( ((Tree)this), 0 ) ) {
			var plugged = sender.Plugged;
			sender.Plugged = false;
			if( plugged ) {
				return BehaveResult.Running;
				}
			}
		BehaveResult retVal;
		switch( idx0 ) {
			case 0:
				retVal = Tick1( sender );
				break;
			case 1:
				retVal = Tick14( sender );
				break;
			// An index past the last child is treated as completion. The subtree is reset and the
			// sequence succeeds.
			default:
				Reset0( sender );
				return BehaveResult.Success;
			}
		switch( retVal ) {
			case BehaveResult.Success:
				idx0++;
				if( idx0>=2 ) {
					Reset0( sender );
					return BehaveResult.Success;
					}
				else {
					return BehaveResult.Running;
					}
			// Any child failure fails the whole sequence and resets idx0 to 0, so the next tick
			// starts again from node 1.
			case BehaveResult.Failure:
				Reset0( sender );
				return BehaveResult.Failure;
			// Running and any other result keep the current index, so the same child is ticked
			// again next time.
			default:
				return BehaveResult.Running;
			}
		}
	/// <summary>
	/// Resets the root sequence and both children. It does nothing unless Tick0 ran since the last
	/// reset.
	/// </summary>
	void Reset0( Tree sender ) {
		if( !rst0 )
			return;
		idx0=0;
		Reset1( sender );
		Reset14( sender );
		// Cleared last, after the children have been reset.
		rst0=false;
		}
	/// <summary>
	/// Decorator node. WhileAlive is ticked first, through the sender's TickAgent, and its result
	/// decides what happens to the child sequence (node 2). A decorator Failure counts as Success
	/// for the parent. On a decorator Running, the child is still ticked, but its end does not end
	/// this node.
	/// </summary>
	BehaveResult Tick1( Tree sender ) {
		rst1=true;
		SetActiveComponent( 1 );
		if( Behave.Debugger.Debugging.ShouldBreak( ((Tree)this), 1 ) ) {
			var plugged = sender.Plugged;
			sender.Plugged = false;
			if( plugged ) {
				return BehaveResult.Running;
				}
			}
		// init1 is true on the first tick after a reset, so TickAgent runs the decorator's init
		// step then.
		var dec1_retVal = sender.TickAgent( (int)BLBehaviourLibrary.DecoratorType.WhileAlive, init1, sender, string.Empty, 0f );
		// Reported after the tick, so the sender records WhileAlive as its last decorator whatever
		// the result.
		sender.LastTickedDecorator = (int)BLBehaviourLibrary.DecoratorType.WhileAlive;
		// With decorator Success, the child's result becomes this node's result.
		switch( dec1_retVal ) {
			case BehaveResult.Success:
				var Tick2_ln104 = Tick2( sender );
				switch( Tick2_ln104 ) {
					case BehaveResult.Success:
						Reset1( sender );
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset1( sender );
						return BehaveResult.Failure;
					default:
						// While the child is still running, later ticks of the decorator are no
						// longer init ticks.
						init1 = false;
						return BehaveResult.Running;
					}
			// A failing decorator resets this node and reports Success, so the parent sequence
			// moves on to node 14.
			case BehaveResult.Failure:
				Reset1( sender );
				return BehaveResult.Success;
			// Decorator still Running: the child is ticked anyway. If it finishes, only the child
			// is reset so it can start over, and this node stays Running.
			default:
				switch( Tick2( sender ) ) {
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset2( sender );
						break;
					}
				init1 = false;
				return BehaveResult.Running;
			}
		}
	/// <summary>
	/// Restores init1 and tells the sender to reset the WhileAlive decorator, then resets node 2.
	/// </summary>
	void Reset1( Tree sender ) {
		if( !rst1 )
			return;
		init1 = true;
		// Resetting through the sender's ResetAgent runs the same delegate or agent logic that
		// TickAgent used for this decorator.
		sender.ResetAgent( (int)BLBehaviourLibrary.DecoratorType.WhileAlive, sender, string.Empty, 0f );
		Reset2( sender );
		rst1=false;
		}
	int idx2;
	bool rst2, rst3, rst13;
	/// <summary>
	/// Sequence of node 3 (WhileNotCreative) and node 13 (reference subtree). Like Tick0, it
	/// advances one child per tick.
	/// </summary>
	BehaveResult Tick2( Tree sender ) {
		rst2=true;
		SetActiveComponent( 2 );
		if( Behave.Debugger.Debugging.ShouldBreak( ((Tree)this), 2 ) ) {
			var plugged = sender.Plugged;
			sender.Plugged = false;
			if( plugged ) {
				return BehaveResult.Running;
				}
			}
		BehaveResult retVal;
		switch( idx2 ) {
			case 0:
				retVal = Tick3( sender );
				break;
			case 1:
				retVal = Tick13( sender );
				break;
			default:
				Reset2( sender );
				return BehaveResult.Success;
			}
		switch( retVal ) {
			case BehaveResult.Success:
				idx2++;
				if( idx2>=2 ) {
					Reset2( sender );
					return BehaveResult.Success;
					}
				else {
					return BehaveResult.Running;
					}
			case BehaveResult.Failure:
				Reset2( sender );
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
		}
	/// <summary>
	/// Resets idx2 and both children, but only after Tick2 has run since the last reset.
	/// </summary>
	void Reset2( Tree sender ) {
		if( !rst2 )
			return;
		idx2=0;
		Reset3( sender );
		Reset13( sender );
		rst2=false;
		}
	/// <summary>
	/// Decorator node for WhileNotCreative over sequence node 4. It has the same rules as Tick1, so
	/// a failing WhileNotCreative reports Success and lets node 13 run next.
	/// </summary>
	BehaveResult Tick3( Tree sender ) {
		rst3=true;
		SetActiveComponent( 3 );
		if( Behave.Debugger.Debugging.ShouldBreak( ((Tree)this), 3 ) ) {
			var plugged = sender.Plugged;
			sender.Plugged = false;
			if( plugged ) {
				return BehaveResult.Running;
				}
			}
		// Uses init3, which Reset3 restores to true.
		var dec3_retVal = sender.TickAgent( (int)BLBehaviourLibrary.DecoratorType.WhileNotCreative, init3, sender, string.Empty, 0f );
		sender.LastTickedDecorator = (int)BLBehaviourLibrary.DecoratorType.WhileNotCreative;
		switch( dec3_retVal ) {
			case BehaveResult.Success:
				var Tick4_ln101 = Tick4( sender );
				switch( Tick4_ln101 ) {
					case BehaveResult.Success:
						Reset3( sender );
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset3( sender );
						return BehaveResult.Failure;
					default:
						init3 = false;
						return BehaveResult.Running;
					}
			case BehaveResult.Failure:
				Reset3( sender );
				return BehaveResult.Success;
			default:
				switch( Tick4( sender ) ) {
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset4( sender );
						break;
					}
				init3 = false;
				return BehaveResult.Running;
			}
		}
	/// <summary>
	/// Resets the WhileNotCreative decorator through the sender, then node 4.
	/// </summary>
	void Reset3( Tree sender ) {
		if( !rst3 )
			return;
		init3 = true;
		sender.ResetAgent( (int)BLBehaviourLibrary.DecoratorType.WhileNotCreative, sender, string.Empty, 0f );
		Reset4( sender );
		rst3=false;
		}
	int idx4;
	bool rst4, rst5, rst7;
	/// <summary>
	/// Sequence of node 5 (target not in range) and node 7 (target in range). A failing decorator
	/// reports Success, so this sequence usually moves on to node 7 rather than failing.
	/// </summary>
	BehaveResult Tick4( Tree sender ) {
		rst4=true;
		SetActiveComponent( 4 );
		if( Behave.Debugger.Debugging.ShouldBreak( ((Tree)this), 4 ) ) {
			var plugged = sender.Plugged;
			sender.Plugged = false;
			if( plugged ) {
				return BehaveResult.Running;
				}
			}
		BehaveResult retVal;
		switch( idx4 ) {
			case 0:
				retVal = Tick5( sender );
				break;
			case 1:
				retVal = Tick7( sender );
				break;
			default:
				Reset4( sender );
				return BehaveResult.Success;
			}
		switch( retVal ) {
			case BehaveResult.Success:
				idx4++;
				if( idx4>=2 ) {
					Reset4( sender );
					return BehaveResult.Success;
					}
				else {
					return BehaveResult.Running;
					}
			case BehaveResult.Failure:
				Reset4( sender );
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
		}
	/// <summary>
	/// Resets idx4 and nodes 5 and 7.
	/// </summary>
	void Reset4( Tree sender ) {
		if( !rst4 )
			return;
		idx4=0;
		Reset5( sender );
		Reset7( sender );
		rst4=false;
		}
	/// <summary>
	/// Decorator node for WhileTargetNotInRange over the reference subtree at node 6. It follows
	/// the same decorator rules as Tick1.
	/// </summary>
	BehaveResult Tick5( Tree sender ) {
		rst5=true;
		SetActiveComponent( 5 );
		if( Behave.Debugger.Debugging.ShouldBreak( ((Tree)this), 5 ) ) {
			var plugged = sender.Plugged;
			sender.Plugged = false;
			if( plugged ) {
				return BehaveResult.Running;
				}
			}
		// The same 10f float parameter is passed here and in Reset5, so the agent sees matching
		// values on tick and reset.
		var dec5_retVal = sender.TickAgent( (int)BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange, init5, sender, string.Empty, 10f );
		sender.LastTickedDecorator = (int)BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange;
		switch( dec5_retVal ) {
			case BehaveResult.Success:
				var Tick6_ln83 = Tick6( sender );
				switch( Tick6_ln83 ) {
					case BehaveResult.Success:
						Reset5( sender );
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset5( sender );
						return BehaveResult.Failure;
					default:
						init5 = false;
						return BehaveResult.Running;
					}
			case BehaveResult.Failure:
				Reset5( sender );
				return BehaveResult.Success;
			default:
				switch( Tick6( sender ) ) {
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset6( sender );
						break;
					}
				init5 = false;
				return BehaveResult.Running;
			}
		}
	/// <summary>
	/// Resets the WhileTargetNotInRange decorator with the same 10f parameter, then node 6.
	/// </summary>
	void Reset5( Tree sender ) {
		if( !rst5 )
			return;
		init5 = true;
		sender.ResetAgent( (int)BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange, sender, string.Empty, 10f );
		Reset6( sender );
		rst5=false;
		}
	bool rst6;
	/// <summary>
	/// Reference node. It ticks the embedded ref6 subtree with the sender's active agent and data,
	/// and resets the subtree as soon as it succeeds or fails.
	/// </summary>
	BehaveResult Tick6( Tree sender ) {
		rst6=true;
		SetActiveComponent( 6 );
		if( Behave.Debugger.Debugging.ShouldBreak( ((Tree)this), 6 ) ) {
			var plugged = sender.Plugged;
			sender.Plugged = false;
			if( plugged ) {
				return BehaveResult.Running;
				}
			}
		// Running from ref6 is passed up unchanged, so ref6 keeps its own progress until it
		// finishes or a reset reaches it.
		var tree6_retVal = ref6.Tick( sender.ActiveAgent, sender, sender.ActiveData );
		switch( tree6_retVal ) {
			case BehaveResult.Success:
				Reset6( sender );
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset6( sender );
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
		}
	/// <summary>
	/// Resets ref6 only if node 6 ticked since its last reset.
	/// </summary>
	void Reset6( Tree sender ) {
		if( !rst6 )
			return;
		ref6.Reset( sender.ActiveAgent, sender, sender.ActiveData );
		rst6=false;
		}
	/// <summary>
	/// Decorator node for WhileTargetInRange over sequence node 8. It follows the same rules as
	/// Tick1.
	/// </summary>
	BehaveResult Tick7( Tree sender ) {
		rst7=true;
		SetActiveComponent( 7 );
		if( Behave.Debugger.Debugging.ShouldBreak( ((Tree)this), 7 ) ) {
			var plugged = sender.Plugged;
			sender.Plugged = false;
			if( plugged ) {
				return BehaveResult.Running;
				}
			}
		// Float parameter 10f, matching the value passed in Reset7.
		var dec7_retVal = sender.TickAgent( (int)BLBehaviourLibrary.DecoratorType.WhileTargetInRange, init7, sender, string.Empty, 10f );
		sender.LastTickedDecorator = (int)BLBehaviourLibrary.DecoratorType.WhileTargetInRange;
		switch( dec7_retVal ) {
			case BehaveResult.Success:
				var Tick8_ln77 = Tick8( sender );
				switch( Tick8_ln77 ) {
					case BehaveResult.Success:
						Reset7( sender );
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset7( sender );
						return BehaveResult.Failure;
					default:
						init7 = false;
						return BehaveResult.Running;
					}
			case BehaveResult.Failure:
				Reset7( sender );
				return BehaveResult.Success;
			default:
				switch( Tick8( sender ) ) {
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset8( sender );
						break;
					}
				init7 = false;
				return BehaveResult.Running;
			}
		}
	/// <summary>
	/// Resets the WhileTargetInRange decorator, then node 8.
	/// </summary>
	void Reset7( Tree sender ) {
		if( !rst7 )
			return;
		init7 = true;
		sender.ResetAgent( (int)BLBehaviourLibrary.DecoratorType.WhileTargetInRange, sender, string.Empty, 10f );
		Reset8( sender );
		rst7=false;
		}
	int idx8;
	bool rst8, rst9, rst11;
	/// <summary>
	/// Sequence of node 9 (WhileHealth) and node 11 (WhileNotHealth), each advanced one per tick as
	/// in Tick0.
	/// </summary>
	BehaveResult Tick8( Tree sender ) {
		rst8=true;
		SetActiveComponent( 8 );
		if( Behave.Debugger.Debugging.ShouldBreak( ((Tree)this), 8 ) ) {
			var plugged = sender.Plugged;
			sender.Plugged = false;
			if( plugged ) {
				return BehaveResult.Running;
				}
			}
		BehaveResult retVal;
		switch( idx8 ) {
			case 0:
				retVal = Tick9( sender );
				break;
			case 1:
				retVal = Tick11( sender );
				break;
			default:
				Reset8( sender );
				return BehaveResult.Success;
			}
		switch( retVal ) {
			case BehaveResult.Success:
				idx8++;
				if( idx8>=2 ) {
					Reset8( sender );
					return BehaveResult.Success;
					}
				else {
					return BehaveResult.Running;
					}
			case BehaveResult.Failure:
				Reset8( sender );
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
		}
	/// <summary>
	/// Resets idx8 and nodes 9 and 11.
	/// </summary>
	void Reset8( Tree sender ) {
		if( !rst8 )
			return;
		idx8=0;
		Reset9( sender );
		Reset11( sender );
		rst8=false;
		}
	/// <summary>
	/// Decorator node for WhileHealth over the ref10 subtree. Decorator Failure gives Success, so
	/// evaluation moves on to node 11.
	/// </summary>
	BehaveResult Tick9( Tree sender ) {
		rst9=true;
		SetActiveComponent( 9 );
		if( Behave.Debugger.Debugging.ShouldBreak( ((Tree)this), 9 ) ) {
			var plugged = sender.Plugged;
			sender.Plugged = false;
			if( plugged ) {
				return BehaveResult.Running;
				}
			}
		// Float parameter 0.33f. Node 11 passes the same value to WhileNotHealth.
		var dec9_retVal = sender.TickAgent( (int)BLBehaviourLibrary.DecoratorType.WhileHealth, init9, sender, string.Empty, 0.33f );
		sender.LastTickedDecorator = (int)BLBehaviourLibrary.DecoratorType.WhileHealth;
		switch( dec9_retVal ) {
			case BehaveResult.Success:
				var Tick10_ln32 = Tick10( sender );
				switch( Tick10_ln32 ) {
					case BehaveResult.Success:
						Reset9( sender );
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset9( sender );
						return BehaveResult.Failure;
					default:
						init9 = false;
						return BehaveResult.Running;
					}
			case BehaveResult.Failure:
				Reset9( sender );
				return BehaveResult.Success;
			default:
				switch( Tick10( sender ) ) {
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset10( sender );
						break;
					}
				init9 = false;
				return BehaveResult.Running;
			}
		}
	/// <summary>
	/// Resets the WhileHealth decorator, then the ref10 subtree.
	/// </summary>
	void Reset9( Tree sender ) {
		if( !rst9 )
			return;
		init9 = true;
		sender.ResetAgent( (int)BLBehaviourLibrary.DecoratorType.WhileHealth, sender, string.Empty, 0.33f );
		Reset10( sender );
		rst9=false;
		}
	bool rst10;
	/// <summary>
	/// Reference node ticking ref10. It resets the subtree on Success or Failure and passes the
	/// result up.
	/// </summary>
	BehaveResult Tick10( Tree sender ) {
		rst10=true;
		SetActiveComponent( 10 );
		if( Behave.Debugger.Debugging.ShouldBreak( ((Tree)this), 10 ) ) {
			var plugged = sender.Plugged;
			sender.Plugged = false;
			if( plugged ) {
				return BehaveResult.Running;
				}
			}
		var tree10_retVal = ref10.Tick( sender.ActiveAgent, sender, sender.ActiveData );
		switch( tree10_retVal ) {
			case BehaveResult.Success:
				Reset10( sender );
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset10( sender );
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
		}
	/// <summary>
	/// Resets ref10 only if node 10 ran since its last reset.
	/// </summary>
	void Reset10( Tree sender ) {
		if( !rst10 )
			return;
		ref10.Reset( sender.ActiveAgent, sender, sender.ActiveData );
		rst10=false;
		}
	/// <summary>
	/// Decorator node for WhileNotHealth over the ref12 subtree, following the same rules as Tick9.
	/// </summary>
	BehaveResult Tick11( Tree sender ) {
		rst11=true;
		SetActiveComponent( 11 );
		if( Behave.Debugger.Debugging.ShouldBreak( ((Tree)this), 11 ) ) {
			var plugged = sender.Plugged;
			sender.Plugged = false;
			if( plugged ) {
				return BehaveResult.Running;
				}
			}
		// Same 0.33f float parameter as WhileHealth in node 9.
		var dec11_retVal = sender.TickAgent( (int)BLBehaviourLibrary.DecoratorType.WhileNotHealth, init11, sender, string.Empty, 0.33f );
		sender.LastTickedDecorator = (int)BLBehaviourLibrary.DecoratorType.WhileNotHealth;
		switch( dec11_retVal ) {
			case BehaveResult.Success:
				var Tick12_ln28 = Tick12( sender );
				switch( Tick12_ln28 ) {
					case BehaveResult.Success:
						Reset11( sender );
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset11( sender );
						return BehaveResult.Failure;
					default:
						init11 = false;
						return BehaveResult.Running;
					}
			case BehaveResult.Failure:
				Reset11( sender );
				return BehaveResult.Success;
			default:
				switch( Tick12( sender ) ) {
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset12( sender );
						break;
					}
				init11 = false;
				return BehaveResult.Running;
			}
		}
	/// <summary>
	/// Resets the WhileNotHealth decorator, then the ref12 subtree.
	/// </summary>
	void Reset11( Tree sender ) {
		if( !rst11 )
			return;
		init11 = true;
		sender.ResetAgent( (int)BLBehaviourLibrary.DecoratorType.WhileNotHealth, sender, string.Empty, 0.33f );
		Reset12( sender );
		rst11=false;
		}
	bool rst12;
	/// <summary>
	/// Reference node ticking ref12 with the sender's active agent and data.
	/// </summary>
	BehaveResult Tick12( Tree sender ) {
		rst12=true;
		SetActiveComponent( 12 );
		if( Behave.Debugger.Debugging.ShouldBreak( ((Tree)this), 12 ) ) {
			var plugged = sender.Plugged;
			sender.Plugged = false;
			if( plugged ) {
				return BehaveResult.Running;
				}
			}
		var tree12_retVal = ref12.Tick( sender.ActiveAgent, sender, sender.ActiveData );
		switch( tree12_retVal ) {
			case BehaveResult.Success:
				Reset12( sender );
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset12( sender );
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
		}
	/// <summary>
	/// Resets ref12 only if node 12 ran since its last reset.
	/// </summary>
	void Reset12( Tree sender ) {
		if( !rst12 )
			return;
		ref12.Reset( sender.ActiveAgent, sender, sender.ActiveData );
		rst12=false;
		}
	/// <summary>
	/// Reference node ticking ref13, the second child of sequence node 2. It runs only after node 3
	/// has reported Success.
	/// </summary>
	BehaveResult Tick13( Tree sender ) {
		rst13=true;
		SetActiveComponent( 13 );
		if( Behave.Debugger.Debugging.ShouldBreak( ((Tree)this), 13 ) ) {
			var plugged = sender.Plugged;
			sender.Plugged = false;
			if( plugged ) {
				return BehaveResult.Running;
				}
			}
		var tree13_retVal = ref13.Tick( sender.ActiveAgent, sender, sender.ActiveData );
		switch( tree13_retVal ) {
			case BehaveResult.Success:
				Reset13( sender );
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset13( sender );
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
		}
	/// <summary>
	/// Resets ref13. It is reached from Tick13 on completion or from Reset2.
	/// </summary>
	void Reset13( Tree sender ) {
		if( !rst13 )
			return;
		ref13.Reset( sender.ActiveAgent, sender, sender.ActiveData );
		rst13=false;
		}
	bool rst14;
	/// <summary>
	/// Reference node ticking ref14, the last child of the root sequence. Its Success completes the
	/// whole tree, and its Failure fails it.
	/// </summary>
	BehaveResult Tick14( Tree sender ) {
		rst14=true;
		SetActiveComponent( 14 );
		if( Behave.Debugger.Debugging.ShouldBreak( ((Tree)this), 14 ) ) {
			var plugged = sender.Plugged;
			sender.Plugged = false;
			if( plugged ) {
				return BehaveResult.Running;
				}
			}
		var tree14_retVal = ref14.Tick( sender.ActiveAgent, sender, sender.ActiveData );
		switch( tree14_retVal ) {
			case BehaveResult.Success:
				Reset14( sender );
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset14( sender );
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
		}
	/// <summary>
	/// Resets ref14. It is reached from Tick14 on completion or from Reset0.
	/// </summary>
	void Reset14( Tree sender ) {
		if( !rst14 )
			return;
		ref14.Reset( sender.ActiveAgent, sender, sender.ActiveData );
		rst14=false;
		}
	}
