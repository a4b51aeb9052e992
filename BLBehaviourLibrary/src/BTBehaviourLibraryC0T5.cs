/*
 * Runs a small behaviour tree in which a priority selector picks one of two children, and each
 * child plays a start-animation action with the clip parameter "hit_01" or "hit_02". Tick enters
 * at Tick0. Tick0 drives Tick3, which runs the selector and then calls Tick1 or Tick2. Those
 * children call back into the sender tree's TickAgent and ResetAgent with action id 1. TickAgent
 * routes each call to a registered forward delegate, or to the agent's own methods. Forwards come
 * from the Set*Forward methods, which ReflectForwards fills by looking up the agent's methods and
 * property. Per-node rst, init and index fields carry state between ticks, so a Running child is
 * resumed rather than chosen again.
 */
using System;
using System.Reflection;
using Behave.Runtime;

/// <summary>
/// Generated tree type whose only action id is 1, the start-animation action; every other id is
/// passed straight to the agent or rejected with a logged error.
/// </summary>
public class BTBehaviourLibraryC0T5 : Tree
{
    /// <summary>
    /// Starts every node ready for a fresh run: the init flags are true and the ids and contexts
    /// are unset. It then initialises the runtime and the base tree with the agent. When
    /// reflectAgent is true, it binds the agent's matching methods as forwards, so that TickAgent
    /// can call delegates instead of using the slower fallbacks.
    /// </summary>
    internal BTBehaviourLibraryC0T5(IAgent agent, Boolean reflectAgent):base()
    {
        activeComponent = -1;
        activeID = -1;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        init1 = true;
        init2 = true;
        init3 = true;
        Core.Init();
        base.Init(agent);
        if(reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Time of the latest Tick call, taken from Resources.Time; the code shown only writes it.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Integer form of whichever of lastTickedAction or lastTickedDecorator was set most recently.
    /// </summary>
    private int lastTicked;
    private int activeComponent;
    /// <summary>
    /// Id of the action TickAgent or ResetAgent is handling right now; every path that returns
    /// resets it to -1.
    /// </summary>
    private Int32 activeID;
    /// <summary>
    /// Init flag passed to the latest TickAgent call, exposed through TickInit.
    /// </summary>
    private Boolean m_Init;
    private BLBehaviourLibrary.ContextType activeContext;
    /// <summary>
    /// Forward delegates for action 1, in three shapes: full argument list (sender, string, float,
    /// agent, data), sender-only (Short), and property getter or setter (Property). The setters
    /// keep at most one shape non-null per role.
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
    /// Set when a node is ticked and cleared by its Reset method, so each Reset method does its
    /// work only once per run, however many parents call it.
    /// </summary>
    private Boolean rst0;
    private Boolean rst1;
    private Boolean rst2;
    /// <summary>
    /// Child picked by the selector in Tick3: 1 for Tick1, 2 for Tick2, and 0 after Reset3.
    /// </summary>
    private Int32 idx3;
    private Boolean rst3;
    private BLBehaviourLibrary.ActionType lastTickedAction;
    /// <summary>
    /// True when the next tick of the matching node starts fresh rather than resuming a Running
    /// one.
    /// </summary>
    private Boolean init1;
    private BLBehaviourLibrary.DecoratorType lastTickedDecorator;
    private Boolean init2;
    private Boolean init3;

    /// <summary>
    /// Convenience constructor that always reflects forwards from the agent.
    /// </summary>
    internal BTBehaviourLibraryC0T5(IAgent agent):this(agent, true) { }
    /// <summary>
    /// Reports the context set during the latest tick, as an integer.
    /// </summary>
    public override Int32 ActiveContext { get { return (Int32)activeContext; } }

    /// <summary>
    /// A frequency of zero is returned unconditionally.
    /// </summary>
    public override Single Frequency
    {
        get { return 0f; }
    }

    /// <summary>
    /// Write-only; Tick1 and Tick2 set it to 1 on the sender after each action tick.
    /// </summary>
    public override Int32 LastTickedAction
    {
        set 
        {
            lastTickedAction = (BLBehaviourLibrary.ActionType)value;
            lastTicked = (Int32)lastTickedAction; 
        }
    }

    public override Int32 LastTickedDecorator
    {
        set 
        {
            lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; 
            lastTicked = (Int32)lastTickedDecorator;
        }
    }

    public override String Name
    {
        get { return "MOB.WormHit"; }
    }

    public override String ToString()
    {
        return Name;
    }

    /// <summary>
    /// Lets forward handlers read whether the current action call is its first tick.
    /// </summary>
    public override Boolean TickInit { get { return m_Init; } }
    public override Object AssetData { get { return null; } }

    /// <summary>
    /// Public entry point. It copies the sender's context, runs the root, and performs a full reset
    /// once the root finishes.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
        lastTickTime = Resources.Time;
        BehaveResult state = Tick0(agent, sender, data);
        // The full reset runs only when this tree is ticked as the root (sender is this), and only
        // once the result is Success or Failure. When another tree is the sender, that tree owns
        // the reset.
        if (state != BehaveResult.Running && ((Object)sender) == ((Object)this))
        {
            Reset(agent, sender, data);
        }
        return state;
    }

    /// <summary>
    /// Clears the last-ticked markers and the context, then resets the root. Reset0 does nothing
    /// unless the root was ticked since its last reset.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, Object data)
    {
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown; 
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown; 
        activeContext = BLBehaviourLibrary.ContextType.Unknown; 
        Reset0(agent, sender, data);
    }

    /// <summary>
    /// Dispatches one action tick. For id 1 the init step runs first, but only when init is true,
    /// and a Failure there ends the call. The tick step then runs. Either step uses the first
    /// available of: full forward, short forward, property forward (tick only), then the agent's
    /// own methods when the agent is a BABehaviourLibrary_BehaviourImpl. Any other id, or an id 1
    /// agent with no forwards of a different type, falls through to agent.Tick.
    /// </summary>
    public override BehaveResult TickAgent(IAgent agent, Int32 id, Boolean init, Tree sender, String stringParameter, Single floatParameter, Object data)
    {
        activeID = id;
        m_Init = init;
        switch (id)
        {
            case 1: 
            {
                // When init is false the init step is skipped entirely and only the tick step
                // runs. For example, a second tick of a still-running hit animation goes straight
                // to the tick step.
                if(init)
                {
                    if(AIFStartAnimation != null)
                    {
                        if(AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if(AIFSStartAnimation != null)
                    {
                        if(AIFSStartAnimation(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if(agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                    {
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                // At most one tick forward is non-null, because each SetTickForward clears the
                // other two shapes. The order of the checks only matters when forwards were
                // assigned as null.
                if(ATFStartAnimation != null)
                {
                    BehaveResult state = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return state;
                }
                else if(ATFSStartAnimation != null)
                {
                    BehaveResult state = ATFSStartAnimation(sender);
                    activeID = -1;
                    return state;
                }
                else if(ATFPStartAnimation != null)
                {
                    BehaveResult state = ATFPStartAnimation();
                    activeID = -1;
                    return state;
                }
                else if(agent is BABehaviourLibrary_BehaviourImpl)
                {
                    // The agent's own method is called directly when no delegate was registered,
                    // for example when ReflectForwards was skipped.
                    BehaveResult state = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return state;
                } break;
            }
            default: break;
        }
        // Ids other than 1, and id 1 agents that are not a BABehaviourLibrary_BehaviourImpl and
        // have no tick forward, end up here.
        BehaveResult _state = agent.Tick(sender, init);
        activeID = -1;
        return _state;
    }

    /// <summary>
    /// Dispatches a reset for an action id, with the same priority order as TickAgent: full, short,
    /// then property forward, each of which returns at once. After the agent-method branch, control
    /// breaks out of the switch, so agent.Reset(sender) also runs.
    /// </summary>
    public override void ResetAgent(IAgent agent, Int32 id, Tree sender, String stringParameter, Single floatParameter, Object data)
    {
        activeID = id;
        switch (id)
        {
            case 1:
            {
                if(ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                if(ARFSStartAnimation != null)
                {
                    ARFSStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                if(ARFPStartAnimation != null)
                {
                    // A property-based reset is driven through the property setter, with Success
                    // as the value written.
                    ARFPStartAnimation(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else if(agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
                } break;
            }
            default: break;
        }
        // Reached for ids other than 1, for id 1 when the agent is a
        // BABehaviourLibrary_BehaviourImpl and no reset forward exists, and for id 1 when the
        // agent is of another type.
        agent.Reset(sender);
        activeID = -1;
    }

    /// <summary>
    /// Registers the full-signature init forward for id 1. A non-null value clears the short form
    /// so that only one is used; null clears only this slot. Unknown ids are logged along with what
    /// the library reports for that id.
    /// </summary>
    public override void SetInitForward(Int32 id, TickForward init)
    {
        switch (id)
        {
            case 1: 
                AIFStartAnimation = init;
                if(init != null)
                {
                    AIFSStartAnimation = null;
                }
                break;
            // For any id other than 1, nothing is stored and the call only produces an error log
            // entry.
            default:
                Resources.LogError("Unable to register init forward for ID " + id +" - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Same pattern for tick forwards. A non-null full forward clears both the short and the
    /// property tick forwards.
    /// </summary>
    public override void SetTickForward(Int32 id, TickForward tick)
    {
        switch (id)
        {
            case 1: 
                ATFStartAnimation = tick;
                if(tick != null)
                {
                    ATFSStartAnimation = null;
                }
                if(tick != null)
                {
                    ATFPStartAnimation = null;
                }
                break;
            default:
                Resources.LogError("Unable to register tick forward for ID " + id +" - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Same pattern for reset forwards. A non-null full forward clears both the short and the
    /// property reset forwards.
    /// </summary>
    public override void SetResetForward(Int32 id, ResetForward reset)
    {
        switch (id)
        {
            case 1: 
                ARFStartAnimation = reset;
                if(reset != null)
                {
                    ARFSStartAnimation = null;
                }
                if(reset != null)
                {
                    ARFPStartAnimation = null;
                }
                break;
            default:
                Resources.LogError("Unable to register reset forward for ID " + id +" - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); break;
        }
    }


    /// <summary>
    /// Short (sender-only) init form. A non-null value clears the full init forward.
    /// </summary>
    public override void SetInitForward(Int32 id, TickForwardShort init)
    {
        switch (id)
        {
            case 1: 
                AIFSStartAnimation = init;
                if(init != null)
                {
                    AIFStartAnimation = null;
                }
                break;
            default:
                Resources.LogError("Unable to register init forward for ID " + id +" - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Short tick form. A non-null value clears the full and the property tick forwards.
    /// </summary>
    public override void SetTickForward(Int32 id, TickForwardShort tick)
    {
        switch (id)
        {
            case 1: 
                ATFSStartAnimation = tick;
                if(tick != null)
                {
                    ATFStartAnimation = null;
                }
                if(tick != null)
                {
                    ATFPStartAnimation = null;
                }
                break;
            default:
                Resources.LogError("Unable to register tick forward for ID " + id +" - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Short reset form. A non-null value clears the full and the property reset forwards.
    /// </summary>
    public override void SetResetForward(Int32 id, ResetForwardShort reset)
    {
        switch (id)
        {
            case 1: 
                ARFSStartAnimation = reset;
                if(reset != null)
                {
                    ARFStartAnimation = null;
                }
                if(reset != null)
                {
                    ARFPStartAnimation = null;
                }
                break;
            default:
                Resources.LogError("Unable to register reset forward for ID " + id +" - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Property-getter tick form. A non-null value clears the full and the short tick forwards.
    /// </summary>
    public override void SetTickForward(Int32 id, TickForwardProperty tick)
    {
        switch (id)
        {
            case 1: 
                ATFPStartAnimation = tick;
                if(tick != null)
                {
                    ATFStartAnimation = null;
                }
                if(tick != null)
                {
                    ATFSStartAnimation = null;
                }
                break;
            default:
                Resources.LogError("Unable to register tick forward for ID " + id +" - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Property-setter reset form. A non-null value clears the full and the short reset forwards.
    /// </summary>
    public override void SetResetForward(Int32 id, ResetForwardProperty reset)
    {
        switch (id)
        {
            case 1: 
                ARFPStartAnimation = reset;
                if(reset != null)
                {
                    ARFStartAnimation = null;
                }
                if(reset != null)
                {
                    ARFSStartAnimation = null;
                }
                break;
            default:
                Resources.LogError("Unable to register reset forward for ID " + id +" - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Binds forwards for action 1 from the target's public instance members. The full (Tree,
    /// String, Single, IAgent, Object) signature wins over the (Tree) signature. A
    /// StartAnimationAction property of type BehaveResult fills only the tick or reset roles still
    /// unbound. A null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if(target != null)
        {
            Type t = target.GetType();
            MethodInfo Method_StartAnimation_Init = t.GetMethod("InitStartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, new Type[] { typeof(Tree), typeof(String), typeof(Single), typeof(IAgent), typeof(Object) }, null);
            // A method found by name and parameters is discarded if its return type is wrong. Init
            // and tick must return BehaveResult, and reset must return void; otherwise
            // CreateDelegate would fail later.
            if ( Method_StartAnimation_Init != null && Method_StartAnimation_Init.ReturnType != typeof(BehaveResult) )
            { Method_StartAnimation_Init = null; }
            MethodInfo Method_StartAnimation_Tick = t.GetMethod("TickStartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, new Type[] { typeof(Tree), typeof(String), typeof(Single), typeof(IAgent), typeof(Object) }, null);
            if ( Method_StartAnimation_Tick != null && Method_StartAnimation_Tick.ReturnType != typeof(BehaveResult) )
            { Method_StartAnimation_Tick = null; }
            MethodInfo Method_StartAnimation_Reset = t.GetMethod("ResetStartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, new Type[] { typeof(Tree), typeof(String), typeof(Single), typeof(IAgent), typeof(Object) }, null);
            if ( Method_StartAnimation_Reset != null && Method_StartAnimation_Reset.ReturnType != typeof(void) )
            { Method_StartAnimation_Reset = null; }
            // These flags record that the sender-only overload was chosen, so that the matching
            // delegate type is created below.
            Boolean shortInitForward_0 = false;
            if(Method_StartAnimation_Init == null)
            {
                Method_StartAnimation_Init = t.GetMethod("InitStartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, new Type[] { typeof(Tree) }, null);
                if ( Method_StartAnimation_Init != null && Method_StartAnimation_Init.ReturnType != typeof(BehaveResult) )
                { Method_StartAnimation_Init = null; }
                shortInitForward_0 = Method_StartAnimation_Init != null;
            }
            Boolean shortTickForward_0 = false;
            if(Method_StartAnimation_Tick == null)
            {
                Method_StartAnimation_Tick = t.GetMethod("TickStartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, new Type[] { typeof(Tree) }, null);
                if ( Method_StartAnimation_Tick != null && Method_StartAnimation_Tick.ReturnType != typeof(BehaveResult) )
                { Method_StartAnimation_Tick = null; }
                shortTickForward_0 = Method_StartAnimation_Tick != null;
            }
            Boolean shortResetForward_0 = false;
            if(Method_StartAnimation_Reset == null)
            {
                Method_StartAnimation_Reset = t.GetMethod("ResetStartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, new Type[] { typeof(Tree) }, null);
                if ( Method_StartAnimation_Reset != null && Method_StartAnimation_Reset.ReturnType != typeof(void) )
                { Method_StartAnimation_Reset = null; }
                shortResetForward_0 = Method_StartAnimation_Reset != null;
            }
            // Looks up a non-indexed public property of type BehaveResult; the empty type array
            // excludes indexers.
            PropertyInfo Prop_StartAnimation = t.GetProperty("StartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, typeof(BehaveResult), new Type[]{}, null);
            Boolean propForward0 = false;
            Boolean propForward1 = false;
            if ( Prop_StartAnimation != null )
            {
                if ( Method_StartAnimation_Tick == null )
                {
                    // The getter becomes the tick forward only when no tick method was found.
                    // GetGetMethod returns null when the property has no public getter, which
                    // leaves the tick role unbound.
                    Method_StartAnimation_Tick = Prop_StartAnimation.GetGetMethod();
                    propForward0 = true;
                }
                if ( Method_StartAnimation_Reset == null )
                {
                    // The setter becomes the reset forward in the same way. It stays null when the
                    // property has no public setter.
                    Method_StartAnimation_Reset = Prop_StartAnimation.GetSetMethod();
                    propForward1 = true;
                }
            }
            // There is no property form for init, so init is bound only from a method.
            if(Method_StartAnimation_Init != null)
            {
                if(shortInitForward_0)
                {
                    SetInitForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, Method_StartAnimation_Init));
                }
                else
                {
                    SetInitForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, Method_StartAnimation_Init));
                }
            }
            if(Method_StartAnimation_Tick != null)
            {
                // The property check comes first, because propForward0 is set only when the getter
                // was taken as the tick method.
                if(propForward0)
                {
                    SetTickForward(1, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, Method_StartAnimation_Tick));
                }
                else if(shortTickForward_0)
                {
                    SetTickForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, Method_StartAnimation_Tick));
                }
                else
                {
                    SetTickForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, Method_StartAnimation_Tick));
                }
            }
            if(Method_StartAnimation_Reset != null)
            {
                if(propForward1)
                {
                    SetResetForward(1, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, Method_StartAnimation_Reset));
                }
                else if(shortResetForward_0)
                {
                    SetResetForward(1, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, Method_StartAnimation_Reset));
                }
                else
                {
                    SetResetForward(1, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, Method_StartAnimation_Reset));
                }
            }
        }
    }

    /// <summary>
    /// Root node. It marks itself as ticked, sets the HitSeq context, and maps the selector's
    /// result through. On either Success or Failure it resets the subtree before returning.
    /// </summary>
    BehaveResult Tick0(IAgent agent, Tree sender, Object data)
    {
        rst0 = true;
        activeContext = BLBehaviourLibrary.ContextType.HitSeq;
        switch (Tick3(agent, sender, data))
        {
            case BehaveResult.Success: Reset0(agent, sender, data); return BehaveResult.Success;
            case BehaveResult.Failure: Reset0(agent, sender, data); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets the subtree under the root only if the root ran since its last reset. It clears rst0
    /// afterwards, so repeated calls do nothing.
    /// </summary>
    void Reset0(IAgent agent, Tree sender, Object data)
    {
        if (!rst0)
        {
            return;
        }
        Reset3(agent, sender, data);
        rst0 = false;
    }

    /// <summary>
    /// First selector child. It ticks action 1 with the clip parameter "hit_01" and a float of 0
    /// through the sender, and passes on init1 so that the init step runs only on the first tick.
    /// </summary>
    BehaveResult Tick1(IAgent agent, Tree sender, Object data)
    {
        rst1 = true;
        BehaveResult result = sender.TickAgent(agent, 1, init1, sender, "hit_01", 0, data);
        sender.LastTickedAction = 1;
        // init1 stays false while the action is Running, so later ticks skip its init step. It
        // returns to true after Success or Failure, and Reset1 also sets it to true.
        init1 = result == BehaveResult.Running ? false : true;
        switch (result)
        {
            case BehaveResult.Success: Reset1(agent, sender, data); return BehaveResult.Success;
            case BehaveResult.Failure: Reset1(agent, sender, data); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Runs only if Tick1 ran since the last reset. It re-arms init and sends the reset for
    /// "hit_01" to the sender.
    /// </summary>
    void Reset1(IAgent agent, Tree sender, Object data)
    {
        if (!rst1)
        {
            return;
        }
        init1 = true;
        sender.ResetAgent(agent, 1, sender, "hit_01", 0, data);
        rst1 = false;
    }

    /// <summary>
    /// Second selector child, identical to Tick1 except that it uses the clip parameter "hit_02"
    /// and its own init2 and rst2 state.
    /// </summary>
    BehaveResult Tick2(IAgent agent, Tree sender, Object data)
    {
        rst2 = true;
        BehaveResult result = sender.TickAgent(agent, 1, init2, sender, "hit_02", 0, data);
        sender.LastTickedAction = 1;
        init2 = result == BehaveResult.Running ? false : true;
        switch (result)
        {
            case BehaveResult.Success: Reset2(agent, sender, data); return BehaveResult.Success;
            case BehaveResult.Failure: Reset2(agent, sender, data); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Runs only if Tick2 ran since the last reset. It re-arms init and sends the reset for
    /// "hit_02" to the sender.
    /// </summary>
    void Reset2(IAgent agent, Tree sender, Object data)
    {
        if (!rst2)
        {
            return;
        }
        init2 = true;
        sender.ResetAgent(agent, 1, sender, "hit_02", 0, data);
        rst2 = false;
    }

    /// <summary>
    /// Priority selector over the two hit children. A choice is made only when init3 is true; while
    /// the chosen child keeps returning Running, init3 stays false and the same child resumes on
    /// later ticks.
    /// </summary>
    BehaveResult Tick3(IAgent agent, Tree sender, Object data)
    {
        rst3 = true;
        if (init3)
        {
            // The agent picks the child. PriorityOutput1 selects Tick1, PriorityOutput2 selects
            // Tick2, and any other answer fails the selector without ticking a child or resetting.
            switch ((BLBehaviourLibrary.PriorityType)agent.SelectTopPriority(sender, new Int32[] { 0, 3 }))
            {
                case BLBehaviourLibrary.PriorityType.PriorityOutput1: idx3 = 1; break;
                case BLBehaviourLibrary.PriorityType.PriorityOutput2: idx3 = 2; break;
                case BLBehaviourLibrary.PriorityType.Unknown: return BehaveResult.Failure;
                default: return BehaveResult.Failure;
            }
        }
        // If idx3 matches no child, state stays Failure, so the selector fails and resets.
        BehaveResult state = BehaveResult.Failure;
        switch (idx3)
        {
            case 1: state = Tick1(agent, sender, data); break;
            case 2: state = Tick2(agent, sender, data); break;
        }
        switch (state)
        {
            case BehaveResult.Success: Reset3(agent, sender, data); return BehaveResult.Success;
            case BehaveResult.Failure: Reset3(agent, sender, data); return BehaveResult.Failure;
            // Running keeps the current choice. For example, if Tick2 returns Running, the next
            // call skips SelectTopPriority and calls Tick2 again with idx3 still 2.
            case BehaveResult.Running: init3 = false; return BehaveResult.Running;
            default: return BehaveResult.Failure;
        }
    }

    /// <summary>
    /// Clears the choice so that the next tick selects again, then resets both children. Each child
    /// reset skips itself unless that child actually ran.
    /// </summary>
    void Reset3(IAgent agent, Tree sender, Object data)
    {
        if (!rst3)
        {
            return;
        }
        init3 = true;
        idx3 = 0;
        Reset1(agent, sender, data);
        Reset2(agent, sender, data);
        rst3 = false;
    }
}
