/*
 * Runs a fixed behaviour tree named MOB.WormChase and sends each of its leaf actions to code on
 * the agent. Tick enters a root sequence that plays the "crawl" StartAnimation and runs
 * SeekPlayer, then runs Stop, lets the agent's SelectTopPriority choose "attack_01" or
 * "attack_02", runs Attack and ends with a Wait. Each leaf calls TickAgent or ResetAgent on the
 * sender tree with an action ID. Those methods call the forward delegate registered for that ID,
 * or fall back to methods on a BABehaviourLibrary_BehaviourImpl agent, or to agent.Tick and
 * agent.Reset. ReflectForwards fills the forward slots by name lookup, and per-node rst, init and
 * idx fields carry progress between ticks until a reset clears them.
 */
using System;
using Behave.Runtime;

        /// <summary>
        /// Holds the whole tree in code: each node is a TickN/ResetN pair with its own private
        /// state fields, and the public overrides connect that state to the Behave runtime and to
        /// the agent.
        /// </summary>
        public class BTBehaviourLibraryC0T1 : Tree
        {
            /// <summary>
            /// Set to Resources.Time at the start of every public Tick; nothing else in this class
            /// reads or writes it.
            /// </summary>
            private float lastTickTime;
            /// <summary>
            /// Integer copy of whichever of lastTickedAction or lastTickedDecorator was assigned
            /// most recently through the two setters below, so it can hold either an action ID or a
            /// decorator ID.
            /// </summary>
            private int lastTicked;

            /// <summary>
            /// Forward slots for ID 1, which TickAgent and ResetAgent route to the StartAnimation
            /// branches. Each action has eight slots: init in full or short delegate shape, tick in
            /// full, short or property shape, and reset in full, short or property shape. The
            /// Set…Forward methods clear the sibling slots whenever they store a non-null delegate,
            /// so normally at most one delegate per stage is live.
            /// </summary>
            private TickForward AIFStartAnimation;
            private TickForwardShort AIFSStartAnimation;
            private TickForward ATFStartAnimation;
            private TickForwardShort ATFSStartAnimation;
            private TickForwardProperty ATFPStartAnimation;
            private ResetForward ARFStartAnimation;
            private ResetForwardShort ARFSStartAnimation;
            private ResetForwardProperty ARFPStartAnimation;
            /// <summary>
            /// The same eight slots for ID 3, used by the Wait branches.
            /// </summary>
            private TickForward AIFWait;
            private TickForwardShort AIFSWait;
            private TickForward ATFWait;
            private TickForwardShort ATFSWait;
            private TickForwardProperty ATFPWait;
            private ResetForward ARFWait;
            private ResetForwardShort ARFSWait;
            private ResetForwardProperty ARFPWait;
            /// <summary>
            /// The same eight slots for ID 4, used by the Stop branches.
            /// </summary>
            private TickForward AIFStop;
            private TickForwardShort AIFSStop;
            private TickForward ATFStop;
            private TickForwardShort ATFSStop;
            private TickForwardProperty ATFPStop;
            private ResetForward ARFStop;
            private ResetForwardShort ARFSStop;
            private ResetForwardProperty ARFPStop;
            /// <summary>
            /// The same eight slots for ID 6, used by the SeekPlayer branches.
            /// </summary>
            private TickForward AIFSeekPlayer;
            private TickForwardShort AIFSSeekPlayer;
            private TickForward ATFSeekPlayer;
            private TickForwardShort ATFSSeekPlayer;
            private TickForwardProperty ATFPSeekPlayer;
            private ResetForward ARFSeekPlayer;
            private ResetForwardShort ARFSSeekPlayer;
            private ResetForwardProperty ARFPSeekPlayer;
            /// <summary>
            /// The same eight slots for ID 7, used by the Attack branches.
            /// </summary>
            private TickForward AIFAttack;
            private TickForwardShort AIFSAttack;
            private TickForward ATFAttack;
            private TickForwardShort ATFSAttack;
            private TickForwardProperty ATFPAttack;
            private ResetForward ARFAttack;
            private ResetForwardShort ARFSAttack;
            private ResetForwardProperty ARFPAttack;

            /// <summary>
            /// Exposes as an integer the context captured from the sender at the start of Tick;
            /// Reset puts it back to Unknown.
            /// </summary>
            public override int ActiveContext { get { return (int)activeContext; } }
            public override float Frequency { get { return 0; } }
            /// <summary>
            /// Setter only. Each leaf Tick method sets it on the sender after its TickAgent call,
            /// passing the action ID (for example 6 after SeekPlayer). The value is cast to
            /// ActionType and also copied into lastTicked.
            /// </summary>
            public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } }
            /// <summary>
            /// Setter only. It stores the decorator ID and, like the action setter, overwrites
            /// lastTicked. None of the Tick methods in this class set it.
            /// </summary>
            public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
            /// <summary>
            /// Fixed tree name, which ToString also returns.
            /// </summary>
            public override string Name { get { return "MOB.WormChase"; } }
            public override string ToString() { return Name; }
            /// <summary>
            /// Copy of the init flag passed to the current or most recent TickAgent call.
            /// </summary>
            private bool m_Init;
            /// <summary>
            /// Reports m_Init. Code invoked from inside TickAgent can read it to learn whether that
            /// call is the first tick of its action. This matters for the short and property
            /// delegate shapes, which get no init argument.
            /// </summary>
            public override bool TickInit { get { return m_Init; } }
            /// <summary>
            /// No asset data is attached to this tree.
            /// </summary>
            public override object AssetData { get { return null; } }

            /// <summary>
            /// Entry point for one tick of the whole tree. It records the sender's context and the
            /// current time, runs the root sequence Tick1 and returns its result. Running means the
            /// tree must be ticked again to continue from where it stopped.
            /// </summary>
            public override BehaveResult Tick(IAgent agent, Tree sender, object data)
            {
                // The sender is this tree when it is ticked directly, or an outer tree when this
                // one runs as part of it.
                activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
                // Stored only for record; no method in this class reads lastTickTime.
                lastTickTime = Resources.Time;

                // Tick1 is the root sequence. All node progress lives in the idx, init and rst
                // fields that it and its children update.
                BehaveResult result = Tick1(agent, sender, data);
                
                // A tree resets itself on completion only when it is its own sender; an outer
                // sender is left to do the reset. Tick1 already calls Reset1 on Success or
                // Failure, and Reset1 returns early once rst1 is false. So here Reset mostly
                // clears the last-ticked and context fields.
                if( result != BehaveResult.Running && sender == (Tree)this )
                {
                    Reset(agent, sender, data);
                }

                return result;
            }
            /// <summary>
            /// Clears the tracking fields, then resets the root sequence. Each node's reset returns
            /// at once unless that node was ticked since its last reset, so calling this on an idle
            /// tree makes no agent calls.
            /// </summary>
            public override void Reset(IAgent agent, Tree sender, object data)
            {
                lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
                lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
                activeContext = BLBehaviourLibrary.ContextType.Unknown;
                
                // Cascades through Reset4 and Reset5 down to the leaves, which call ResetAgent on
                // the sender for each action that actually ran.
                Reset1(agent, sender, data);
            }
            /// <summary>
            /// Runs one tick of action id for the agent. When init is true, the action's init
            /// forward runs first, and a Failure from it ends the call. Then the tick forward runs
            /// and its result is returned. Each stage tries the full delegate, then the short
            /// delegate, then the property delegate (tick stage only), then the matching method on
            /// a BABehaviourLibrary_BehaviourImpl agent. If none of these applies, or the id is not
            /// 1, 3, 4, 6 or 7, agent.Tick(sender, init) decides.
            /// </summary>
            public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
            {
                // activeID holds the ID being run for the length of the call and is set back to -1
                // on each return path below.
                activeID = id;
                // Published through TickInit while this call runs.
                m_Init = init;
                BehaveResult result;

                switch( id )
                {
                    case 1:
                        // Init work happens only on the first tick of an action. Leaf nodes pass
                        // init as true until TickAgent has returned Running once for them.
                        if( init )
                        {
                            // The full-shape init delegate wins over the short one. Any result
                            // other than Failure, Running included, lets the tick stage run in the
                            // same call.
                            if( AIFStartAnimation != null )
                            {
                                if( AIFStartAnimation.Invoke(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure )
                                {
                                    activeID = -1;
                                    return BehaveResult.Failure;
                                }
                            }
                            else if( AIFSStartAnimation != null )
                            {
                                if( AIFSStartAnimation.Invoke(sender) == BehaveResult.Failure )
                                {
                                    activeID = -1;
                                    return BehaveResult.Failure;
                                }
                            }
                            else if( agent is BABehaviourLibrary_BehaviourImpl )
                            {
                                if( ((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure )
                                {
                                    activeID = -1;
                                    return BehaveResult.Failure;
                                }
                            }
                        }
            
                        // Tick stage: the first non-null shape is invoked and its result returned
                        // directly, so the agent.Tick fallback at the end is not reached.
                        if( ATFStartAnimation != null )
                        {
                            result = ATFStartAnimation.Invoke(sender, stringParameter, floatParameter, agent, data);
                            activeID = -1;
                            return result;
                        }
                        else if( ATFSStartAnimation != null )
                        {
                            result = ATFSStartAnimation.Invoke(sender);
                            activeID = -1;
                            return result;
                        }
                        else if( ATFPStartAnimation != null )
                        {
                            // The property shape takes no arguments, so the string and float
                            // parameters the leaf passed ("crawl", "attack_01" and so on) never
                            // reach it.
                            result = ATFPStartAnimation.Invoke();
                            activeID = -1;
                            return result;
                        }
                        else if( agent is BABehaviourLibrary_BehaviourImpl )
                        {
                            // Used only when no tick delegate of any shape is registered for ID 1.
                            result = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
                            activeID = -1;
                            return result;
                        }
                        
                        // Reached only when no tick delegate exists and the agent is not a
                        // BABehaviourLibrary_BehaviourImpl. Control then goes to agent.Tick below,
                        // after any init delegate has already run.
                        break;
                    // ID 3 follows the same pattern with the Wait slots and methods; Tick7 uses it
                    // with float parameter 0.1.
                    case 3:
                        if( init )
                        {
                            if( AIFWait != null )
                            {
                                if( AIFWait.Invoke(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure )
                                {
                                    activeID = -1;
                                    return BehaveResult.Failure;
                                }
                            }
                            else if( AIFSWait != null )
                            {
                                if( AIFSWait.Invoke(sender) == BehaveResult.Failure )
                                {
                                    activeID = -1;
                                    return BehaveResult.Failure;
                                }
                            }
                            else if( agent is BABehaviourLibrary_BehaviourImpl )
                            {
                                if( ((BABehaviourLibrary_BehaviourImpl)agent).InitWaitAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure )
                                {
                                    activeID = -1;
                                    return BehaveResult.Failure;
                                }
                            }
                        }
            
                        if( ATFWait != null )
                        {
                            result = ATFWait.Invoke(sender, stringParameter, floatParameter, agent, data);
                            activeID = -1;
                            return result;
                        }
                        else if( ATFSWait != null )
                        {
                            result = ATFSWait.Invoke(sender);
                            activeID = -1;
                            return result;
                        }
                        else if( ATFPWait != null )
                        {
                            result = ATFPWait.Invoke();
                            activeID = -1;
                            return result;
                        }
                        else if( agent is BABehaviourLibrary_BehaviourImpl )
                        {
                            result = ((BABehaviourLibrary_BehaviourImpl)agent).TickWaitAction(sender, stringParameter, floatParameter, agent, data);
                            activeID = -1;
                            return result;
                        }
                        
                        break;
                    // ID 4, the Stop action; Tick9 uses it with an empty string and 0.
                    case 4:
                        if( init )
                        {
                            if( AIFStop != null )
                            {
                                if( AIFStop.Invoke(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure )
                                {
                                    activeID = -1;
                                    return BehaveResult.Failure;
                                }
                            }
                            else if( AIFSStop != null )
                            {
                                if( AIFSStop.Invoke(sender) == BehaveResult.Failure )
                                {
                                    activeID = -1;
                                    return BehaveResult.Failure;
                                }
                            }
                            else if( agent is BABehaviourLibrary_BehaviourImpl )
                            {
                                if( ((BABehaviourLibrary_BehaviourImpl)agent).InitStopAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure )
                                {
                                    activeID = -1;
                                    return BehaveResult.Failure;
                                }
                            }
                        }
            
                        if( ATFStop != null )
                        {
                            result = ATFStop.Invoke(sender, stringParameter, floatParameter, agent, data);
                            activeID = -1;
                            return result;
                        }
                        else if( ATFSStop != null )
                        {
                            result = ATFSStop.Invoke(sender);
                            activeID = -1;
                            return result;
                        }
                        else if( ATFPStop != null )
                        {
                            result = ATFPStop.Invoke();
                            activeID = -1;
                            return result;
                        }
                        else if( agent is BABehaviourLibrary_BehaviourImpl )
                        {
                            result = ((BABehaviourLibrary_BehaviourImpl)agent).TickStopAction(sender, stringParameter, floatParameter, agent, data);
                            activeID = -1;
                            return result;
                        }
                        
                        break;
                    // ID 6, the SeekPlayer action; Tick0 passes float 3.0 here.
                    case 6:
                        if( init )
                        {
                            if( AIFSeekPlayer != null )
                            {
                                if( AIFSeekPlayer.Invoke(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure )
                                {
                                    activeID = -1;
                                    return BehaveResult.Failure;
                                }
                            }
                            else if( AIFSSeekPlayer != null )
                            {
                                if( AIFSSeekPlayer.Invoke(sender) == BehaveResult.Failure )
                                {
                                    activeID = -1;
                                    return BehaveResult.Failure;
                                }
                            }
                            else if( agent is BABehaviourLibrary_BehaviourImpl )
                            {
                                if( ((BABehaviourLibrary_BehaviourImpl)agent).InitSeekPlayerAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure )
                                {
                                    activeID = -1;
                                    return BehaveResult.Failure;
                                }
                            }
                        }
            
                        if( ATFSeekPlayer != null )
                        {
                            result = ATFSeekPlayer.Invoke(sender, stringParameter, floatParameter, agent, data);
                            activeID = -1;
                            return result;
                        }
                        else if( ATFSSeekPlayer != null )
                        {
                            result = ATFSSeekPlayer.Invoke(sender);
                            activeID = -1;
                            return result;
                        }
                        else if( ATFPSeekPlayer != null )
                        {
                            result = ATFPSeekPlayer.Invoke();
                            activeID = -1;
                            return result;
                        }
                        else if( agent is BABehaviourLibrary_BehaviourImpl )
                        {
                            result = ((BABehaviourLibrary_BehaviourImpl)agent).TickSeekPlayerAction(sender, stringParameter, floatParameter, agent, data);
                            activeID = -1;
                            return result;
                        }
                        
                        break;
                    // ID 7, the Attack action; Tick8 passes an empty string and 0.
                    case 7:
                        if( init )
                        {
                            if( AIFAttack != null )
                            {
                                if( AIFAttack.Invoke(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure )
                                {
                                    activeID = -1;
                                    return BehaveResult.Failure;
                                }
                            }
                            else if( AIFSAttack != null )
                            {
                                if( AIFSAttack.Invoke(sender) == BehaveResult.Failure )
                                {
                                    activeID = -1;
                                    return BehaveResult.Failure;
                                }
                            }
                            else if( agent is BABehaviourLibrary_BehaviourImpl )
                            {
                                if( ((BABehaviourLibrary_BehaviourImpl)agent).InitAttackAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure )
                                {
                                    activeID = -1;
                                    return BehaveResult.Failure;
                                }
                            }
                        }
            
                        if( ATFAttack != null )
                        {
                            result = ATFAttack.Invoke(sender, stringParameter, floatParameter, agent, data);
                            activeID = -1;
                            return result;
                        }
                        else if( ATFSAttack != null )
                        {
                            result = ATFSAttack.Invoke(sender);
                            activeID = -1;
                            return result;
                        }
                        else if( ATFPAttack != null )
                        {
                            result = ATFPAttack.Invoke();
                            activeID = -1;
                            return result;
                        }
                        else if( agent is BABehaviourLibrary_BehaviourImpl )
                        {
                            result = ((BABehaviourLibrary_BehaviourImpl)agent).TickAttackAction(sender, stringParameter, floatParameter, agent, data);
                            activeID = -1;
                            return result;
                        }
                        
                        break;
                }
                
                // Fallback for IDs this tree does not handle, and for actions with neither a
                // forward nor a BABehaviourLibrary_BehaviourImpl agent. The init flag is passed on
                // unchanged.
                result = agent.Tick(sender, init);
                activeID = -1;
                return result;
            }
            /// <summary>
            /// Resets action id after its node finished or was abandoned. The first registered
            /// reset shape (full, short, then property) is invoked and the method returns.
            /// Otherwise a BABehaviourLibrary_BehaviourImpl agent's Reset…Action runs, and
            /// agent.Reset(sender) then runs as well, just as it does for IDs outside the switch.
            /// </summary>
            public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
            {
                // Set for the length of the call and put back to -1 before each return.
                activeID = id;
                
                switch( id )
                {
                    case 1:
                        // Reset shapes are tried in the same order as the tick shapes in
                        // TickAgent.
                        if( ARFStartAnimation != null )
                        {
                            ARFStartAnimation.Invoke(sender, stringParameter, floatParameter, agent, data);
                            activeID = -1;
                            return;
                        }
                        else if( ARFSStartAnimation != null )
                        {
                            ARFSStartAnimation.Invoke(sender);
                            activeID = -1;
                            return;
                        }
                        else if( ARFPStartAnimation != null )
                        {
                            // The property shape is a setter, so resetting writes
                            // BehaveResult.Success into the target's property.
                            ARFPStartAnimation.Invoke(BehaveResult.Success);
                            activeID = -1;
                            return;
                        }
                        else if( agent is BABehaviourLibrary_BehaviourImpl )
                        {
                            ((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
                        }
            
                        // The agent-method branch above has no return, so in that case both the
                        // agent's own reset method and agent.Reset below run.
                        break;
                    case 3:
                        if( ARFWait != null )
                        {
                            ARFWait.Invoke(sender, stringParameter, floatParameter, agent, data);
                            activeID = -1;
                            return;
                        }
                        else if( ARFSWait != null )
                        {
                            ARFSWait.Invoke(sender);
                            activeID = -1;
                            return;
                        }
                        else if( ARFPWait != null )
                        {
                            ARFPWait.Invoke(BehaveResult.Success);
                            activeID = -1;
                            return;
                        }
                        else if( agent is BABehaviourLibrary_BehaviourImpl )
                        {
                            ((BABehaviourLibrary_BehaviourImpl)agent).ResetWaitAction(sender, stringParameter, floatParameter, agent, data);
                        }
            
                        break;
                    case 4:
                        if( ARFStop != null )
                        {
                            ARFStop.Invoke(sender, stringParameter, floatParameter, agent, data);
                            activeID = -1;
                            return;
                        }
                        else if( ARFSStop != null )
                        {
                            ARFSStop.Invoke(sender);
                            activeID = -1;
                            return;
                        }
                        else if( ARFPStop != null )
                        {
                            ARFPStop.Invoke(BehaveResult.Success);
                            activeID = -1;
                            return;
                        }
                        else if( agent is BABehaviourLibrary_BehaviourImpl )
                        {
                            ((BABehaviourLibrary_BehaviourImpl)agent).ResetStopAction(sender, stringParameter, floatParameter, agent, data);
                        }
            
                        break;
                    case 6:
                        if( ARFSeekPlayer != null )
                        {
                            ARFSeekPlayer.Invoke(sender, stringParameter, floatParameter, agent, data);
                            activeID = -1;
                            return;
                        }
                        else if( ARFSSeekPlayer != null )
                        {
                            ARFSSeekPlayer.Invoke(sender);
                            activeID = -1;
                            return;
                        }
                        else if( ARFPSeekPlayer != null )
                        {
                            ARFPSeekPlayer.Invoke(BehaveResult.Success);
                            activeID = -1;
                            return;
                        }
                        else if( agent is BABehaviourLibrary_BehaviourImpl )
                        {
                            ((BABehaviourLibrary_BehaviourImpl)agent).ResetSeekPlayerAction(sender, stringParameter, floatParameter, agent, data);
                        }
            
                        break;
                    case 7:
                        if( ARFAttack != null )
                        {
                            ARFAttack.Invoke(sender, stringParameter, floatParameter, agent, data);
                            activeID = -1;
                            return;
                        }
                        else if( ARFSAttack != null )
                        {
                            ARFSAttack.Invoke(sender);
                            activeID = -1;
                            return;
                        }
                        else if( ARFPAttack != null )
                        {
                            ARFPAttack.Invoke(BehaveResult.Success);
                            activeID = -1;
                            return;
                        }
                        else if( agent is BABehaviourLibrary_BehaviourImpl )
                        {
                            ((BABehaviourLibrary_BehaviourImpl)agent).ResetAttackAction(sender, stringParameter, floatParameter, agent, data);
                        }
            
                        break;
                }
                
                // Runs for unknown IDs, for IDs with no reset delegate, and after an agent's own
                // Reset…Action.
                agent.Reset(sender);
                activeID = -1;
            }
            
            /// <summary>
            /// Registers the full-shape init delegate for an action ID. A non-null delegate evicts
            /// the short-shape init slot, so TickAgent cannot pick a stale one. Passing null clears
            /// only this slot and leaves any short delegate in place. IDs other than 1, 3, 4, 6 and
            /// 7 are only logged.
            /// </summary>
            public override void SetInitForward(int id, TickForward init)
            {
                switch( id )
                {
                    case 1:
                        AIFStartAnimation = init;
                        // Eviction happens only for a non-null value; the null case removes this
                        // registration without touching the other shape.
                        if( init != null )
                        {
                            AIFSStartAnimation = null;
                        }
                        
                        break;
                    case 3:
                        AIFWait = init;
                        if( init != null )
                        {
                            AIFSWait = null;
                        }
                        
                        break;
                    case 4:
                        AIFStop = init;
                        if( init != null )
                        {
                            AIFSStop = null;
                        }
                        
                        break;
                    case 6:
                        AIFSeekPlayer = init;
                        if( init != null )
                        {
                            AIFSSeekPlayer = null;
                        }
                        
                        break;
                    case 7:
                        AIFAttack = init;
                        if( init != null )
                        {
                            AIFSAttack = null;
                        }
                        
                        break;
                    // IDs not in this tree land here. The message includes what
                    // BLBehaviourLibrary.IsAction and IsDecorator report for the ID, and nothing
                    // is stored.
                    default:
                        Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                        break;
                }
            }
            /// <summary>
            /// Registers the full-shape tick delegate. A non-null value clears both the short and
            /// the property tick slots for that ID, so only one tick shape stays live.
            /// </summary>
            public override void SetTickForward(int id, TickForward tick)
            {
                switch( id )
                {
                    case 1:
                        ATFStartAnimation = tick;
                        if( tick != null )
                        {
                            ATFSStartAnimation = null;
                        }
                        // This second check clears the property shape. Both checks test the same
                        // value, so a null tick clears neither sibling.
                        if( tick != null )
                        {
                            ATFPStartAnimation = null;
                        }
                        
                        break;
                    case 3:
                        ATFWait = tick;
                        if( tick != null )
                        {
                            ATFSWait = null;
                        }
                        if( tick != null )
                        {
                            ATFPWait = null;
                        }
                        
                        break;
                    case 4:
                        ATFStop = tick;
                        if( tick != null )
                        {
                            ATFSStop = null;
                        }
                        if( tick != null )
                        {
                            ATFPStop = null;
                        }
                        
                        break;
                    case 6:
                        ATFSeekPlayer = tick;
                        if( tick != null )
                        {
                            ATFSSeekPlayer = null;
                        }
                        if( tick != null )
                        {
                            ATFPSeekPlayer = null;
                        }
                        
                        break;
                    case 7:
                        ATFAttack = tick;
                        if( tick != null )
                        {
                            ATFSAttack = null;
                        }
                        if( tick != null )
                        {
                            ATFPAttack = null;
                        }
                        
                        break;
                    default:
                        // Unknown IDs are logged with the same IsAction and IsDecorator details
                        // and not stored.
                        Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                        break;
                }
            }
            /// <summary>
            /// Full-shape reset registration. It evicts the short and property reset slots in the
            /// same way SetTickForward does.
            /// </summary>
            public override void SetResetForward(int id, ResetForward reset) 
            {
                switch( id )
                {
                    case 1:
                        ARFStartAnimation = reset;
                        if( reset != null )
                        {
                            ARFSStartAnimation = null;
                        }
                        if( reset != null )
                        {
                            ARFPStartAnimation = null;
                        }
                        
                        break;
                    case 3:
                        ARFWait = reset;
                        if( reset != null )
                        {
                            ARFSWait = null;
                        }
                        if( reset != null )
                        {
                            ARFPWait = null;
                        }
                        
                        break;
                    case 4:
                        ARFStop = reset;
                        if( reset != null )
                        {
                            ARFSStop = null;
                        }
                        if( reset != null )
                        {
                            ARFPStop = null;
                        }
                        
                        break;
                    case 6:
                        ARFSeekPlayer = reset;
                        if( reset != null )
                        {
                            ARFSSeekPlayer = null;
                        }
                        if( reset != null )
                        {
                            ARFPSeekPlayer = null;
                        }
                        
                        break;
                    case 7:
                        ARFAttack = reset;
                        if( reset != null )
                        {
                            ARFSAttack = null;
                        }
                        if( reset != null )
                        {
                            ARFPAttack = null;
                        }
                        
                        break;
                    default:
                        Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                        break;
                }
            }
            /// <summary>
            /// Short-shape init overload, chosen by the delegate's static type. Setting it clears
            /// the full-shape init slot, the mirror of the TickForward overload.
            /// </summary>
            public override void SetInitForward(int id, TickForwardShort init)
            {
                switch( id )
                {
                    case 1:
                        AIFSStartAnimation = init;
                        if( init != null )
                        {
                            AIFStartAnimation = null;
                        }
                        
                        break;
                    case 3:
                        AIFSWait = init;
                        if( init != null )
                        {
                            AIFWait = null;
                        }
                        
                        break;
                    case 4:
                        AIFSStop = init;
                        if( init != null )
                        {
                            AIFStop = null;
                        }
                        
                        break;
                    case 6:
                        AIFSSeekPlayer = init;
                        if( init != null )
                        {
                            AIFSeekPlayer = null;
                        }
                        
                        break;
                    case 7:
                        AIFSAttack = init;
                        if( init != null )
                        {
                            AIFAttack = null;
                        }
                        
                        break;
                    default:
                        Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                        break;
                }
            }
            /// <summary>
            /// Short-shape tick registration; a non-null value clears the full and property tick
            /// slots.
            /// </summary>
            public override void SetTickForward(int id, TickForwardShort tick)
            {
                switch( id )
                {
                    case 1:
                        ATFSStartAnimation = tick;
                        if( tick != null )
                        {
                            ATFStartAnimation = null;
                        }
                        if( tick != null )
                        {
                            ATFPStartAnimation = null;
                        }
                        
                        break;
                    case 3:
                        ATFSWait = tick;
                        if( tick != null )
                        {
                            ATFWait = null;
                        }
                        if( tick != null )
                        {
                            ATFPWait = null;
                        }
                        
                        break;
                    case 4:
                        ATFSStop = tick;
                        if( tick != null )
                        {
                            ATFStop = null;
                        }
                        if( tick != null )
                        {
                            ATFPStop = null;
                        }
                        
                        break;
                    case 6:
                        ATFSSeekPlayer = tick;
                        if( tick != null )
                        {
                            ATFSeekPlayer = null;
                        }
                        if( tick != null )
                        {
                            ATFPSeekPlayer = null;
                        }
                        
                        break;
                    case 7:
                        ATFSAttack = tick;
                        if( tick != null )
                        {
                            ATFAttack = null;
                        }
                        if( tick != null )
                        {
                            ATFPAttack = null;
                        }
                        
                        break;
                    default:
                        Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                        break;
                }
            }
            /// <summary>
            /// Short-shape reset registration; a non-null value clears the full and property reset
            /// slots.
            /// </summary>
            public override void SetResetForward(int id, ResetForwardShort reset) 
            {
                switch( id )
                {
                    case 1:
                        ARFSStartAnimation = reset;
                        if( reset != null )
                        {
                            ARFStartAnimation = null;
                        }
                        if( reset != null )
                        {
                            ARFPStartAnimation = null;
                        }
                        
                        break;
                    case 3:
                        ARFSWait = reset;
                        if( reset != null )
                        {
                            ARFWait = null;
                        }
                        if( reset != null )
                        {
                            ARFPWait = null;
                        }
                        
                        break;
                    case 4:
                        ARFSStop = reset;
                        if( reset != null )
                        {
                            ARFStop = null;
                        }
                        if( reset != null )
                        {
                            ARFPStop = null;
                        }
                        
                        break;
                    case 6:
                        ARFSSeekPlayer = reset;
                        if( reset != null )
                        {
                            ARFSeekPlayer = null;
                        }
                        if( reset != null )
                        {
                            ARFPSeekPlayer = null;
                        }
                        
                        break;
                    case 7:
                        ARFSAttack = reset;
                        if( reset != null )
                        {
                            ARFAttack = null;
                        }
                        if( reset != null )
                        {
                            ARFPAttack = null;
                        }
                        
                        break;
                    default:
                        Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                        break;
                }
            }
            /// <summary>
            /// Property-shape tick registration, which ReflectForwards feeds with a property
            /// getter. A non-null value clears the full and short tick slots. There is no property
            /// shape for init.
            /// </summary>
            public override void SetTickForward(int id, TickForwardProperty tick)
            {
                switch( id )
                {
                    case 1:
                        ATFPStartAnimation = tick;
                        if( tick != null )
                        {
                            ATFStartAnimation = null;
                        }
                        if( tick != null )
                        {
                            ATFSStartAnimation = null;
                        }
                        
                        break;
                    case 3:
                        ATFPWait = tick;
                        if( tick != null )
                        {
                            ATFWait = null;
                        }
                        if( tick != null )
                        {
                            ATFSWait = null;
                        }
                        
                        break;
                    case 4:
                        ATFPStop = tick;
                        if( tick != null )
                        {
                            ATFStop = null;
                        }
                        if( tick != null )
                        {
                            ATFSStop = null;
                        }
                        
                        break;
                    case 6:
                        ATFPSeekPlayer = tick;
                        if( tick != null )
                        {
                            ATFSeekPlayer = null;
                        }
                        if( tick != null )
                        {
                            ATFSSeekPlayer = null;
                        }
                        
                        break;
                    case 7:
                        ATFPAttack = tick;
                        if( tick != null )
                        {
                            ATFAttack = null;
                        }
                        if( tick != null )
                        {
                            ATFSAttack = null;
                        }
                        
                        break;
                    default:
                        Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                        break;
                }
            }
            /// <summary>
            /// Property-shape reset registration, which ReflectForwards feeds with a property
            /// setter. A non-null value clears the full and short reset slots.
            /// </summary>
            public override void SetResetForward(int id, ResetForwardProperty reset) 
            {
                switch( id )
                {
                    case 1:
                        ARFPStartAnimation = reset;
                        if( reset != null )
                        {
                            ARFStartAnimation = null;
                        }
                        if( reset != null )
                        {
                            ARFSStartAnimation = null;
                        }
                        
                        break;
                    case 3:
                        ARFPWait = reset;
                        if( reset != null )
                        {
                            ARFWait = null;
                        }
                        if( reset != null )
                        {
                            ARFSWait = null;
                        }
                        
                        break;
                    case 4:
                        ARFPStop = reset;
                        if( reset != null )
                        {
                            ARFStop = null;
                        }
                        if( reset != null )
                        {
                            ARFSStop = null;
                        }
                        
                        break;
                    case 6:
                        ARFPSeekPlayer = reset;
                        if( reset != null )
                        {
                            ARFSeekPlayer = null;
                        }
                        if( reset != null )
                        {
                            ARFSSeekPlayer = null;
                        }
                        
                        break;
                    case 7:
                        ARFPAttack = reset;
                        if( reset != null )
                        {
                            ARFAttack = null;
                        }
                        if( reset != null )
                        {
                            ARFSAttack = null;
                        }
                        
                        break;
                    default:
                        Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                        break;
                }
            }

            /// <summary>
            /// Binds forward delegates to public instance members of target, one action at a time:
            /// StartAnimation (1), Wait (3), Stop (4), SeekPlayer (6), then Attack (7). For each
            /// action it tries the full signature (Tree, string, float, IAgent, object) first, then
            /// the short (Tree) signature. A BehaveResult property named after the action then
            /// fills any tick or reset still missing. Found members are registered through the
            /// Set…Forward methods, which evict the other shapes; stages where nothing is found
            /// keep whatever was registered before.
            /// </summary>
            public override void ReflectForwards(object target)
            {
                // A null target registers nothing and leaves all slots as they were.
                if( target != null )
                {
                    // The object's actual runtime type is searched, so members declared on a
                    // derived class are found.
                    System.Type targetType = target.GetType();
    
                    System.Reflection.MethodInfo initMethod;
                    System.Reflection.MethodInfo tickMethod;
                    System.Reflection.MethodInfo resetMethod;
                    System.Reflection.PropertyInfo forwardProperty;
                    
                    // These flags record which shape each found member has, and they choose the
                    // delegate type built for it below.
                    bool initShort = false;
                    bool tickShort = false;
                    bool resetShort = false;
                    
                    bool tickProperty = false;
                    bool resetProperty = false;

                    // Full-signature lookup. The argument-type array makes GetMethod pick the
                    // exact overload, so a short overload with the same name is not returned here.
                    initMethod = targetType.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                    // A same-named method with the right parameters but another return type is
                    // discarded, because it could not be bound to a delegate that returns
                    // BehaveResult.
                    if( initMethod != null && !initMethod.ReturnType.Equals(typeof(BehaveResult)) ) initMethod = null;
                    tickMethod = targetType.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                    if( tickMethod != null && !tickMethod.ReturnType.Equals(typeof(BehaveResult)) ) tickMethod = null;
                    resetMethod = targetType.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                    // Reset methods must return void to fit the reset delegate shapes.
                    if( resetMethod != null && !resetMethod.ReturnType.Equals(typeof(void)) ) resetMethod = null;
    
                    // The single-Tree overload is tried only when no full-signature method exists.
                    // If that lookup also fails, initShort stays false, so a full match always
                    // takes precedence.
                    if( initMethod == null )
                    {
                        initMethod = targetType.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
                        if( initMethod != null && !initMethod.ReturnType.Equals(typeof(BehaveResult)) ) initMethod = null;
                        initShort = (initMethod != null);
                    }
                    if( tickMethod == null )
                    {
                        tickMethod = targetType.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
                        if( tickMethod != null && !tickMethod.ReturnType.Equals(typeof(BehaveResult)) ) tickMethod = null;
                        tickShort = (tickMethod != null);
                    }
                    if( resetMethod == null )
                    {
                        resetMethod = targetType.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
                        if( resetMethod != null && !resetMethod.ReturnType.Equals(typeof(void)) ) resetMethod = null;
                        resetShort = (resetMethod != null);
                    }
    
                    // Looks for a non-indexed public BehaveResult property named
                    // StartAnimationAction. Its getter stands in for a missing tick method and its
                    // setter for a missing reset method.
                    forwardProperty = targetType.GetProperty("StartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {}, null);
                    if( forwardProperty != null )
                    {
                        // The property only fills gaps: when both TickStartAnimationAction and a
                        // StartAnimationAction property exist, the method is the one bound.
                        if( tickMethod == null )
                        {
                            tickMethod = forwardProperty.GetGetMethod();
                            tickProperty = true;
                        }
                        if( resetMethod == null )
                        {
                            // GetSetMethod returns null for a read-only property. In that case
                            // resetMethod stays null and no reset is registered, even though
                            // resetProperty is true.
                            resetMethod = forwardProperty.GetSetMethod();
                            resetProperty = true;
                        }
                    }
    
                    // Example: a target whose only init member is public BehaveResult
                    // InitStartAnimationAction(Tree) gets initShort true. A TickForwardShort is
                    // then stored in AIFSStartAnimation, which also clears any full-shape init.
                    if( initMethod != null ) 
                    { 
                        if( initShort )
                        {
                            SetInitForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
                        }
                        else
                        {
                            SetInitForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
                        }
                    }
                    // The property check comes first because tickProperty is true only when
                    // neither method signature was found.
                    if( tickMethod != null ) 
                    { 
                        if( tickProperty )
                        {
                            SetTickForward(1, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
                        }
                        else if( tickShort )
                        {
                            SetTickForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
                        }
                        else
                        {
                            SetTickForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
                        }
                    }
                    // Reset uses the same order. A setter becomes a ResetForwardProperty, which
                    // ResetAgent later calls with BehaveResult.Success.
                    if( resetMethod != null ) 
                    { 
                        if( resetProperty )
                        {
                            SetResetForward(1, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
                        }
                        else if( resetShort )
                        {
                            SetResetForward(1, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
                        }
                        else
                        {
                            SetResetForward(1, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
                        }
                    }
                    
                    // The flags are cleared before the next action. A true flag left over from
                    // StartAnimation would make CreateDelegate build the wrong delegate type for a
                    // Wait method and throw.
                    initShort = false;
                    tickShort = false;
                    resetShort = false;
                    
                    tickProperty = false;
                    resetProperty = false;

                    // Wait (ID 3) repeats the lookup with the Wait member names. Example: take a
                    // target with public BehaveResult TickWaitAction(Tree) and a read-write
                    // BehaveResult WaitAction property. It registers a short tick delegate. Its
                    // reset stage finds neither ResetWaitAction signature, so the WaitAction
                    // setter is used as a property reset.
                    initMethod = targetType.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                    if( initMethod != null && !initMethod.ReturnType.Equals(typeof(BehaveResult)) ) initMethod = null;
                    tickMethod = targetType.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                    if( tickMethod != null && !tickMethod.ReturnType.Equals(typeof(BehaveResult)) ) tickMethod = null;
                    resetMethod = targetType.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                    if( resetMethod != null && !resetMethod.ReturnType.Equals(typeof(void)) ) resetMethod = null;
    
                    if( initMethod == null )
                    {
                        initMethod = targetType.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
                        if( initMethod != null && !initMethod.ReturnType.Equals(typeof(BehaveResult)) ) initMethod = null;
                        initShort = (initMethod != null);
                    }
                    if( tickMethod == null )
                    {
                        tickMethod = targetType.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
                        if( tickMethod != null && !tickMethod.ReturnType.Equals(typeof(BehaveResult)) ) tickMethod = null;
                        tickShort = (tickMethod != null);
                    }
                    if( resetMethod == null )
                    {
                        resetMethod = targetType.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
                        if( resetMethod != null && !resetMethod.ReturnType.Equals(typeof(void)) ) resetMethod = null;
                        resetShort = (resetMethod != null);
                    }
    
                    // For Wait, the property looked up is named WaitAction.
                    forwardProperty = targetType.GetProperty("WaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {}, null);
                    if( forwardProperty != null )
                    {
                        if( tickMethod == null )
                        {
                            tickMethod = forwardProperty.GetGetMethod();
                            tickProperty = true;
                        }
                        if( resetMethod == null )
                        {
                            resetMethod = forwardProperty.GetSetMethod();
                            resetProperty = true;
                        }
                    }
    
                    if( initMethod != null ) 
                    { 
                        if( initShort )
                        {
                            SetInitForward(3, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
                        }
                        else
                        {
                            SetInitForward(3, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
                        }
                    }
                    if( tickMethod != null ) 
                    { 
                        if( tickProperty )
                        {
                            SetTickForward(3, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
                        }
                        else if( tickShort )
                        {
                            SetTickForward(3, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
                        }
                        else
                        {
                            SetTickForward(3, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
                        }
                    }
                    if( resetMethod != null ) 
                    { 
                        if( resetProperty )
                        {
                            SetResetForward(3, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
                        }
                        else if( resetShort )
                        {
                            SetResetForward(3, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
                        }
                        else
                        {
                            SetResetForward(3, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
                        }
                    }
                    
                    // Cleared for the same reason as after StartAnimation, before the Stop members
                    // are looked up.
                    initShort = false;
                    tickShort = false;
                    resetShort = false;
                    
                    tickProperty = false;
                    resetProperty = false;

                    // Stop, ID 4, uses the same three-step lookup with the Stop names.
                    initMethod = targetType.GetMethod("InitStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                    if( initMethod != null && !initMethod.ReturnType.Equals(typeof(BehaveResult)) ) initMethod = null;
                    tickMethod = targetType.GetMethod("TickStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                    if( tickMethod != null && !tickMethod.ReturnType.Equals(typeof(BehaveResult)) ) tickMethod = null;
                    resetMethod = targetType.GetMethod("ResetStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                    if( resetMethod != null && !resetMethod.ReturnType.Equals(typeof(void)) ) resetMethod = null;
    
                    if( initMethod == null )
                    {
                        initMethod = targetType.GetMethod("InitStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
                        if( initMethod != null && !initMethod.ReturnType.Equals(typeof(BehaveResult)) ) initMethod = null;
                        initShort = (initMethod != null);
                    }
                    if( tickMethod == null )
                    {
                        tickMethod = targetType.GetMethod("TickStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
                        if( tickMethod != null && !tickMethod.ReturnType.Equals(typeof(BehaveResult)) ) tickMethod = null;
                        tickShort = (tickMethod != null);
                    }
                    if( resetMethod == null )
                    {
                        resetMethod = targetType.GetMethod("ResetStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
                        if( resetMethod != null && !resetMethod.ReturnType.Equals(typeof(void)) ) resetMethod = null;
                        resetShort = (resetMethod != null);
                    }
    
                    // For Stop, the property looked up is named StopAction.
                    forwardProperty = targetType.GetProperty("StopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {}, null);
                    if( forwardProperty != null )
                    {
                        if( tickMethod == null )
                        {
                            tickMethod = forwardProperty.GetGetMethod();
                            tickProperty = true;
                        }
                        if( resetMethod == null )
                        {
                            resetMethod = forwardProperty.GetSetMethod();
                            resetProperty = true;
                        }
                    }
    
                    if( initMethod != null ) 
                    { 
                        if( initShort )
                        {
                            SetInitForward(4, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
                        }
                        else
                        {
                            SetInitForward(4, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
                        }
                    }
                    if( tickMethod != null ) 
                    { 
                        if( tickProperty )
                        {
                            SetTickForward(4, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
                        }
                        else if( tickShort )
                        {
                            SetTickForward(4, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
                        }
                        else
                        {
                            SetTickForward(4, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
                        }
                    }
                    if( resetMethod != null ) 
                    { 
                        if( resetProperty )
                        {
                            SetResetForward(4, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
                        }
                        else if( resetShort )
                        {
                            SetResetForward(4, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
                        }
                        else
                        {
                            SetResetForward(4, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
                        }
                    }
                    
                    // Cleared again before SeekPlayer.
                    initShort = false;
                    tickShort = false;
                    resetShort = false;
                    
                    tickProperty = false;
                    resetProperty = false;

                    // SeekPlayer, ID 6, uses the same lookup.
                    initMethod = targetType.GetMethod("InitSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                    if( initMethod != null && !initMethod.ReturnType.Equals(typeof(BehaveResult)) ) initMethod = null;
                    tickMethod = targetType.GetMethod("TickSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                    if( tickMethod != null && !tickMethod.ReturnType.Equals(typeof(BehaveResult)) ) tickMethod = null;
                    resetMethod = targetType.GetMethod("ResetSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                    if( resetMethod != null && !resetMethod.ReturnType.Equals(typeof(void)) ) resetMethod = null;
    
                    if( initMethod == null )
                    {
                        initMethod = targetType.GetMethod("InitSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
                        if( initMethod != null && !initMethod.ReturnType.Equals(typeof(BehaveResult)) ) initMethod = null;
                        initShort = (initMethod != null);
                    }
                    if( tickMethod == null )
                    {
                        tickMethod = targetType.GetMethod("TickSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
                        if( tickMethod != null && !tickMethod.ReturnType.Equals(typeof(BehaveResult)) ) tickMethod = null;
                        tickShort = (tickMethod != null);
                    }
                    if( resetMethod == null )
                    {
                        resetMethod = targetType.GetMethod("ResetSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
                        if( resetMethod != null && !resetMethod.ReturnType.Equals(typeof(void)) ) resetMethod = null;
                        resetShort = (resetMethod != null);
                    }
    
                    forwardProperty = targetType.GetProperty("SeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {}, null);
                    if( forwardProperty != null )
                    {
                        if( tickMethod == null )
                        {
                            tickMethod = forwardProperty.GetGetMethod();
                            tickProperty = true;
                        }
                        if( resetMethod == null )
                        {
                            resetMethod = forwardProperty.GetSetMethod();
                            resetProperty = true;
                        }
                    }
    
                    if( initMethod != null ) 
                    { 
                        if( initShort )
                        {
                            SetInitForward(6, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
                        }
                        else
                        {
                            SetInitForward(6, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
                        }
                    }
                    if( tickMethod != null ) 
                    { 
                        if( tickProperty )
                        {
                            SetTickForward(6, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
                        }
                        else if( tickShort )
                        {
                            SetTickForward(6, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
                        }
                        else
                        {
                            SetTickForward(6, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
                        }
                    }
                    if( resetMethod != null ) 
                    { 
                        if( resetProperty )
                        {
                            SetResetForward(6, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
                        }
                        else if( resetShort )
                        {
                            SetResetForward(6, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
                        }
                        else
                        {
                            SetResetForward(6, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
                        }
                    }
                    
                    // Cleared again before Attack.
                    initShort = false;
                    tickShort = false;
                    resetShort = false;
                    
                    tickProperty = false;
                    resetProperty = false;

                    // Attack, ID 7, is the last block, so its flags are not cleared afterwards.
                    initMethod = targetType.GetMethod("InitAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                    if( initMethod != null && !initMethod.ReturnType.Equals(typeof(BehaveResult)) ) initMethod = null;
                    tickMethod = targetType.GetMethod("TickAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                    if( tickMethod != null && !tickMethod.ReturnType.Equals(typeof(BehaveResult)) ) tickMethod = null;
                    resetMethod = targetType.GetMethod("ResetAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                    if( resetMethod != null && !resetMethod.ReturnType.Equals(typeof(void)) ) resetMethod = null;
    
                    if( initMethod == null )
                    {
                        initMethod = targetType.GetMethod("InitAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
                        if( initMethod != null && !initMethod.ReturnType.Equals(typeof(BehaveResult)) ) initMethod = null;
                        initShort = (initMethod != null);
                    }
                    if( tickMethod == null )
                    {
                        tickMethod = targetType.GetMethod("TickAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
                        if( tickMethod != null && !tickMethod.ReturnType.Equals(typeof(BehaveResult)) ) tickMethod = null;
                        tickShort = (tickMethod != null);
                    }
                    if( resetMethod == null )
                    {
                        resetMethod = targetType.GetMethod("ResetAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
                        if( resetMethod != null && !resetMethod.ReturnType.Equals(typeof(void)) ) resetMethod = null;
                        resetShort = (resetMethod != null);
                    }
    
                    forwardProperty = targetType.GetProperty("AttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {}, null);
                    if( forwardProperty != null )
                    {
                        if( tickMethod == null )
                        {
                            tickMethod = forwardProperty.GetGetMethod();
                            tickProperty = true;
                        }
                        if( resetMethod == null )
                        {
                            resetMethod = forwardProperty.GetSetMethod();
                            resetProperty = true;
                        }
                    }
    
                    if( initMethod != null ) 
                    { 
                        if( initShort )
                        {
                            SetInitForward(7, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
                        }
                        else
                        {
                            SetInitForward(7, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
                        }
                    }
                    if( tickMethod != null ) 
                    { 
                        if( tickProperty )
                        {
                            SetTickForward(7, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
                        }
                        else if( tickShort )
                        {
                            SetTickForward(7, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
                        }
                        else
                        {
                            SetTickForward(7, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
                        }
                    }
                    if( resetMethod != null ) 
                    { 
                        if( resetProperty )
                        {
                            SetResetForward(7, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
                        }
                        else if( resetShort )
                        {
                            SetResetForward(7, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
                        }
                        else
                        {
                            SetResetForward(7, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
                        }
                    }
                    
                }
            }

            /// <summary>
            /// True while the SeekPlayer leaf has run since its last reset. Reset0 checks it, so
            /// ResetAgent is called once per run and never for a leaf that did not start.
            /// </summary>
            bool rst0;
            /// <summary>
            /// Leaf node for action 6 (SeekPlayer), with an empty string and float 3.0. It passes
            /// init0, so init work runs only on the first tick of a run. On Success or Failure it
            /// resets itself before returning.
            /// </summary>
            private BehaveResult Tick0(IAgent agent, Tree sender, object data)
            {
                // Marks the leaf as started, so a later Reset0 will tell the agent side to reset
                // action 6.
                rst0 = true;
                
                // Dispatch goes through the sender's TickAgent. When this tree runs inside another
                // tree, that tree's forwards and fallbacks handle the action.
                BehaveResult result = sender.TickAgent(agent, 6, init0, sender, "", 3.000000f, data);
                // Records the action ID on the sender after the tick, whatever the result.
                sender.LastTickedAction = 6;
                // While the action reports Running, init0 becomes false so later ticks skip init;
                // on completion Reset0 sets it back to true anyway.
                init0 = result != BehaveResult.Running;
                // Both outcomes reset the leaf before returning. The next run therefore starts
                // with init true, and ResetAgent has already been called for this run.
                if( result == BehaveResult.Success )
                {
                    Reset0(agent, sender, data);
                    return BehaveResult.Success;
                }
                else if( result == BehaveResult.Failure )
                {
                    Reset0(agent, sender, data);
                    return BehaveResult.Failure;
                }
                // Running is passed up unchanged and rst0 stays set, so a later reset of the tree
                // still calls ResetAgent for this leaf.
                return BehaveResult.Running;
            }
            /// <summary>
            /// Restores init0 and tells the agent side to reset action 6.
            /// </summary>
            private void Reset0(IAgent agent, Tree sender, object data)
            {
                // Guard against repeated resets. Tick0 sets rst0 and this method clears it at the
                // end, so Reset4 calling here after Tick0 already reset itself does nothing.
                if( !rst0 ) return;
                init0 = true;
                // Passes the same string and float as the tick, so the reset side sees matching
                // parameters.
                sender.ResetAgent(agent, 6, sender, "", 3.000000f, data);
                rst0 = false;
            }

            /// <summary>
            /// Root sequence state: rst1 says it needs resetting, idx1 says which child runs next.
            /// </summary>
            bool rst1;
            /// <summary>
            /// 0 runs the crawl-then-seek sequence Tick4, 1 runs the attack sequence Tick5; 2 or
            /// more means finished.
            /// </summary>
            private int idx1 = 0;
            /// <summary>
            /// Root sequence of two children. A child's Success moves idx1 on, Failure resets
            /// everything and fails the root, and Running is returned so the same child resumes
            /// next tick. Trace: early ticks run Tick4 until it succeeds, and that tick returns
            /// Running with idx1 = 1. Later ticks run Tick5; its Success makes idx1 = 2, which
            /// resets the sequence and returns Success.
            /// </summary>
            private BehaveResult Tick1(IAgent agent, Tree sender, object data)
            {
                // Marks the sequence as started, so Reset1 will do its work.
                rst1 = true;
                BehaveResult result;
                // Runs only the current child; children that already succeeded are not ticked
                // again.
                switch( idx1 )
                {
                    case 0: result = Tick4(agent, sender, data); break;
                    case 1: result = Tick5(agent, sender, data); break;
                    // Any other index counts as a finished sequence: it is reset and Success is
                    // reported.
                    default: Reset1(agent, sender, data); return BehaveResult.Success;
                }
                switch( result )
                {
                    case BehaveResult.Success:
                        // Move on to the next child.
                        idx1++;
                        if( idx1 >= 2 )
                        {
                            Reset1(agent, sender, data);
                            return BehaveResult.Success;
                        }
                        // Decides whether the next child starts in this same tick. For idx1 = 1 no
                        // case matches, so after Tick4 succeeds the root returns Running and Tick5
                        // first runs on the next tick.
                        switch( idx1-1 )
                        {
                            case 1: return Tick1(agent, sender, data);
                        }
                        return BehaveResult.Running;
                    case BehaveResult.Failure:
                        // A failing child aborts the whole sequence. Reset1 resets the children
                        // that ran and sets idx1 back to 0.
                        Reset1(agent, sender, data);
                        return BehaveResult.Failure;
                    default: return BehaveResult.Running;
                }
            }
            /// <summary>
            /// Returns the root sequence to its first child and cascades resets into both
            /// subsequences.
            /// </summary>
            private void Reset1(IAgent agent, Tree sender, object data)
            {
                // Does nothing unless Tick1 has run since the last reset.
                if( !rst1 ) return;
                idx1 = 0;
                // Both children are reset whatever idx1 was; their own rst guards keep a child
                // that never started from calling ResetAgent.
                Reset4(agent, sender, data);
                Reset5(agent, sender, data);
                rst1 = false;
            }

            /// <summary>
            /// Leaf for action 1 (StartAnimation) with string "attack_01", one of the two options
            /// the priority selector Tick10 chooses between.
            /// </summary>
            bool rst2;
            private BehaveResult Tick2(IAgent agent, Tree sender, object data)
            {
                rst2 = true;
                
                // Same leaf pattern as Tick0: init2 is passed in and becomes false while the
                // action is Running.
                BehaveResult result = sender.TickAgent(agent, 1, init2, sender, "attack_01", 0.000000f, data);
                sender.LastTickedAction = 1;
                init2 = result != BehaveResult.Running;
                if( result == BehaveResult.Success )
                {
                    Reset2(agent, sender, data);
                    return BehaveResult.Success;
                }
                else if( result == BehaveResult.Failure )
                {
                    Reset2(agent, sender, data);
                    return BehaveResult.Failure;
                }
                return BehaveResult.Running;
            }
            /// <summary>
            /// Resets action 1 with "attack_01". The rst2 guard means that when the selector picked
            /// "attack_02", this leaf makes no ResetAgent call.
            /// </summary>
            private void Reset2(IAgent agent, Tree sender, object data)
            {
                if( !rst2 ) return;
                init2 = true;
                sender.ResetAgent(agent, 1, sender, "attack_01", 0.000000f, data);
                rst2 = false;
            }

            /// <summary>
            /// Leaf for action 1 (StartAnimation) with "crawl" and 0. It is the first child of
            /// Tick4, so it is the first thing the tree does.
            /// </summary>
            bool rst3;
            private BehaveResult Tick3(IAgent agent, Tree sender, object data)
            {
                rst3 = true;
                
                // Follows the leaf pattern: init3 is true only until this action first returns
                // Running.
                BehaveResult result = sender.TickAgent(agent, 1, init3, sender, "crawl", 0.000000f, data);
                sender.LastTickedAction = 1;
                init3 = result != BehaveResult.Running;
                if( result == BehaveResult.Success )
                {
                    Reset3(agent, sender, data);
                    return BehaveResult.Success;
                }
                else if( result == BehaveResult.Failure )
                {
                    Reset3(agent, sender, data);
                    return BehaveResult.Failure;
                }
                return BehaveResult.Running;
            }
            /// <summary>
            /// Resets action 1 with "crawl", but only if Tick3 ran since its last reset.
            /// </summary>
            private void Reset3(IAgent agent, Tree sender, object data)
            {
                if( !rst3 ) return;
                init3 = true;
                sender.ResetAgent(agent, 1, sender, "crawl", 0.000000f, data);
                rst3 = false;
            }

            /// <summary>
            /// Sequence state for Tick4: rst4 marks it as needing a reset, idx4 picks the child.
            /// </summary>
            bool rst4;
            /// <summary>
            /// 0 is the crawl leaf Tick3, 1 is the SeekPlayer leaf Tick0.
            /// </summary>
            private int idx4 = 0;
            /// <summary>
            /// Sequence of the crawl animation then SeekPlayer. Unlike Tick1 and Tick5, it never
            /// starts the next child in the same tick. Tick3's Success returns Running with idx4 =
            /// 1, and Tick0 is first ticked on the next call. Tick0's Success makes idx4 = 2, which
            /// resets the sequence and returns Success to Tick1.
            /// </summary>
            private BehaveResult Tick4(IAgent agent, Tree sender, object data)
            {
                rst4 = true;
                BehaveResult result;
                switch( idx4 )
                {
                    case 0: result = Tick3(agent, sender, data); break;
                    case 1: result = Tick0(agent, sender, data); break;
                    // Any other index is treated as a finished sequence.
                    default: Reset4(agent, sender, data); return BehaveResult.Success;
                }
                switch( result )
                {
                    case BehaveResult.Success:
                        idx4++;
                        if( idx4 >= 2 )
                        {
                            Reset4(agent, sender, data);
                            return BehaveResult.Success;
                        }
                        // Success of the crawl leaf still reports Running upward; the SeekPlayer
                        // leaf waits for the next tick.
                        return BehaveResult.Running;
                    case BehaveResult.Failure:
                        Reset4(agent, sender, data);
                        // Failure of either child fails the whole sequence and resets it to the
                        // crawl step.
                        return BehaveResult.Failure;
                    default: return BehaveResult.Running;
                }
            }
            /// <summary>
            /// Resets the sequence index and both leaves; each leaf calls ResetAgent only if it
            /// ran.
            /// </summary>
            private void Reset4(IAgent agent, Tree sender, object data)
            {
                if( !rst4 ) return;
                idx4 = 0;
                Reset3(agent, sender, data);
                Reset0(agent, sender, data);
                rst4 = false;
            }

            bool rst5;
            /// <summary>
            /// Index into Tick5's four children: 0 is Stop (Tick9), 1 the priority selector
            /// (Tick10), 2 Attack (Tick8), 3 Wait (Tick7).
            /// </summary>
            private int idx5 = 0;
            /// <summary>
            /// Four-step sequence: Stop, attack selector, Attack, Wait. After some successes it
            /// recurses to start the next child in the same tick. Trace with every child succeeding
            /// at once: Tick9 succeeds, idx5 = 1, and the recursion runs Tick10. It succeeds, idx5
            /// = 2, no case matches and Running is returned. Next tick, Tick8 succeeds, idx5 = 3,
            /// and the recursion runs Tick7. Its Success makes idx5 = 4, so the sequence resets and
            /// returns Success.
            /// </summary>
            private BehaveResult Tick5(IAgent agent, Tree sender, object data)
            {
                rst5 = true;
                BehaveResult result;
                switch( idx5 )
                {
                    // Each case runs one child; a child that returned Running is resumed here on
                    // the next tick.
                    case 0: result = Tick9(agent, sender, data); break;
                    case 1: result = Tick10(agent, sender, data); break;
                    case 2: result = Tick8(agent, sender, data); break;
                    case 3: result = Tick7(agent, sender, data); break;
                    default: Reset5(agent, sender, data); return BehaveResult.Success;
                }
                switch( result )
                {
                    case BehaveResult.Success:
                        idx5++;
                        // 4 is past the last child, so the sequence is complete.
                        if( idx5 >= 4 )
                        {
                            Reset5(agent, sender, data);
                            return BehaveResult.Success;
                        }
                        // Keys on the child that just succeeded. After Stop (0) or Attack (2), the
                        // next child runs in this tick. After the selector (1), Running is
                        // returned and Attack waits for the next tick.
                        switch( idx5-1 )
                        {
                            case 0: return Tick5(agent, sender, data);
                            case 2: return Tick5(agent, sender, data);
                            case 3: return Tick5(agent, sender, data);
                        }
                        // Reached after the selector succeeds; Tick1 sees Running and resumes here
                        // on the next tick.
                        return BehaveResult.Running;
                    case BehaveResult.Failure:
                        Reset5(agent, sender, data);
                        // Any failing step fails the attack sequence, and through Tick1 the whole
                        // tree.
                        return BehaveResult.Failure;
                    default: return BehaveResult.Running;
                }
            }
            /// <summary>
            /// Resets the sequence and all four children in order; each child's own guard skips it
            /// unless it ran.
            /// </summary>
            private void Reset5(IAgent agent, Tree sender, object data)
            {
                if( !rst5 ) return;
                idx5 = 0;
                Reset9(agent, sender, data);
                Reset10(agent, sender, data);
                Reset8(agent, sender, data);
                Reset7(agent, sender, data);
                rst5 = false;
            }

            /// <summary>
            /// Leaf for action 1 with "attack_02", the selector's second option.
            /// </summary>
            bool rst6;
            private BehaveResult Tick6(IAgent agent, Tree sender, object data)
            {
                rst6 = true;
                
                BehaveResult result = sender.TickAgent(agent, 1, init6, sender, "attack_02", 0.000000f, data);
                sender.LastTickedAction = 1;
                init6 = result != BehaveResult.Running;
                if( result == BehaveResult.Success )
                {
                    Reset6(agent, sender, data);
                    return BehaveResult.Success;
                }
                else if( result == BehaveResult.Failure )
                {
                    Reset6(agent, sender, data);
                    return BehaveResult.Failure;
                }
                return BehaveResult.Running;
            }
            /// <summary>
            /// Resets action 1 with "attack_02", but only if Tick6 ran.
            /// </summary>
            private void Reset6(IAgent agent, Tree sender, object data)
            {
                if( !rst6 ) return;
                init6 = true;
                sender.ResetAgent(agent, 1, sender, "attack_02", 0.000000f, data);
                rst6 = false;
            }

            /// <summary>
            /// Leaf for action 3 (Wait) with float 0.1, the last step of Tick5.
            /// </summary>
            bool rst7;
            private BehaveResult Tick7(IAgent agent, Tree sender, object data)
            {
                rst7 = true;
                
                // 0.1 reaches the full-shape Wait forward or TickWaitAction as floatParameter. The
                // short and property shapes do not receive it.
                BehaveResult result = sender.TickAgent(agent, 3, init7, sender, "", 0.100000f, data);
                sender.LastTickedAction = 3;
                init7 = result != BehaveResult.Running;
                if( result == BehaveResult.Success )
                {
                    Reset7(agent, sender, data);
                    return BehaveResult.Success;
                }
                else if( result == BehaveResult.Failure )
                {
                    Reset7(agent, sender, data);
                    return BehaveResult.Failure;
                }
                return BehaveResult.Running;
            }
            /// <summary>
            /// Resets action 3 with the same 0.1, guarded by rst7.
            /// </summary>
            private void Reset7(IAgent agent, Tree sender, object data)
            {
                if( !rst7 ) return;
                init7 = true;
                sender.ResetAgent(agent, 3, sender, "", 0.100000f, data);
                rst7 = false;
            }

            /// <summary>
            /// Leaf for action 7 (Attack) with an empty string and 0, run right after the
            /// selector's animation completes.
            /// </summary>
            bool rst8;
            private BehaveResult Tick8(IAgent agent, Tree sender, object data)
            {
                rst8 = true;
                
                BehaveResult result = sender.TickAgent(agent, 7, init8, sender, "", 0.000000f, data);
                sender.LastTickedAction = 7;
                init8 = result != BehaveResult.Running;
                if( result == BehaveResult.Success )
                {
                    Reset8(agent, sender, data);
                    return BehaveResult.Success;
                }
                else if( result == BehaveResult.Failure )
                {
                    Reset8(agent, sender, data);
                    return BehaveResult.Failure;
                }
                return BehaveResult.Running;
            }
            /// <summary>
            /// Resets action 7, guarded by rst8.
            /// </summary>
            private void Reset8(IAgent agent, Tree sender, object data)
            {
                if( !rst8 ) return;
                init8 = true;
                sender.ResetAgent(agent, 7, sender, "", 0.000000f, data);
                rst8 = false;
            }

            /// <summary>
            /// Leaf for action 4 (Stop), the first step of Tick5, run right after SeekPlayer
            /// completes.
            /// </summary>
            bool rst9;
            private BehaveResult Tick9(IAgent agent, Tree sender, object data)
            {
                rst9 = true;
                
                BehaveResult result = sender.TickAgent(agent, 4, init9, sender, "", 0.000000f, data);
                sender.LastTickedAction = 4;
                init9 = result != BehaveResult.Running;
                if( result == BehaveResult.Success )
                {
                    Reset9(agent, sender, data);
                    return BehaveResult.Success;
                }
                else if( result == BehaveResult.Failure )
                {
                    Reset9(agent, sender, data);
                    return BehaveResult.Failure;
                }
                return BehaveResult.Running;
            }
            /// <summary>
            /// Resets action 4, guarded by rst9.
            /// </summary>
            private void Reset9(IAgent agent, Tree sender, object data)
            {
                if( !rst9 ) return;
                init9 = true;
                sender.ResetAgent(agent, 4, sender, "", 0.000000f, data);
                rst9 = false;
            }

            /// <summary>
            /// Selector state: rst10 marks it for reset, init10 says a fresh choice must be made,
            /// and idx10 holds the chosen child's node number (2 or 6).
            /// </summary>
            bool rst10;
            private bool init10 = true;
            private int idx10 = 0;
            /// <summary>
            /// Priority selector. On its first tick it asks the agent which output has top priority
            /// and fixes the choice in idx10. Later ticks keep running that child until it
            /// completes, and the child's result becomes the selector's result.
            /// </summary>
            private BehaveResult Tick10(IAgent agent, Tree sender, object data)
            {
                rst10 = true;
                if( init10 )
                {
                    // SelectTopPriority gets the sender and the arguments 0 and 3, and its result
                    // is cast to PriorityType. PriorityOutput1 selects the "attack_01" leaf and
                    // PriorityOutput2 the "attack_02" leaf.
                    switch( (BLBehaviourLibrary.PriorityType) agent.SelectTopPriority(sender, 0, 3) )
                    {
                        case BLBehaviourLibrary.PriorityType.PriorityOutput1: idx10 = 2; break;
                        case BLBehaviourLibrary.PriorityType.PriorityOutput2: idx10 = 6; break;
                        // An Unknown or any other result fails the selector at once without
                        // calling Reset10. init10 stays true, so the next attempt asks the agent
                        // again.
                        case BLBehaviourLibrary.PriorityType.Unknown: return BehaveResult.Failure;
                        default: return BehaveResult.Failure;
                    }
                }
                // Starts as Failure, so an idx10 that matches no child fails the selector.
                BehaveResult result = BehaveResult.Failure;
                switch( idx10 )
                {
                    case 2: result = Tick2(agent, sender, data); break;
                    case 6: result = Tick6(agent, sender, data); break;
                }
                switch( result )
                {
                    case BehaveResult.Success:
                        Reset10(agent, sender, data);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset10(agent, sender, data);
                        return BehaveResult.Failure;
                    // Holds the choice: with init10 false, later ticks skip SelectTopPriority and
                    // resume the same leaf.
                    case BehaveResult.Running:
                        init10 = false;
                        return BehaveResult.Running;
                    // Any other result value is treated as Failure, without a reset.
                    default: return BehaveResult.Failure;
                }
            }
            /// <summary>
            /// Clears the choice and resets both option leaves; only the leaf that ran calls
            /// ResetAgent.
            /// </summary>
            private void Reset10(IAgent agent, Tree sender, object data)
            {
                if( !rst10 ) return;
                init10 = true;
                idx10 = 0;
                Reset2(agent, sender, data);
                Reset6(agent, sender, data);
                rst10 = false;
            }
            /// <summary>
            /// Builds the tree for one agent. The field assignments repeat their initialisers. Then
            /// Behave.Runtime.Core.Init and the base Init(agent) run, and after that, if
            /// reflectAgent is true, ReflectForwards binds the agent's matching members as
            /// forwards.
            /// </summary>
            internal BTBehaviourLibraryC0T1(Behave.Runtime.IAgent agent, bool reflectAgent) 
            {
                activeComponent = -1;
                activeID = -1;
                activeContext = BLBehaviourLibrary.ContextType.Unknown;
                lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
                lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
                // Every leaf and the selector start ready for a first tick with init true.
                init0 = true;
                init2 = true;
                init3 = true;
                init6 = true;
                init7 = true;
                init8 = true;
                init9 = true;
                init10 = true;
                // Runtime setup comes first, before the agent is passed to Init.
                Behave.Runtime.Core.Init();
                Init(agent);
                // Pass false to skip reflection and register forwards by hand through the
                // Set…Forward methods. With neither, TickAgent falls back to
                // BABehaviourLibrary_BehaviourImpl methods or agent.Tick.
                if( reflectAgent )
                {
                    this.ReflectForwards(agent);
                }
            }
            /// <summary>
            /// Convenience constructor that always reflects forwards from the agent.
            /// </summary>
            internal BTBehaviourLibraryC0T1(Behave.Runtime.IAgent agent) : this(agent, true) { }
            /// <summary>
            /// Only ever assigned -1 in this class.
            /// </summary>
            private int activeComponent = -1;
            /// <summary>
            /// -1 while no TickAgent or ResetAgent call is in progress; during one, it holds the
            /// action ID.
            /// </summary>
            private int activeID = -1;
            /// <summary>
            /// Cached from the sender on each Tick and cleared to Unknown by Reset.
            /// </summary>
            private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
            /// <summary>
            /// Backing fields for the write-only LastTickedAction and LastTickedDecorator
            /// properties; Reset sets both to Unknown.
            /// </summary>
            private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
            private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
            /// <summary>
            /// First-tick flags for the leaves: true means the next TickAgent call for that leaf
            /// passes init as true. init10, the selector's flag, is declared with its other state
            /// above.
            /// </summary>
            bool init0 = true;
            bool init2 = true;
            bool init3 = true;
            bool init6 = true;
            bool init7 = true;
            bool init8 = true;
            bool init9 = true;
            /// <summary>
            /// Parameterless constructor. It only runs Core.Init, so no agent is passed to Init and
            /// no forwards are reflected; fields keep their declared initial values.
            /// </summary>
            internal BTBehaviourLibraryC0T1() 
            {
                Behave.Runtime.Core.Init();
            }
        }
