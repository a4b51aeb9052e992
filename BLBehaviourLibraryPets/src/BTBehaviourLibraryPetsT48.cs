/*
 * Runs a two-step sequence on an agent: action 20, bound by reflection as StartAnimationAction,
 * with string parameter "Run", then action 18, bound as SeekPlayerAction, with float parameter 15.
 * Nodes call TickAgent and ResetAgent on the sender tree. Those calls dispatch by ID to forward
 * delegates, either set through the Set...Forward methods or reflected from the agent, and fall
 * back to the agent's own Tick or Reset. The sequence index and the init/reset flags survive
 * between ticks so that a Running action continues next tick. A Reset arriving mid-Tick is
 * deferred until the tick finishes.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT48 : Tree {
		private float activeFloatParameter;
		private IAgent activeAgent;
		private object activeData;
		private Tree activeReferenceTree;
		private float lastTickTime;
		private int lastTicked;
		private bool tickActive;
		private bool resetRequest;
		private bool init;
		private TickForward AIFStartAnimation;
		private TickForward ATFStartAnimation;
		private ResetForward ARFStartAnimation;
		private TickForward AIFSeekPlayer;
		private TickForward ATFSeekPlayer;
		private ResetForward ARFSeekPlayer;
		/// <summary>
		/// idx0 selects the child to tick next. rst0 to rst2 record which nodes ran since their
		/// last reset, so a reset leaves untouched nodes alone.
		/// </summary>
		private int idx0;
		private bool rst0;
		private bool rst1;
		private bool rst2;
		
		internal BTBehaviourLibraryPetsT48(IAgent agent, bool reflectAgent) {
			activeComponent = -1;
			activeID = -1;
			activeStringParameter = string.Empty;
			activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
			lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
			init1 = true;
			init2 = true;
			Core.Init();

			Init(agent);
			if (reflectAgent) ReflectForwards(agent);
		}

		internal BTBehaviourLibraryPetsT48(IAgent agent) : this(agent, true) {}

		private int activeComponent = -1;
		private int activeID = -1;
		private string activeStringParameter = string.Empty;
		private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		private bool init1 = true;
		private bool init2 = true;

		/// <summary>
		/// Calls only Core.Init; without Init(agent) or ReflectForwards, every action uses
		/// sender.ActiveAgent until forwards are assigned.
		/// </summary>
		internal BTBehaviourLibraryPetsT48() {
			Core.Init();
		}

		public override Type LibraryActions => typeof(BLBehaviourLibraryPets.ActionType);

		public override int ActiveContext {
			set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
		}

		public override float Frequency => 10;

		public override string ActiveStringParameter => activeStringParameter;
		public override float ActiveFloatParameter => activeFloatParameter;

		public override IAgent ActiveAgent => activeAgent;
		public override object ActiveData => activeData;

		/// <summary>
		/// lastTicked is shared with LastTickedDecorator and keeps the most recent value written by
		/// either setter.
		/// </summary>
		public override int LastTickedAction {
			set {
				lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
				lastTicked = (int)lastTickedAction;
			}
		}
		public override int LastTickedDecorator {
			set {
				lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
				lastTicked = (int)lastTickedDecorator;
			}
		}
		
		public override string Name => "MECH/FollowPlayer";

		public override string ToString() {
			return Name;
		}

		public override int ActiveComponent => activeComponent;
		public override Tree ActiveReferenceTree => activeReferenceTree;

	    public override byte[] AssetData => null;

	    public override bool Plugged { get { return true; } set { } }

	    /// <summary>
	    /// Every ID hits default, so activeReferenceTree is always reset to null.
	    /// </summary>
	    private void SetActiveComponent(int id) {
			activeComponent = id;
			switch (id) {
				default:
					activeReferenceTree = null;
					break;
			}
		}

		public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
			tickActive = true;
			activeAgent = agent;
			activeData = data;
			lastTickTime = Resources.Time;
			BehaveResult eval = Tick0(sender);
			activeData = null;
			activeAgent = null;
			tickActive = false;
			// Reset sets resetRequest instead of acting while tickActive is true; the deferred
			// reset is carried out here after the agent and data are cleared.
			if (resetRequest) Reset(agent, sender, data);
			return eval;
		}

		public override void Reset(IAgent agent, Tree sender, object data) {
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
			lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
			activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		}

		/// <summary>
		/// Publishes the ID and parameters for the duration of the dispatch, then restores activeID
		/// -1, an empty string and 0.
		/// </summary>
		public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
			BehaveResult response = BehaveResult.Success;
			activeID = id;
			this.init = init;
			activeStringParameter = stringParameter;
			activeFloatParameter = floatParameter;
			switch (id) {
				case 20:
					// The init forward runs only when init is true, and only its Failure ends the
					// call early. For example, init forward Success with no tick forward set falls
					// through to sender.ActiveAgent.Tick, whose result is returned.
					if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) response = BehaveResult.Failure;
						else if (ATFStartAnimation != null) response = ATFStartAnimation(sender);
						else response = sender.ActiveAgent.Tick(sender);
					break;
				case 18:
					if (init && AIFSeekPlayer != null && AIFSeekPlayer(sender) == BehaveResult.Failure) response = BehaveResult.Failure;
						else if (ATFSeekPlayer != null) response = ATFSeekPlayer(sender);
						else response = sender.ActiveAgent.Tick(sender);
					break;
				default:
					Resources.LogError("Tree evaluation error: Invalid ID: " + id);
					response = BehaveResult.Failure;
					break;
			}
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0;
			return response;
		}

		/// <summary>
		/// An existing reset forward for the ID is called instead of the agent's Reset, and the
		/// method returns after clearing activeID only.
		/// </summary>
		public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
			activeID = id;
			activeStringParameter = stringParameter;
			activeFloatParameter = floatParameter;
			switch (id) {
				case 20:
					if (ARFStartAnimation != null) {
						ARFStartAnimation(sender);
						activeID = -1;
						return;
					}
					break;
				case 18:
					if (ARFSeekPlayer != null) {
						ARFSeekPlayer(sender);
						activeID = -1;
						return;
					}
					break;
			}
			sender.ActiveAgent.Reset(sender);
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0;
		}

		/// <summary>
		/// Accepts only IDs 20 and 18, returning true; other IDs return false and change nothing.
		/// SetTickForward and SetResetForward behave the same way.
		/// </summary>
		public override bool SetInitForward(int id, TickForward init) {
			switch (id) {
				case 20: AIFStartAnimation = init; break;
				case 18: AIFSeekPlayer = init; break;
				default: return false;
			}
			return true;
		}

		public override bool SetTickForward(int id, TickForward tick) {
			switch (id) {
				case 20: ATFStartAnimation = tick; break;
				case 18: ATFSeekPlayer = tick; break;
				default: return false;
			}
			return true;
		}

		public override bool SetResetForward(int id, ResetForward reset) {
			switch (id) {
				case 20: ARFStartAnimation = reset; break;
				case 18: ARFSeekPlayer = reset; break;
				default: return false;
			}
			return true;
		}

		public override void ReflectForwards(object target) {
	    	if (target != null) {
				ReflectForwards(target, 20, "StartAnimationAction");
				ReflectForwards(target, 18, "SeekPlayerAction");
			}
		}
		// ## TREE ##
		private BehaveResult Tick0(Tree sender) { // Sequence Node - Composite
			// Runs the child at idx0; Success moves to the next child, and Failure resets
			// everything and fails.
			rst0 = true;
			SetActiveComponent(0);
			BehaveResult result;
			switch (idx0) {
				case 0:	result = Tick1(sender); break;
				case 1:	result = Tick2(sender); break;
				default: Reset0(sender); return BehaveResult.Success;
			}
			switch (result) {
				case BehaveResult.Success:
					// idx0 reaching 2 means both children succeeded, so the sequence resets itself
					// and reports Success.
					if (++idx0 >= 2) {
						Reset0(sender);
						return BehaveResult.Success;
					}
					// When the first child has just succeeded, the second child starts immediately
					// in the same tick rather than one tick later.
					if (idx0 - 1 == 0) return Tick0(sender);
					return BehaveResult.Running;
				case BehaveResult.Failure:
					Reset0(sender);
					return BehaveResult.Failure;
				default: return BehaveResult.Running;
			}
		}

		/// <summary>
		/// Guarded by rst0 so it acts only if the sequence ran since its last reset; it sets idx0
		/// back to 0 and resets both children.
		/// </summary>
		private void Reset0(Tree sender) { // Sequence Node - Reset
			if (!rst0) return;
			idx0 = 0;
			Reset1(sender);
			Reset2(sender);
			rst0 = false;
		}

		private BehaveResult Tick1(Tree sender) { // StartAnimationAction - Node
			rst1 = true;
			SetActiveComponent(1);
			BehaveResult response = sender.TickAgent(20, init1, sender, "Run", 0);
			sender.LastTickedAction = 20;
			// Keeping init1 false while the action returns Running means the init forward fires
			// only when a new run begins.
			init1 = (response != BehaveResult.Running);
			switch (response) {
				case BehaveResult.Success:
					Reset1(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset1(sender);
					return BehaveResult.Failure;
				default: return BehaveResult.Running;
			}
		}
	
		private void Reset1(Tree sender) { // StartAnimationAction - Reset Node
			if (!rst1) return;
			init1 = true;
			sender.ResetAgent(20, sender, "Run", 0);
			rst1 = false;
		}

		/// <summary>
		/// Same pattern as Tick1 for action 18 with an empty string and float parameter 15; its
		/// final result ends the sequence.
		/// </summary>
		private BehaveResult Tick2(Tree sender) { // SeekPlayerAction - Node
			rst2 = true;
			SetActiveComponent(2);
			BehaveResult response = sender.TickAgent(18, init2, sender, string.Empty, 15);
			sender.LastTickedAction = 18;
			init2 = (response != BehaveResult.Running);
			switch (response) {
				case BehaveResult.Success:
					Reset2(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset2(sender);
					return BehaveResult.Failure;
				default: return BehaveResult.Running;
			}
		}
	
		/// <summary>
		/// Skipped unless Tick2 ran since its last reset; it restores init2 and resets action 18
		/// with the parameters Tick2 passed.
		/// </summary>
		private void Reset2(Tree sender) { // SeekPlayerAction - Reset Node
			if (!rst2) return;
			init2 = true;
			sender.ResetAgent(18, sender, string.Empty, 15);
			rst2 = false;
		}
	}
