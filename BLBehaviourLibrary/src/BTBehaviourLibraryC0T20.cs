/*
 * Runs one fixed behaviour tree for an agent, made of two steps in series. The first step plays a
 * "run" animation and seeks the player; the second stops, plays an "attack" animation, attacks and
 * waits. Tick walks the tree through the numbered Tick/Reset pairs at the end of the class, which
 * keep their progress in index, init and reset fields between calls, so each call resumes wherever
 * the previous call returned Running. Each leaf action is sent by ID through the sender's
 * TickAgent and ResetAgent. These call the delegate registered for that ID through the Set*Forward
 * overloads (often filled by ReflectForwards from the agent's public members), else the agent's
 * typed methods, else the agent's generic Tick or Reset.
 */
using System;

/// <summary>
/// A Behave.Runtime.Tree whose node logic is spelled out as code. Action IDs 1, 3, 4, 6 and 7 are
/// the only ones it can route to forwards; any other ID is logged by the setters and ignored by the
/// dispatchers.
/// </summary>
public class BTBehaviourLibraryC0T20 : Behave.Runtime.Tree
	{
		#region Internal Properties
		/// <summary>
		/// Set to Behave.Runtime.Resources.Time at the start of every Tick and not changed anywhere
		/// else in the class.
		/// </summary>
		private float lastTickTime;
		/// <summary>
		/// Action and decorator IDs share this one slot, so it holds whichever of LastTickedAction
		/// or LastTickedDecorator was written most recently, stored as the int of the cast enum.
		/// </summary>
		private int lastTicked; // Keeping track if the behaviour library was ticked last frame or not
		#endregion
		/// <summary>
		/// Reports the context that Tick copied from its sender. Before the first Tick and after
		/// every Reset it reports ContextType.Unknown.
		/// </summary>
		public override int ActiveContext
		{
			get
			{
				return (int)activeContext;
			}
		}
		/// <summary>
		/// Always reports zero; nothing else in this class reads the value.
		/// </summary>
		public override float Frequency
		{
			get
			{
				return 0f;
			}
		}
		/// <summary>
		/// Write-only. Each leaf Tick method sets it on the sender right after dispatching. For
		/// example, Tick3 writes 6, which is cast to ActionType and then stored back as 6 in
		/// lastTicked.
		/// </summary>
		public override int LastTickedAction
		{
			set
			{
				// The int is cast straight to ActionType with no range check, so an ID with no
				// named member is kept as a bare enum value.
				lastTickedAction = (BLBehaviourLibrary.ActionType)value;
				lastTicked=(int)lastTickedAction;       // Keeping track if the behaviour library was ticked last frame or not
			}
		}
		/// <summary>
		/// Write-only, like LastTickedAction. No node in this tree writes it, because the tree
		/// holds only actions and series.
		/// </summary>
		public override int LastTickedDecorator
		{
			set
			{
				lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
				lastTicked=(int)lastTickedDecorator;       // Keeping track if the behaviour library was ticked last frame or not
			}
		}
		public override string Name
		{
			get 
			{
				return "MOB.SkeletonsChase";
			}
		}
		public override string ToString()
		{
			return Name;
		}
		/// <summary>
		/// Exposes the init flag passed to the most recent TickAgent call. It is true on the first
		/// tick of an action and false while that action keeps returning Running.
		/// </summary>
		public override bool TickInit
		{
			get
			{
				return m_Init;
			}
		}
		/// <summary>
		/// This tree carries no asset data, so the getter is always null.
		/// </summary>
		public override object AssetData
		{
			get 
			{
				return null;
			}
		}
		/// <summary>
		/// Builds a tree bound to one agent. Fields are set first, then Behave.Runtime.Core.Init
		/// and base.Init(agent) run, and forwards are bound last. With reflectAgent false no
		/// delegates are registered, so TickAgent falls back to the
		/// BABehaviourLibrary_BehaviourImpl methods or to agent.Tick unless the caller registers
		/// forwards itself.
		/// </summary>
		internal BTBehaviourLibraryC0T20(Behave.Runtime.IAgent agent, bool reflectAgent)
		{
			#region Internal Properties Setup
			// These repeat the field initialisers below, so a constructed tree starts with no
			// active ID and all three tracked enums set to Unknown.
			activeComponent=-1;
			activeID=-1;
			activeContext=BLBehaviourLibrary.ContextType.Unknown;
			lastTickedAction=BLBehaviourLibrary.ActionType.Unknown;
			lastTickedDecorator=BLBehaviourLibrary.DecoratorType.Unknown;
			// Every leaf starts with its init flag true, so the first TickAgent call for each
			// action runs that action's init forward before its tick forward.
			init2=true;
			init3=true;
			init5=true;
			init6=true;
			init7=true;
			init8=true;
			#endregion

			Behave.Runtime.Core.Init();
			base.Init(agent);
			// ReflectForwards looks at the agent's runtime type, so public methods declared on a
			// derived agent class are found as well.
			if (reflectAgent) ReflectForwards(agent);
		}
		//if reflect forwards is not set to true, you need to manually make sure the provided agent will provide the needed forwards
		internal BTBehaviourLibraryC0T20(Behave.Runtime.IAgent agent) : this(agent, true) { }
		#region Internal Properties
		private int activeComponent=-1;
		/// <summary>
		/// Holds the action ID while TickAgent or ResetAgent is dispatching it. Every return path
		/// of both methods puts it back to -1.
		/// </summary>
		private int activeID=-1;
		private BLBehaviourLibrary.ContextType activeContext=BLBehaviourLibrary.ContextType.Unknown;
		private BLBehaviourLibrary.ActionType lastTickedAction=BLBehaviourLibrary.ActionType.Unknown;
		private BLBehaviourLibrary.DecoratorType lastTickedDecorator=BLBehaviourLibrary.DecoratorType.Unknown;
		/// <summary>
		/// The init flag from the latest TickAgent call, read through TickInit.
		/// </summary>
		private bool m_Init;
		#endregion
		#region Forwards
		/// <summary>
		/// Each of the five actions has one slot per delegate type. There are two init slots
		/// (TickForward, TickForwardShort), three tick slots (TickForward, TickForwardShort,
		/// TickForwardProperty) and three reset slots (ResetForward, ResetForwardShort,
		/// ResetForwardProperty). The slots are private and written only by the Set*Forward
		/// overloads. Assigning a non-null delegate clears its siblings, so each group holds at
		/// most one non-null delegate.
		/// </summary>
		private Behave.Runtime.TickForward AIFStartAnimation;
		private Behave.Runtime.TickForwardShort AIFSStartAnimation;
		private Behave.Runtime.TickForward ATFStartAnimation;
		private Behave.Runtime.TickForwardShort ATFSStartAnimation;
		private Behave.Runtime.TickForwardProperty ATFPStartAnimation;
		private Behave.Runtime.ResetForward ARFStartAnimation;
		private Behave.Runtime.ResetForwardShort ARFSStartAnimation;
		private Behave.Runtime.ResetForwardProperty ARFPStartAnimation;
		private Behave.Runtime.TickForward AIFWait;
		private Behave.Runtime.TickForwardShort AIFSWait;
		private Behave.Runtime.TickForward ATFWait;
		private Behave.Runtime.TickForwardShort ATFSWait;
		private Behave.Runtime.TickForwardProperty ATFPWait;
		private Behave.Runtime.ResetForward ARFWait;
		private Behave.Runtime.ResetForwardShort ARFSWait;
		private Behave.Runtime.ResetForwardProperty ARFPWait;
		private Behave.Runtime.TickForward AIFStop;
		private Behave.Runtime.TickForwardShort AIFSStop;
		private Behave.Runtime.TickForward ATFStop;
		private Behave.Runtime.TickForwardShort ATFSStop;
		private Behave.Runtime.TickForwardProperty ATFPStop;
		private Behave.Runtime.ResetForward ARFStop;
		private Behave.Runtime.ResetForwardShort ARFSStop;
		private Behave.Runtime.ResetForwardProperty ARFPStop;
		private Behave.Runtime.TickForward AIFSeekPlayer;
		private Behave.Runtime.TickForwardShort AIFSSeekPlayer;
		private Behave.Runtime.TickForward ATFSeekPlayer;
		private Behave.Runtime.TickForwardShort ATFSSeekPlayer;
		private Behave.Runtime.TickForwardProperty ATFPSeekPlayer;
		private Behave.Runtime.ResetForward ARFSeekPlayer;
		private Behave.Runtime.ResetForwardShort ARFSSeekPlayer;
		private Behave.Runtime.ResetForwardProperty ARFPSeekPlayer;
		private Behave.Runtime.TickForward AIFAttack;
		private Behave.Runtime.TickForwardShort AIFSAttack;
		private Behave.Runtime.TickForward ATFAttack;
		private Behave.Runtime.TickForwardShort ATFSAttack;
		private Behave.Runtime.TickForwardProperty ATFPAttack;
		private Behave.Runtime.ResetForward ARFAttack;
		private Behave.Runtime.ResetForwardShort ARFSAttack;
		private Behave.Runtime.ResetForwardProperty ARFPAttack;
		#endregion
		/// <summary>
		/// Runs only Behave.Runtime.Core.Init. It neither calls base.Init nor binds forwards, so
		/// every delegate slot starts null until a Set*Forward overload fills it.
		/// </summary>
		internal BTBehaviourLibraryC0T20()
		{
			Behave.Runtime.Core.Init();
		}
		/// <summary>
		/// Entry point for one pass over the tree. It records the sender's context and the current
		/// time, then runs the root series Tick0. The result is returned unchanged; Tick also
		/// resets the tree when it has finished.
		/// </summary>
		public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			// The sender's context is cast to ContextType without checking, and ActiveContext then
			// reports it until the next Tick or Reset.
			activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
			lastTickTime = Behave.Runtime.Resources.Time;       // Keeping track if the behaviour library was ticked last frame or not	
			var result = Tick0(agent, sender, data);
			// A finished run resets the tree only when the tree is its own sender. For example, if
			// Tick0 returns Success and sender == this, Reset puts idx0 back to 0, so the next
			// Tick starts again from the "run" animation. If the result is Running, no reset
			// happens and the next Tick resumes the same node.
			if (result != Behave.Runtime.BehaveResult.Running && sender == this) Reset(agent, sender, data);
			return result;
		}
		/// <summary>
		/// Clears the three tracked enums and unwinds the node tree. Reset0 and the node resets
		/// below it act only on nodes that ran since their last reset, so calling this twice in a
		/// row sends no second round of ResetAgent calls.
		/// </summary>
		public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
			activeContext = BLBehaviourLibrary.ContextType.Unknown;
			Reset0(agent, sender, data);
		}
		/// <summary>
		/// Dispatches one action by ID in two phases. When init is true, the first available init
		/// provider runs, and a Failure from it ends the call with Failure before any tick. Then
		/// the first available tick provider runs and its result is returned. If no case matches
		/// the ID, or no provider exists for it, the agent's generic Tick handles the call.
		/// </summary>
		public override Behave.Runtime.BehaveResult TickAgent(Behave.Runtime.IAgent agent, int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
		{
			activeID=id;
			m_Init=init;
			switch (id)
			{
				#region Action: StartAnimation

				#region Action
				// ID 1 is the StartAnimation action, called from Tick2 with "run" and from Tick8
				// with "attack". The other cases follow the same pattern for IDs 3, 4, 6 and 7.
				case 1:
					// Init providers are tried in order: full-signature delegate, short delegate,
					// then the agent's typed Init method when the agent is a
					// BABehaviourLibrary_BehaviourImpl. Only the first one present is called. Any
					// result other than Failure, including Running, is ignored, and the tick phase
					// follows in the same call.
					if (init)
					{
						if (AIFStartAnimation!=null)
						{
							if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data)==Behave.Runtime.BehaveResult.Failure) 
							{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
							}
						}
						else if (AIFSStartAnimation!=null)
						{
							if (AIFSStartAnimation(sender)==Behave.Runtime.BehaveResult.Failure) 
							{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
							}
						}
						else if (agent is BABehaviourLibrary_BehaviourImpl)
						{
							if (((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data)==Behave.Runtime.BehaveResult.Failure) 
							{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
							}
						}
						
					}
					// Tick providers are tried in order: full, short, property getter, then the
					// agent's typed Tick method. Because the setters keep at most one delegate per
					// group, the order matters only between a registered delegate and the agent
					// fallback.
					if (ATFStartAnimation!=null)
					{
						var result_ATFStartAnimation = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
						activeID = -1;
						return result_ATFStartAnimation;
					}
					else if (ATFSStartAnimation!=null)
					{
						var result_ATFSStartAnimation = ATFSStartAnimation(sender);
						activeID = -1;
						return result_ATFSStartAnimation;
					}
					else if (ATFPStartAnimation!=null)
					{
						// The property form takes no arguments, so the string and float parameters
						// chosen by the tree node are not passed on.
						var result_ATFPStartAnimation = ATFPStartAnimation();
						activeID = -1;
						return result_ATFPStartAnimation;
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						var result_ATFStartAnimation = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
						activeID = -1;
						return result_ATFStartAnimation;
					}
					// Reached only when no delegate is registered and the agent is not a
					// BABehaviourLibrary_BehaviourImpl. Control then falls to the generic
					// agent.Tick below.
					break;
				#endregion
				#endregion

				#region Action: Wait

				#region Action
				// Wait, ID 3. Tick7 sends a floatParameter of 0.1 here.
				case 3:
					if (init)
					{
						if (AIFWait!=null)
						{
							if (AIFWait(sender, stringParameter, floatParameter, agent, data)==Behave.Runtime.BehaveResult.Failure) 
							{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
							}
						}
						else if (AIFSWait!=null)
						{
							if (AIFSWait(sender)==Behave.Runtime.BehaveResult.Failure) 
							{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
							}
						}
						else if (agent is BABehaviourLibrary_BehaviourImpl)
						{
							if (((BABehaviourLibrary_BehaviourImpl)agent).InitWaitAction(sender, stringParameter, floatParameter, agent, data)==Behave.Runtime.BehaveResult.Failure) 
							{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
							}
						}
						
					}
					if (ATFWait!=null)
					{
						var result_ATFWait = ATFWait(sender, stringParameter, floatParameter, agent, data);
						activeID = -1;
						return result_ATFWait;
					}
					else if (ATFSWait!=null)
					{
						var result_ATFSWait = ATFSWait(sender);
						activeID = -1;
						return result_ATFSWait;
					}
					else if (ATFPWait!=null)
					{
						var result_ATFPWait = ATFPWait();
						activeID = -1;
						return result_ATFPWait;
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						var result_ATFWait = ((BABehaviourLibrary_BehaviourImpl)agent).TickWaitAction(sender, stringParameter, floatParameter, agent, data);
						activeID = -1;
						return result_ATFWait;
					}
					break;
				#endregion
				#endregion

				#region Action: Stop

				#region Action
				// Stop, ID 4. Tick5 sends an empty string and 0.
				case 4:
					if (init)
					{
						if (AIFStop!=null)
						{
							if (AIFStop(sender, stringParameter, floatParameter, agent, data)==Behave.Runtime.BehaveResult.Failure) 
							{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
							}
						}
						else if (AIFSStop!=null)
						{
							if (AIFSStop(sender)==Behave.Runtime.BehaveResult.Failure) 
							{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
							}
						}
						else if (agent is BABehaviourLibrary_BehaviourImpl)
						{
							if (((BABehaviourLibrary_BehaviourImpl)agent).InitStopAction(sender, stringParameter, floatParameter, agent, data)==Behave.Runtime.BehaveResult.Failure) 
							{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
							}
						}
						
					}
					if (ATFStop!=null)
					{
						var result_ATFStop = ATFStop(sender, stringParameter, floatParameter, agent, data);
						activeID = -1;
						return result_ATFStop;
					}
					else if (ATFSStop!=null)
					{
						var result_ATFSStop = ATFSStop(sender);
						activeID = -1;
						return result_ATFSStop;
					}
					else if (ATFPStop!=null)
					{
						var result_ATFPStop = ATFPStop();
						activeID = -1;
						return result_ATFPStop;
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						var result_ATFStop = ((BABehaviourLibrary_BehaviourImpl)agent).TickStopAction(sender, stringParameter, floatParameter, agent, data);
						activeID = -1;
						return result_ATFStop;
					}
					break;
				#endregion
				#endregion

				#region Action: SeekPlayer

				#region Action
				// SeekPlayer, ID 6. Tick3 sends an empty string and 3.
				case 6:
					if (init)
					{
						if (AIFSeekPlayer!=null)
						{
							if (AIFSeekPlayer(sender, stringParameter, floatParameter, agent, data)==Behave.Runtime.BehaveResult.Failure) 
							{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
							}
						}
						else if (AIFSSeekPlayer!=null)
						{
							if (AIFSSeekPlayer(sender)==Behave.Runtime.BehaveResult.Failure) 
							{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
							}
						}
						else if (agent is BABehaviourLibrary_BehaviourImpl)
						{
							if (((BABehaviourLibrary_BehaviourImpl)agent).InitSeekPlayerAction(sender, stringParameter, floatParameter, agent, data)==Behave.Runtime.BehaveResult.Failure) 
							{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
							}
						}
						
					}
					if (ATFSeekPlayer!=null)
					{
						var result_ATFSeekPlayer = ATFSeekPlayer(sender, stringParameter, floatParameter, agent, data);
						activeID = -1;
						return result_ATFSeekPlayer;
					}
					else if (ATFSSeekPlayer!=null)
					{
						var result_ATFSSeekPlayer = ATFSSeekPlayer(sender);
						activeID = -1;
						return result_ATFSSeekPlayer;
					}
					else if (ATFPSeekPlayer!=null)
					{
						var result_ATFPSeekPlayer = ATFPSeekPlayer();
						activeID = -1;
						return result_ATFPSeekPlayer;
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						var result_ATFSeekPlayer = ((BABehaviourLibrary_BehaviourImpl)agent).TickSeekPlayerAction(sender, stringParameter, floatParameter, agent, data);
						activeID = -1;
						return result_ATFSeekPlayer;
					}
					break;
				#endregion
				#endregion

				#region Action: Attack

				#region Action
				// Attack, ID 7. Tick6 sends an empty string and 0.
				case 7:
					if (init)
					{
						if (AIFAttack!=null)
						{
							if (AIFAttack(sender, stringParameter, floatParameter, agent, data)==Behave.Runtime.BehaveResult.Failure) 
							{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
							}
						}
						else if (AIFSAttack!=null)
						{
							if (AIFSAttack(sender)==Behave.Runtime.BehaveResult.Failure) 
							{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
							}
						}
						else if (agent is BABehaviourLibrary_BehaviourImpl)
						{
							if (((BABehaviourLibrary_BehaviourImpl)agent).InitAttackAction(sender, stringParameter, floatParameter, agent, data)==Behave.Runtime.BehaveResult.Failure) 
							{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
							}
						}
						
					}
					if (ATFAttack!=null)
					{
						var result_ATFAttack = ATFAttack(sender, stringParameter, floatParameter, agent, data);
						activeID = -1;
						return result_ATFAttack;
					}
					else if (ATFSAttack!=null)
					{
						var result_ATFSAttack = ATFSAttack(sender);
						activeID = -1;
						return result_ATFSAttack;
					}
					else if (ATFPAttack!=null)
					{
						var result_ATFPAttack = ATFPAttack();
						activeID = -1;
						return result_ATFPAttack;
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						var result_ATFAttack = ((BABehaviourLibrary_BehaviourImpl)agent).TickAttackAction(sender, stringParameter, floatParameter, agent, data);
						activeID = -1;
						return result_ATFAttack;
					}
					break;
				#endregion
				#endregion
			}
			// Generic fallback. It receives only the sender and the init flag, so the string and
			// float node parameters do not reach it.
			var result = agent.Tick(sender, init);
			activeID = -1;
			return result;
		}
		/// <summary>
		/// Counterpart of TickAgent for resets. It calls the first registered reset delegate in the
		/// order full, short, property, and returns at once after that call. When no delegate is
		/// registered, it uses the agent's typed Reset method and then still falls through to
		/// agent.Reset.
		/// </summary>
		public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
		{
			activeID=id;
			switch (id)
			{
				#region Action: StartAnimation

				#region Action
				case 1:
					// A registered reset delegate ends the call, so agent.Reset is not called on
					// these paths.
					if (ARFStartAnimation!=null)
					{
						ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);
						activeID = -1;
						return;
					}
					else if (ARFSStartAnimation!=null)
					{
						ARFSStartAnimation(sender);
						activeID = -1;
						return;
					}
					else if (ARFPStartAnimation!=null)
					{
						// The property form is a setter, so resetting through it assigns
						// BehaveResult.Success to the agent's StartAnimationAction property.
						ARFPStartAnimation(Behave.Runtime.BehaveResult.Success);
						activeID = -1;
						return;
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
					}
					// The typed-method branch has no return. For example, with an agent of type
					// BABehaviourLibrary_BehaviourImpl and no forwards, ResetStartAnimationAction
					// runs first and then agent.Reset(sender) runs too.
					break;
				#endregion
				#endregion

				#region Action: Wait

				#region Action
				case 3:
					if (ARFWait!=null)
					{
						ARFWait(sender, stringParameter, floatParameter, agent, data);
						activeID = -1;
						return;
					}
					else if (ARFSWait!=null)
					{
						ARFSWait(sender);
						activeID = -1;
						return;
					}
					else if (ARFPWait!=null)
					{
						// As for StartAnimation, the Wait reset through a property writes Success
						// into the agent's WaitAction property.
						ARFPWait(Behave.Runtime.BehaveResult.Success);
						activeID = -1;
						return;
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						((BABehaviourLibrary_BehaviourImpl)agent).ResetWaitAction(sender, stringParameter, floatParameter, agent, data);
					}
					break;
				#endregion
				#endregion

				#region Action: Stop

				#region Action
				case 4:
					if (ARFStop!=null)
					{
						ARFStop(sender, stringParameter, floatParameter, agent, data);
						activeID = -1;
						return;
					}
					else if (ARFSStop!=null)
					{
						ARFSStop(sender);
						activeID = -1;
						return;
					}
					else if (ARFPStop!=null)
					{
						ARFPStop(Behave.Runtime.BehaveResult.Success);
						activeID = -1;
						return;
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						((BABehaviourLibrary_BehaviourImpl)agent).ResetStopAction(sender, stringParameter, floatParameter, agent, data);
					}
					break;
				#endregion
				#endregion

				#region Action: SeekPlayer

				#region Action
				case 6:
					if (ARFSeekPlayer!=null)
					{
						ARFSeekPlayer(sender, stringParameter, floatParameter, agent, data);
						activeID = -1;
						return;
					}
					else if (ARFSSeekPlayer!=null)
					{
						ARFSSeekPlayer(sender);
						activeID = -1;
						return;
					}
					else if (ARFPSeekPlayer!=null)
					{
						ARFPSeekPlayer(Behave.Runtime.BehaveResult.Success);
						activeID = -1;
						return;
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						((BABehaviourLibrary_BehaviourImpl)agent).ResetSeekPlayerAction(sender, stringParameter, floatParameter, agent, data);
					}
					break;
				#endregion
				#endregion

				#region Action: Attack

				#region Action
				case 7:
					if (ARFAttack!=null)
					{
						ARFAttack(sender, stringParameter, floatParameter, agent, data);
						activeID = -1;
						return;
					}
					else if (ARFSAttack!=null)
					{
						ARFSAttack(sender);
						activeID = -1;
						return;
					}
					else if (ARFPAttack!=null)
					{
						ARFPAttack(Behave.Runtime.BehaveResult.Success);
						activeID = -1;
						return;
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						((BABehaviourLibrary_BehaviourImpl)agent).ResetAttackAction(sender, stringParameter, floatParameter, agent, data);
					}
					break;
				#endregion
				#endregion
			}
			// Called for unknown IDs and for the typed-method fallbacks. It receives only the
			// sender.
			agent.Reset(sender);
			activeID = -1;
		}
		/// <summary>
		/// Registers the full-signature init delegate for an action ID. A non-null delegate clears
		/// the short init slot, so it is the one TickAgent will find. Passing null empties only
		/// this slot and leaves any short delegate in place.
		/// </summary>
		public override void SetInitForward(int id, Behave.Runtime.TickForward init)
		{
			switch (id)
			{
				#region Action: StartAnimation
				case 1:
				AIFStartAnimation = init;
				if (init!=null)
				{
				AIFSStartAnimation = null;
				}
				break;
				#endregion

				#region Action: Wait
				case 3:
				AIFWait = init;
				if (init!=null)
				{
				AIFSWait = null;
				}
				break;
				#endregion

				#region Action: Stop
				case 4:
				AIFStop = init;
				if (init!=null)
				{
				AIFSStop = null;
				}
				break;
				#endregion

				#region Action: SeekPlayer
				case 6:
				AIFSeekPlayer = init;
				if (init!=null)
				{
				AIFSSeekPlayer = null;
				}
				break;
				#endregion

				#region Action: Attack
				case 7:
				AIFAttack = init;
				if (init!=null)
				{
				AIFSAttack = null;
				}
				break;
				#endregion
				// Unknown IDs, including decorator IDs, are not stored. The error message reports
				// the BLBehaviourLibrary classification of the ID.
				default:
				Behave.Runtime.Resources.LogError("Unable to register init forward for ID "+id+" - IsAction: "+BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+BLBehaviourLibrary.IsDecorator(id)+".");
				break;
			}
		}
		/// <summary>
		/// Registers the full-signature tick delegate. A non-null delegate clears both the short
		/// and the property tick slots for the same ID, which keeps at most one tick delegate per
		/// action.
		/// </summary>
		public override void SetTickForward(int id, Behave.Runtime.TickForward tick)
		{
			switch (id)
			{
				#region Action: StartAnimation
				case 1:
				ATFStartAnimation = tick;
				if (tick!=null)
				{
				ATFSStartAnimation = null;
				}
				if (tick!=null)
				{
				ATFPStartAnimation = null;
				}
				break;
				#endregion

				#region Action: Wait
				case 3:
				ATFWait = tick;
				if (tick!=null)
				{
				ATFSWait = null;
				}
				if (tick!=null)
				{
				ATFPWait = null;
				}
				break;
				#endregion

				#region Action: Stop
				case 4:
				ATFStop = tick;
				if (tick!=null)
				{
				ATFSStop = null;
				}
				if (tick!=null)
				{
				ATFPStop = null;
				}
				break;
				#endregion

				#region Action: SeekPlayer
				case 6:
				ATFSeekPlayer = tick;
				if (tick!=null)
				{
				ATFSSeekPlayer = null;
				}
				if (tick!=null)
				{
				ATFPSeekPlayer = null;
				}
				break;
				#endregion

				#region Action: Attack
				case 7:
				ATFAttack = tick;
				if (tick!=null)
				{
				ATFSAttack = null;
				}
				if (tick!=null)
				{
				ATFPAttack = null;
				}
				break;
				#endregion
				default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID "+id+" - IsAction: "+BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+BLBehaviourLibrary.IsDecorator(id)+".");
				break;
			}
		}
		/// <summary>
		/// Registers the full-signature reset delegate. A non-null delegate clears the short and
		/// property reset slots for the same ID, following the same rule as the tick setters.
		/// </summary>
		public override void SetResetForward(int id, Behave.Runtime.ResetForward reset)
		{
			switch (id)
			{
				#region Action: StartAnimation
				case 1:
				ARFStartAnimation = reset;
				if (reset!=null)
				{
				ARFSStartAnimation = null;
				}
				if (reset!=null)
				{
				ARFPStartAnimation = null;
				}
				break;
				#endregion

				#region Action: Wait
				case 3:
				ARFWait = reset;
				if (reset!=null)
				{
				ARFSWait = null;
				}
				if (reset!=null)
				{
				ARFPWait = null;
				}
				break;
				#endregion

				#region Action: Stop
				case 4:
				ARFStop = reset;
				if (reset!=null)
				{
				ARFSStop = null;
				}
				if (reset!=null)
				{
				ARFPStop = null;
				}
				break;
				#endregion

				#region Action: SeekPlayer
				case 6:
				ARFSeekPlayer = reset;
				if (reset!=null)
				{
				ARFSSeekPlayer = null;
				}
				if (reset!=null)
				{
				ARFPSeekPlayer = null;
				}
				break;
				#endregion

				#region Action: Attack
				case 7:
				ARFAttack = reset;
				if (reset!=null)
				{
				ARFSAttack = null;
				}
				if (reset!=null)
				{
				ARFPAttack = null;
				}
				break;
				#endregion
				default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID "+id+" - IsAction: "+BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+BLBehaviourLibrary.IsDecorator(id)+".");
				break;
			}
		}
		/// <summary>
		/// Registers the short init delegate, which receives only the sender tree. A non-null
		/// delegate clears the full-signature init slot; there is no property variant for init.
		/// </summary>
		public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init)
		{
			switch (id)
			{
				#region Action: StartAnimation
				case 1:
				AIFSStartAnimation = init;
				if (init!=null)
				{
				AIFStartAnimation = null;
				}
				break;
				#endregion

				#region Action: Wait
				case 3:
				AIFSWait = init;
				if (init!=null)
				{
				AIFWait = null;
				}
				break;
				#endregion

				#region Action: Stop
				case 4:
				AIFSStop = init;
				if (init!=null)
				{
				AIFStop = null;
				}
				break;
				#endregion

				#region Action: SeekPlayer
				case 6:
				AIFSSeekPlayer = init;
				if (init!=null)
				{
				AIFSeekPlayer = null;
				}
				break;
				#endregion

				#region Action: Attack
				case 7:
				AIFSAttack = init;
				if (init!=null)
				{
				AIFAttack = null;
				}
				break;
				#endregion
				default:
				Behave.Runtime.Resources.LogError("Unable to register init forward for ID "+id+" - IsAction: "+BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+BLBehaviourLibrary.IsDecorator(id)+".");
				break;
			}
		}
		/// <summary>
		/// Registers the short tick delegate. A non-null delegate clears the full and property tick
		/// slots for the same ID.
		/// </summary>
		public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick)
		{
			switch (id)
			{
				#region Action: StartAnimation
				case 1:
				ATFSStartAnimation = tick;
				if (tick!=null)
				{
				ATFStartAnimation = null;
				}
				if (tick!=null)
				{
				ATFPStartAnimation = null;
				}
				break;
				#endregion

				#region Action: Wait
				case 3:
				ATFSWait = tick;
				if (tick!=null)
				{
				ATFWait = null;
				}
				if (tick!=null)
				{
				ATFPWait = null;
				}
				break;
				#endregion

				#region Action: Stop
				case 4:
				ATFSStop = tick;
				if (tick!=null)
				{
				ATFStop = null;
				}
				if (tick!=null)
				{
				ATFPStop = null;
				}
				break;
				#endregion

				#region Action: SeekPlayer
				case 6:
				ATFSSeekPlayer = tick;
				if (tick!=null)
				{
				ATFSeekPlayer = null;
				}
				if (tick!=null)
				{
				ATFPSeekPlayer = null;
				}
				break;
				#endregion

				#region Action: Attack
				case 7:
				ATFSAttack = tick;
				if (tick!=null)
				{
				ATFAttack = null;
				}
				if (tick!=null)
				{
				ATFPAttack = null;
				}
				break;
				#endregion
				default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID "+id+" - IsAction: "+BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+BLBehaviourLibrary.IsDecorator(id)+".");
				break;
			}
		}
		/// <summary>
		/// Registers the short reset delegate. A non-null delegate clears the full and property
		/// reset slots for the same ID.
		/// </summary>
		public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset)
		{
			switch (id)
			{
				#region Action: StartAnimation
				case 1:
				ARFSStartAnimation = reset;
				if (reset!=null)
				{
				ARFStartAnimation = null;
				}
				if (reset!=null)
				{
				ARFPStartAnimation = null;
				}
				break;
				#endregion

				#region Action: Wait
				case 3:
				ARFSWait = reset;
				if (reset!=null)
				{
				ARFWait = null;
				}
				if (reset!=null)
				{
				ARFPWait = null;
				}
				break;
				#endregion

				#region Action: Stop
				case 4:
				ARFSStop = reset;
				if (reset!=null)
				{
				ARFStop = null;
				}
				if (reset!=null)
				{
				ARFPStop = null;
				}
				break;
				#endregion

				#region Action: SeekPlayer
				case 6:
				ARFSSeekPlayer = reset;
				if (reset!=null)
				{
				ARFSeekPlayer = null;
				}
				if (reset!=null)
				{
				ARFPSeekPlayer = null;
				}
				break;
				#endregion

				#region Action: Attack
				case 7:
				ARFSAttack = reset;
				if (reset!=null)
				{
				ARFAttack = null;
				}
				if (reset!=null)
				{
				ARFPAttack = null;
				}
				break;
				#endregion
				default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID "+id+" - IsAction: "+BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+BLBehaviourLibrary.IsDecorator(id)+".");
				break;
			}
		}
		/// <summary>
		/// Registers the no-argument tick delegate, which ReflectForwards builds from a property
		/// getter. A non-null delegate clears the full and short tick slots.
		/// </summary>
		public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick)
		{
			switch (id)
			{
				#region Action: StartAnimation
				case 1:
				ATFPStartAnimation = tick;
				if (tick!=null)
				{
				ATFStartAnimation = null;
				}
				if (tick!=null)
				{
				ATFSStartAnimation = null;
				}
				break;
				#endregion

				#region Action: Wait
				case 3:
				ATFPWait = tick;
				if (tick!=null)
				{
				ATFWait = null;
				}
				if (tick!=null)
				{
				ATFSWait = null;
				}
				break;
				#endregion

				#region Action: Stop
				case 4:
				ATFPStop = tick;
				if (tick!=null)
				{
				ATFStop = null;
				}
				if (tick!=null)
				{
				ATFSStop = null;
				}
				break;
				#endregion

				#region Action: SeekPlayer
				case 6:
				ATFPSeekPlayer = tick;
				if (tick!=null)
				{
				ATFSeekPlayer = null;
				}
				if (tick!=null)
				{
				ATFSSeekPlayer = null;
				}
				break;
				#endregion

				#region Action: Attack
				case 7:
				ATFPAttack = tick;
				if (tick!=null)
				{
				ATFAttack = null;
				}
				if (tick!=null)
				{
				ATFSAttack = null;
				}
				break;
				#endregion
				default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID "+id+" - IsAction: "+BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+BLBehaviourLibrary.IsDecorator(id)+".");
				break;
			}
		}
		/// <summary>
		/// Registers the reset delegate that takes a BehaveResult, which ReflectForwards builds
		/// from a property setter. ResetAgent always passes it Success. A non-null delegate clears
		/// the full and short reset slots.
		/// </summary>
		public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset)
		{
			switch (id)
			{
				#region Action: StartAnimation
				case 1:
				ARFPStartAnimation = reset;
				if (reset!=null)
				{
				ARFStartAnimation = null;
				}
				if (reset!=null)
				{
				ARFSStartAnimation = null;
				}
				break;
				#endregion

				#region Action: Wait
				case 3:
				ARFPWait = reset;
				if (reset!=null)
				{
				ARFWait = null;
				}
				if (reset!=null)
				{
				ARFSWait = null;
				}
				break;
				#endregion

				#region Action: Stop
				case 4:
				ARFPStop = reset;
				if (reset!=null)
				{
				ARFStop = null;
				}
				if (reset!=null)
				{
				ARFSStop = null;
				}
				break;
				#endregion

				#region Action: SeekPlayer
				case 6:
				ARFPSeekPlayer = reset;
				if (reset!=null)
				{
				ARFSeekPlayer = null;
				}
				if (reset!=null)
				{
				ARFSSeekPlayer = null;
				}
				break;
				#endregion

				#region Action: Attack
				case 7:
				ARFPAttack = reset;
				if (reset!=null)
				{
				ARFAttack = null;
				}
				if (reset!=null)
				{
				ARFSAttack = null;
				}
				break;
				#endregion
				default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID "+id+" - IsAction: "+BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+BLBehaviourLibrary.IsDecorator(id)+".");
				break;
			}
		}
		/// <summary>
		/// Binds delegates for all five actions by searching the target's public instance members.
		/// For each action it prefers methods with the full five-parameter signature, then methods
		/// taking only the Tree, then the getter and setter of a BehaveResult property. Only
		/// members found are registered through the Set*Forward overloads, so slots without a match
		/// keep whatever was registered before.
		/// </summary>
		public override void ReflectForwards(object target)
		{
			// A null target registers nothing and leaves every slot as it was.
			if (target!=null)
			{
				var targetType=target.GetType();
				System.Reflection.MethodInfo method, method2, method3;
				System.Reflection.PropertyInfo property;
				// Flags per action: not0, not1 and not2 mark init, tick and reset members found
				// with the short signature; not3 and not4 mark a tick and reset taken from the
				// property. The flags choose which delegate type is created.
				bool not0=false;
				bool not1=false;
				bool not2=false;
				bool not3=false;
				bool not4=false;
				#region Action: StartAnimation
				// GetMethod with an exact parameter list returns null when no public instance
				// overload matches. A match whose return type is not BehaveResult is also
				// discarded, so a method returning, say, bool under this name is treated as
				// absent.
				method=targetType.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
				if (method==null || method.ReturnType!=typeof(Behave.Runtime.BehaveResult))
				{
					method=null;
				}
				method2=targetType.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
				if (method2==null || method2.ReturnType!=typeof(Behave.Runtime.BehaveResult))
				{
					method2=null;
				}
				method3=targetType.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
				// Reset methods must return void; any other return type discards the match.
				if (method3==null || method3.ReturnType!=typeof(void))
				{
					method3=null;
				}
				// The short signature is searched only for roles the full signature left empty.
				// The flag is set only when this second search succeeds.
				if (method==null)
				{
					method=targetType.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] {typeof(Behave.Runtime.Tree)}, null);
					if (method==null || method.ReturnType!=typeof(Behave.Runtime.BehaveResult))
					{
						method=null;
					}
					not0=method!=null;
				}
				if (method2==null)
				{
					method2=targetType.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] {typeof(Behave.Runtime.Tree)}, null);
					if (method2==null || method2.ReturnType!=typeof(Behave.Runtime.BehaveResult))
					{
						method2=null;
					}
					not1=method2!=null;
				}
				if (method3==null)
				{
					method3=targetType.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] {typeof(Behave.Runtime.Tree)}, null);
					if (method3==null || method3.ReturnType!=typeof(void))
					{
						method3=null;
					}
					not2=method3!=null;
				}
				// Only a non-indexed public property of type BehaveResult matches.
				property=targetType.GetProperty("StartAnimationAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, typeof(Behave.Runtime.BehaveResult), new Type[0], null);
				if (property!=null)
				{
					// The property fills only the roles still empty after both method searches.
					// For example, an agent with InitStartAnimationAction(Tree) and a
					// StartAnimationAction property gets a short init delegate, the getter as its
					// tick and the setter as its reset.
					if (method2==null) 
					{
						// GetGetMethod returns null for a property without a public getter. In
						// that case the tick stays unregistered even though not3 is set.
						method2=property.GetGetMethod();
						not3=true;
					}
					if (method3==null) 
					{
						method3=property.GetSetMethod();
						not4=true;
					}
				}
				// Delegate.CreateDelegate binds the found method to the target instance, and the
				// delegate type follows the signature that was matched.
				if (method!=null)
				{
					if (not0)
					{
						SetInitForward(1, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
					}
					else
					{
						SetInitForward(1, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));
					}
				}
				if (method2!=null)
				{
					// The checks run in the order property, then short, then full, matching how
					// method2 was filled. A tick found with the full signature leaves both flags
					// false and lands in the last branch.
					if (not3)
					{
						SetTickForward(1, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, method2));
					}
					else if (not1)
					{
						SetTickForward(1, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method2));
					}
					else
					{
						SetTickForward(1, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method2));
					}
				}
				if (method3!=null)
				{
					// A setter from the property becomes a ResetForwardProperty, so a later reset
					// writes Success into that property.
					if (not4)
					{
						SetResetForward(1, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, method3));
					}
					else if (not2)
					{
						SetResetForward(1, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, method3));
					}
					else
					{
						SetResetForward(1, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, method3));
					}
				}
				#endregion
				// The flags must be cleared before the next action, or a short or property match
				// found for StartAnimation would make the Wait members be wrapped in the wrong
				// delegate type.
				not0=false;
				not1=false;
				not2=false;
				not3=false;
				not4=false;
				#region Action: Wait
				// Same search as above for Wait, ID 3, using the names InitWaitAction,
				// TickWaitAction, ResetWaitAction and the property WaitAction.
				method=targetType.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
				if (method==null || method.ReturnType!=typeof(Behave.Runtime.BehaveResult))
				{
					method=null;
				}
				method2=targetType.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
				if (method2==null || method2.ReturnType!=typeof(Behave.Runtime.BehaveResult))
				{
					method2=null;
				}
				method3=targetType.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
				if (method3==null || method3.ReturnType!=typeof(void))
				{
					method3=null;
				}
				if (method==null)
				{
					method=targetType.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] {typeof(Behave.Runtime.Tree)}, null);
					if (method==null || method.ReturnType!=typeof(Behave.Runtime.BehaveResult))
					{
						method=null;
					}
					not0=method!=null;
				}
				if (method2==null)
				{
					method2=targetType.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] {typeof(Behave.Runtime.Tree)}, null);
					if (method2==null || method2.ReturnType!=typeof(Behave.Runtime.BehaveResult))
					{
						method2=null;
					}
					not1=method2!=null;
				}
				if (method3==null)
				{
					method3=targetType.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] {typeof(Behave.Runtime.Tree)}, null);
					if (method3==null || method3.ReturnType!=typeof(void))
					{
						method3=null;
					}
					not2=method3!=null;
				}
				property=targetType.GetProperty("WaitAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, typeof(Behave.Runtime.BehaveResult), new Type[0], null);
				if (property!=null)
				{
					if (method2==null) 
					{
						method2=property.GetGetMethod();
						not3=true;
					}
					if (method3==null) 
					{
						method3=property.GetSetMethod();
						not4=true;
					}
				}
				if (method!=null)
				{
					if (not0)
					{
						SetInitForward(3, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
					}
					else
					{
						SetInitForward(3, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));
					}
				}
				if (method2!=null)
				{
					if (not3)
					{
						SetTickForward(3, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, method2));
					}
					else if (not1)
					{
						SetTickForward(3, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method2));
					}
					else
					{
						SetTickForward(3, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method2));
					}
				}
				if (method3!=null)
				{
					if (not4)
					{
						SetResetForward(3, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, method3));
					}
					else if (not2)
					{
						SetResetForward(3, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, method3));
					}
					else
					{
						SetResetForward(3, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, method3));
					}
				}
				#endregion
				not0=false;
				not1=false;
				not2=false;
				not3=false;
				not4=false;
				#region Action: Stop
				// Same search for Stop, ID 4.
				method=targetType.GetMethod("InitStopAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
				if (method==null || method.ReturnType!=typeof(Behave.Runtime.BehaveResult))
				{
					method=null;
				}
				method2=targetType.GetMethod("TickStopAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
				if (method2==null || method2.ReturnType!=typeof(Behave.Runtime.BehaveResult))
				{
					method2=null;
				}
				method3=targetType.GetMethod("ResetStopAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
				if (method3==null || method3.ReturnType!=typeof(void))
				{
					method3=null;
				}
				if (method==null)
				{
					method=targetType.GetMethod("InitStopAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] {typeof(Behave.Runtime.Tree)}, null);
					if (method==null || method.ReturnType!=typeof(Behave.Runtime.BehaveResult))
					{
						method=null;
					}
					not0=method!=null;
				}
				if (method2==null)
				{
					method2=targetType.GetMethod("TickStopAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] {typeof(Behave.Runtime.Tree)}, null);
					if (method2==null || method2.ReturnType!=typeof(Behave.Runtime.BehaveResult))
					{
						method2=null;
					}
					not1=method2!=null;
				}
				if (method3==null)
				{
					method3=targetType.GetMethod("ResetStopAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] {typeof(Behave.Runtime.Tree)}, null);
					if (method3==null || method3.ReturnType!=typeof(void))
					{
						method3=null;
					}
					not2=method3!=null;
				}
				property=targetType.GetProperty("StopAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, typeof(Behave.Runtime.BehaveResult), new Type[0], null);
				if (property!=null)
				{
					if (method2==null) 
					{
						method2=property.GetGetMethod();
						not3=true;
					}
					if (method3==null) 
					{
						method3=property.GetSetMethod();
						not4=true;
					}
				}
				if (method!=null)
				{
					if (not0)
					{
						SetInitForward(4, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
					}
					else
					{
						SetInitForward(4, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));
					}
				}
				if (method2!=null)
				{
					if (not3)
					{
						SetTickForward(4, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, method2));
					}
					else if (not1)
					{
						SetTickForward(4, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method2));
					}
					else
					{
						SetTickForward(4, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method2));
					}
				}
				if (method3!=null)
				{
					if (not4)
					{
						SetResetForward(4, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, method3));
					}
					else if (not2)
					{
						SetResetForward(4, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, method3));
					}
					else
					{
						SetResetForward(4, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, method3));
					}
				}
				#endregion
				not0=false;
				not1=false;
				not2=false;
				not3=false;
				not4=false;
				#region Action: SeekPlayer
				// Same search for SeekPlayer, ID 6.
				method=targetType.GetMethod("InitSeekPlayerAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
				if (method==null || method.ReturnType!=typeof(Behave.Runtime.BehaveResult))
				{
					method=null;
				}
				method2=targetType.GetMethod("TickSeekPlayerAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
				if (method2==null || method2.ReturnType!=typeof(Behave.Runtime.BehaveResult))
				{
					method2=null;
				}
				method3=targetType.GetMethod("ResetSeekPlayerAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
				if (method3==null || method3.ReturnType!=typeof(void))
				{
					method3=null;
				}
				if (method==null)
				{
					method=targetType.GetMethod("InitSeekPlayerAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] {typeof(Behave.Runtime.Tree)}, null);
					if (method==null || method.ReturnType!=typeof(Behave.Runtime.BehaveResult))
					{
						method=null;
					}
					not0=method!=null;
				}
				if (method2==null)
				{
					method2=targetType.GetMethod("TickSeekPlayerAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] {typeof(Behave.Runtime.Tree)}, null);
					if (method2==null || method2.ReturnType!=typeof(Behave.Runtime.BehaveResult))
					{
						method2=null;
					}
					not1=method2!=null;
				}
				if (method3==null)
				{
					method3=targetType.GetMethod("ResetSeekPlayerAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] {typeof(Behave.Runtime.Tree)}, null);
					if (method3==null || method3.ReturnType!=typeof(void))
					{
						method3=null;
					}
					not2=method3!=null;
				}
				property=targetType.GetProperty("SeekPlayerAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, typeof(Behave.Runtime.BehaveResult), new Type[0], null);
				if (property!=null)
				{
					if (method2==null) 
					{
						method2=property.GetGetMethod();
						not3=true;
					}
					if (method3==null) 
					{
						method3=property.GetSetMethod();
						not4=true;
					}
				}
				if (method!=null)
				{
					if (not0)
					{
						SetInitForward(6, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
					}
					else
					{
						SetInitForward(6, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));
					}
				}
				if (method2!=null)
				{
					if (not3)
					{
						SetTickForward(6, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, method2));
					}
					else if (not1)
					{
						SetTickForward(6, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method2));
					}
					else
					{
						SetTickForward(6, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method2));
					}
				}
				if (method3!=null)
				{
					if (not4)
					{
						SetResetForward(6, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, method3));
					}
					else if (not2)
					{
						SetResetForward(6, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, method3));
					}
					else
					{
						SetResetForward(6, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, method3));
					}
				}
				#endregion
				not0=false;
				not1=false;
				not2=false;
				not3=false;
				not4=false;
				#region Action: Attack
				// Same search for Attack, ID 7. It is the last action bound, so the flags are not
				// cleared after it.
				method=targetType.GetMethod("InitAttackAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
				if (method==null || method.ReturnType!=typeof(Behave.Runtime.BehaveResult))
				{
					method=null;
				}
				method2=targetType.GetMethod("TickAttackAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
				if (method2==null || method2.ReturnType!=typeof(Behave.Runtime.BehaveResult))
				{
					method2=null;
				}
				method3=targetType.GetMethod("ResetAttackAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
				if (method3==null || method3.ReturnType!=typeof(void))
				{
					method3=null;
				}
				if (method==null)
				{
					method=targetType.GetMethod("InitAttackAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] {typeof(Behave.Runtime.Tree)}, null);
					if (method==null || method.ReturnType!=typeof(Behave.Runtime.BehaveResult))
					{
						method=null;
					}
					not0=method!=null;
				}
				if (method2==null)
				{
					method2=targetType.GetMethod("TickAttackAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] {typeof(Behave.Runtime.Tree)}, null);
					if (method2==null || method2.ReturnType!=typeof(Behave.Runtime.BehaveResult))
					{
						method2=null;
					}
					not1=method2!=null;
				}
				if (method3==null)
				{
					method3=targetType.GetMethod("ResetAttackAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, new Type[] {typeof(Behave.Runtime.Tree)}, null);
					if (method3==null || method3.ReturnType!=typeof(void))
					{
						method3=null;
					}
					not2=method3!=null;
				}
				property=targetType.GetProperty("AttackAction", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.InvokeMethod|System.Reflection.BindingFlags.Public, null, typeof(Behave.Runtime.BehaveResult), new Type[0], null);
				if (property!=null)
				{
					if (method2==null) 
					{
						method2=property.GetGetMethod();
						not3=true;
					}
					if (method3==null) 
					{
						method3=property.GetSetMethod();
						not4=true;
					}
				}
				if (method!=null)
				{
					if (not0)
					{
						SetInitForward(7, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
					}
					else
					{
						SetInitForward(7, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));
					}
				}
				if (method2!=null)
				{
					if (not3)
					{
						SetTickForward(7, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, method2));
					}
					else if (not1)
					{
						SetTickForward(7, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method2));
					}
					else
					{
						SetTickForward(7, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method2));
					}
				}
				if (method3!=null)
				{
					if (not4)
					{
						SetResetForward(7, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, method3));
					}
					else if (not2)
					{
						SetResetForward(7, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, method3));
					}
					else
					{
						SetResetForward(7, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, method3));
					}
				}
				#endregion
			}
		}
		#region Run

		#region Series

		#region Run (c0t20) Series
		/// <summary>
		/// Position in the root series: 0 runs the chase branch Tick1, 1 runs the attack branch
		/// Tick4.
		/// </summary>
		int idx0=0;
		/// <summary>
		/// Set whenever Tick0 runs and cleared by Reset0. It makes Reset0 do work only when the
		/// series ran since its last reset.
		/// </summary>
		bool rst0=false;
		/// <summary>
		/// Root series of two children. A child's Failure resets the series and fails it. A child's
		/// Success moves to the next child, but after the first child this returns Running, so the
		/// second child starts on the following Tick. After both children succeed the series resets
		/// and reports Success.
		/// </summary>
		Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			rst0 = true;
			Behave.Runtime.BehaveResult status;
			switch (idx0) 
			{
				#region Series
				case 0: 
				 status= Tick1(agent, sender, data);
				 break; 
				#endregion
				#region Series
				case 1: 
				 status= Tick4(agent, sender, data);
				 break; 
				#endregion
				// An index beyond the last child counts as finished, so the series resets itself
				// and reports Success.
				default: Reset0(agent, sender, data); return Behave.Runtime.BehaveResult.Success;
			}
			switch (status) 
			{
				case Behave.Runtime.BehaveResult.Success: 
					// Worked example: Tick1 succeeds with idx0 at 0, so idx0 becomes 1. idx0-1 is
					// 0, which has no case below, so Running is returned and Tick4 runs on the
					// next Tick. When Tick4 later succeeds, idx0 reaches 2 and the series
					// completes.
					idx0++;
					if (idx0 >= 2) 
					{
						Reset0(agent, sender, data); 
						return Behave.Runtime.BehaveResult.Success;
					}
					switch (idx0-1) 
					{
						#region Series
						case 1: return Tick0(agent, sender, data);
						#endregion
					}
					// Returning Running here lets one Tick advance the root by at most one child.
					return Behave.Runtime.BehaveResult.Running;
				case Behave.Runtime.BehaveResult.Failure: 
					Reset0(agent, sender, data); 
					return Behave.Runtime.BehaveResult.Failure;
			}
			return Behave.Runtime.BehaveResult.Running; 
		}
		/// <summary>
		/// Resets both children before rst0 is cleared. Each child reset is itself guarded, so only
		/// children that ran send ResetAgent calls.
		/// </summary>
		void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			if (rst0)
			{
				idx0=0;
				Reset1(agent, sender, data);
				Reset4(agent, sender, data);
				rst0=false;
			}
		}
		#endregion

		#region Series (c1t22) Series
		int idx1=0;
		bool rst1=false;
		/// <summary>
		/// Chase branch: the "run" animation, then seeking the player. As in Tick0, a Success from
		/// the first child returns Running, so SeekPlayer starts on the next Tick. For example,
		/// Tick2 succeeds and idx1 becomes 1; the next Tick1 call runs Tick3.
		/// </summary>
		Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			rst1 = true;
			Behave.Runtime.BehaveResult status;
			switch (idx1) 
			{
				#region Action
				case 0: 
				 status= Tick2(agent, sender, data);
				 break; 
				#endregion
				#region Action
				case 1: 
				 status= Tick3(agent, sender, data);
				 break; 
				#endregion
				// An out-of-range index resets the series and reports Success, as in Tick0.
				default: Reset1(agent, sender, data); return Behave.Runtime.BehaveResult.Success;
			}
			switch (status) 
			{
				case Behave.Runtime.BehaveResult.Success: 
					idx1++;
					if (idx1 >= 2) 
					{
						Reset1(agent, sender, data); 
						return Behave.Runtime.BehaveResult.Success;
					}
					// The next child is never started in the same call here, unlike in Tick4.
					return Behave.Runtime.BehaveResult.Running;
				case Behave.Runtime.BehaveResult.Failure: 
					Reset1(agent, sender, data); 
					return Behave.Runtime.BehaveResult.Failure;
			}
			return Behave.Runtime.BehaveResult.Running; 
		}
		void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			if (rst1)
			{
				idx1=0;
				Reset2(agent, sender, data);
				Reset3(agent, sender, data);
				rst1=false;
			}
		}
		#endregion
				
		#region Action (c2t23) Start Animation
		/// <summary>
		/// True when the next TickAgent call for this node should run the action's init step. It is
		/// true at start, after any non-Running result, and after Reset2.
		/// </summary>
		bool init2=true;
		/// <summary>
		/// Marks that this leaf ran, so Reset2 sends a ResetAgent call only in that case.
		/// </summary>
		bool rst2=false;
		/// <summary>
		/// Leaf for StartAnimation with "run" and 0. It dispatches through the sender's TickAgent,
		/// so the sender tree's forwards handle the action. Success and Failure each reset the leaf
		/// right away, and that reset sends a ResetAgent for ID 1 before the result goes up.
		/// </summary>
		Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			rst2 = true;
			var result_ = sender.TickAgent(agent, 1, init2, sender, "run", 0f, data);
			sender.LastTickedAction =1;
			// While the action keeps returning Running, init stays false, so its init step runs
			// once per start. For example, the results Running, Running, Success give init values
			// true, false, false across the three calls.
			init2 = result_ != Behave.Runtime.BehaveResult.Running;
			if (result_ == Behave.Runtime.BehaveResult.Success) 
			{
				Reset2(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			}
			if (result_ == Behave.Runtime.BehaveResult.Failure) 
			{
				Reset2(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
			}
			return Behave.Runtime.BehaveResult.Running;
		}
		/// <summary>
		/// Puts init back to true and, only if the leaf ran since its last reset, forwards a reset
		/// for ID 1 with the same parameters used for the tick.
		/// </summary>
		void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			if (rst2)
			{
				init2=true;
				sender.ResetAgent(agent, 1, sender, "run", 0f, data);
				rst2=false;
			}
		}
		#endregion
				
		#region Action (c3t24) Seek Player
		bool init3=true;
		bool rst3=false;
		/// <summary>
		/// Leaf for SeekPlayer, ID 6, with an empty string and a floatParameter of 3. Its flow is
		/// the same as Tick2.
		/// </summary>
		Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			rst3 = true;
			var result_ = sender.TickAgent(agent, 6, init3, sender, "", 3f, data);
			sender.LastTickedAction =6;
			init3 = result_ != Behave.Runtime.BehaveResult.Running;
			if (result_ == Behave.Runtime.BehaveResult.Success) 
			{
				Reset3(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			}
			if (result_ == Behave.Runtime.BehaveResult.Failure) 
			{
				Reset3(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
			}
			return Behave.Runtime.BehaveResult.Running;
		}
		/// <summary>
		/// Resets SeekPlayer with the same empty string and 3 used for the tick.
		/// </summary>
		void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			if (rst3)
			{
				init3=true;
				sender.ResetAgent(agent, 6, sender, "", 3f, data);
				rst3=false;
			}
		}
		#endregion

		#region Series (c4t25) Series
		/// <summary>
		/// Position in the attack series: 0 Stop (Tick5), 1 "attack" animation (Tick8), 2 Attack
		/// (Tick6), 3 Wait (Tick7). The methods are numbered out of step order, so the index and
		/// the method number differ.
		/// </summary>
		int idx4=0;
		bool rst4=false;
		/// <summary>
		/// Attack branch of four children. Unlike Tick0 and Tick1, a Success moves on to the next
		/// child within the same call through recursion, so a run of children that succeed at once
		/// completes in one Tick. A Running child ends the call, and the next Tick resumes at that
		/// child.
		/// </summary>
		Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			rst4 = true;
			Behave.Runtime.BehaveResult status;
			switch (idx4) 
			{
				#region Action
				case 0: 
				 status= Tick5(agent, sender, data);
				 break; 
				#endregion
				#region Action
				case 1: 
				 status= Tick8(agent, sender, data);
				 break; 
				#endregion
				#region Action
				case 2: 
				 status= Tick6(agent, sender, data);
				 break; 
				#endregion
				#region Action
				case 3: 
				 status= Tick7(agent, sender, data);
				 break; 
				#endregion
				// An out-of-range index resets the series and reports Success.
				default: Reset4(agent, sender, data); return Behave.Runtime.BehaveResult.Success;
			}
			switch (status) 
			{
				case Behave.Runtime.BehaveResult.Success: 
					idx4++;
					if (idx4 >= 4) 
					{
						Reset4(agent, sender, data); 
						return Behave.Runtime.BehaveResult.Success;
					}
					// Worked example: Stop succeeds, so idx4 becomes 1 and idx4-1 is 0; Tick4
					// recurses and runs the "attack" animation. If that returns Running, Running
					// goes up and idx4 stays 1 for the next Tick. Success from Wait makes idx4
					// reach 4 and return Success before this switch, so case 3 is never reached.
					switch (idx4-1) 
					{
						#region Action
						case 0: return Tick4(agent, sender, data);
						#endregion
						#region Action
						case 1: return Tick4(agent, sender, data);
						#endregion
						#region Action
						case 2: return Tick4(agent, sender, data);
						#endregion
						#region Action
						case 3: return Tick4(agent, sender, data);
						#endregion
					}
					return Behave.Runtime.BehaveResult.Running;
				case Behave.Runtime.BehaveResult.Failure: 
					Reset4(agent, sender, data); 
					return Behave.Runtime.BehaveResult.Failure;
			}
			return Behave.Runtime.BehaveResult.Running; 
		}
		/// <summary>
		/// Children are reset in step order (Stop, animation, Attack, Wait). The guards skip any
		/// that did not run since their last reset.
		/// </summary>
		void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			if (rst4)
			{
				idx4=0;
				Reset5(agent, sender, data);
				Reset8(agent, sender, data);
				Reset6(agent, sender, data);
				Reset7(agent, sender, data);
				rst4=false;
			}
		}
		#endregion
				
		#region Action (c5t28) Stop
		bool init5=true;
		bool rst5=false;
		/// <summary>
		/// Leaf for Stop, ID 4, with an empty string and 0. Its flow is the same as Tick2.
		/// </summary>
		Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			rst5 = true;
			var result_ = sender.TickAgent(agent, 4, init5, sender, "", 0f, data);
			sender.LastTickedAction =4;
			init5 = result_ != Behave.Runtime.BehaveResult.Running;
			if (result_ == Behave.Runtime.BehaveResult.Success) 
			{
				Reset5(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			}
			if (result_ == Behave.Runtime.BehaveResult.Failure) 
			{
				Reset5(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
			}
			return Behave.Runtime.BehaveResult.Running;
		}
		void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			if (rst5)
			{
				init5=true;
				sender.ResetAgent(agent, 4, sender, "", 0f, data);
				rst5=false;
			}
		}
		#endregion
				
		#region Action (c6t29) Attack
		bool init6=true;
		bool rst6=false;
		/// <summary>
		/// Leaf for Attack, ID 7, with an empty string and 0. It runs third in the attack series,
		/// after the "attack" animation.
		/// </summary>
		Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			rst6 = true;
			var result_ = sender.TickAgent(agent, 7, init6, sender, "", 0f, data);
			sender.LastTickedAction =7;
			init6 = result_ != Behave.Runtime.BehaveResult.Running;
			if (result_ == Behave.Runtime.BehaveResult.Success) 
			{
				Reset6(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			}
			if (result_ == Behave.Runtime.BehaveResult.Failure) 
			{
				Reset6(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
			}
			return Behave.Runtime.BehaveResult.Running;
		}
		void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			if (rst6)
			{
				init6=true;
				sender.ResetAgent(agent, 7, sender, "", 0f, data);
				rst6=false;
			}
		}
		#endregion
				
		#region Action (c7t30) Wait
		bool init7=true;
		bool rst7=false;
		/// <summary>
		/// Leaf for Wait, ID 3, with a floatParameter of 0.1. It is the last step of the attack
		/// series, so its Success completes Tick4 and then the root series.
		/// </summary>
		Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			rst7 = true;
			var result_ = sender.TickAgent(agent, 3, init7, sender, "", 0.1f, data);
			sender.LastTickedAction =3;
			init7 = result_ != Behave.Runtime.BehaveResult.Running;
			if (result_ == Behave.Runtime.BehaveResult.Success) 
			{
				Reset7(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			}
			if (result_ == Behave.Runtime.BehaveResult.Failure) 
			{
				Reset7(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
			}
			return Behave.Runtime.BehaveResult.Running;
		}
		void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			if (rst7)
			{
				init7=true;
				// The reset repeats the 0.1 parameter, so a reset forward sees the same values as
				// the tick did.
				sender.ResetAgent(agent, 3, sender, "", 0.1f, data);
				rst7=false;
			}
		}
		#endregion
				
		#region Action (c8t31) Start Animation
		bool init8=true;
		bool rst8=false;
		/// <summary>
		/// Leaf for StartAnimation, ID 1, with "attack". It shares ID 1 with Tick2 but keeps its
		/// own init and reset flags, so each animation step starts and resets independently.
		/// </summary>
		Behave.Runtime.BehaveResult Tick8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			rst8 = true;
			var result_ = sender.TickAgent(agent, 1, init8, sender, "attack", 0f, data);
			sender.LastTickedAction =1;
			init8 = result_ != Behave.Runtime.BehaveResult.Running;
			if (result_ == Behave.Runtime.BehaveResult.Success) 
			{
				Reset8(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			}
			if (result_ == Behave.Runtime.BehaveResult.Failure) 
			{
				Reset8(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
			}
			return Behave.Runtime.BehaveResult.Running;
		}
		void Reset8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			if (rst8)
			{
				init8=true;
				// Resets ID 1 with "attack". For ID 1, a reset delegate or typed reset method
				// receives whichever animation name belongs to the leaf being reset.
				sender.ResetAgent(agent, 1, sender, "attack", 0f, data);
				rst8=false;
			}
		}
		#endregion
		#endregion

		#endregion
	}
