/*
 * Runs a one-action behaviour tree, reported as "MOB.GoblinHit", whose only node ticks action ID 1
 * with the string parameter "hit" and float 0. Tick goes through Tick0 and Tick1, which hand the
 * action back to the sender tree's TickAgent. TickAgent then runs whichever delegate is registered
 * for that action, or calls the agent's own StartAnimationAction methods, or falls back to the
 * agent's generic Tick. ReflectForwards finds the agent's handlers by reflection and registers
 * them through the SetInitForward, SetTickForward and SetResetForward overloads. The paired
 * rst0/rst1 flags and init1 make sure each reset runs once and that every new run starts with init
 * set.
 */
using System;
using System.Reflection;
using Behave.Runtime;
public class BTBehaviourLibraryC0T28 : Tree
{
    /// <summary>
    /// Written on each Tick from Resources.Time; nothing in this class reads it back.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Sets the tracking fields again, runs Core.Init, then binds the tree to the agent. When
    /// reflectAgent is true, it also binds the agent's handler methods as forwards.
    /// </summary>
    internal BTBehaviourLibraryC0T28(IAgent agent, bool reflectAgent)
    {
        activeComponent = -1;
        activeID = -1;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        init1 = true;
        Core.Init();
        // Init(agent) runs before ReflectForwards, so forwards found by reflection are registered
        // on a tree that is already bound to the agent.
        Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// Shorthand for the main constructor that always reflects over the agent for handlers.
    /// </summary>
    internal BTBehaviourLibraryC0T28(IAgent agent) : this(agent, true)
    {
    }
    private int activeComponent = -1;
    /// <summary>
    /// Holds the action ID that TickAgent or ResetAgent is handling. It goes back to -1 on every
    /// normal return from those methods.
    /// </summary>
    private int activeID = -1;
    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    /// <summary>
    /// Shared by both setters below, so it holds whichever action or decorator was set last, as an
    /// int.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// Tells the next Tick1 to call the action with init=true. It starts true, becomes false while
    /// the action returns Running, and becomes true again when the action finishes or is reset.
    /// </summary>
    private bool init1 = true;
    /// <summary>
    /// Copy of the init flag passed to the most recent TickAgent call, exposed through TickInit.
    /// </summary>
    private bool m_Init = false;
    /// <summary>
    /// Runs only Core.Init. Unlike the other constructors, it does not call Init(agent) and does
    /// not reflect any forwards.
    /// </summary>
    internal BTBehaviourLibraryC0T28()
    {
        Core.Init();
    }
    /// <summary>
    /// Returns the context copied from the sender at the start of the last Tick, or Unknown after a
    /// Reset.
    /// </summary>
    public override int ActiveContext
    {
        get
        {
            return (int)activeContext;
        }
    }
    public override float Frequency
    {
        get
        {
            // Always reports zero.
            return 0f;
        }
    }
    public override int LastTickedAction
    {
        set
        {
            // Casts the raw int to the action enum and also keeps it as an int in lastTicked. The
            // setter below does the same for decorators.
            lastTickedAction = (BLBehaviourLibrary.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    public override int LastTickedDecorator
    {
        set
        {
            lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }
    public override string Name
    {
        get
        {
            return "MOB.GoblinHit";
        }
    }
    public override string ToString()
    {
        return Name;
    }
    /// <summary>
    /// Tells a handler whether the current TickAgent call is the first tick of a run.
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
    /// Copies the sender's context, then ticks the root. Only this tree resets itself after a
    /// finished run. When another tree is the sender, that tree decides when to reset.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(agent, sender, data);
        if (result != BehaveResult.Running && sender == this)
        {
            // Tick0 has usually reset the nodes already on Success or Failure. Reset0 sees rst0 is
            // false and skips them, so only the tracking fields are cleared here.
            Reset(agent, sender, data);
        }
        return result;
    }
    /// <summary>
    /// Clears the last-ticked and context tracking fields, then resets the nodes. The node reset is
    /// skipped if they have not been ticked since their last reset.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
        Reset0(agent, sender, data);
    }
    /// <summary>
    /// Sends action ID 1 to the first handler that is set. If init is true and an init handler
    /// returns Success, the run ends with Success and the tick handler is not called. Any other
    /// init result goes on to the tick handler. Any other ID, or ID 1 with no handler and an agent
    /// of another type, falls through to agent.Tick(sender, init).
    /// </summary>
    public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
    {
        activeID = id;
        m_Init = init;
        switch (id)
        {
        case 1:
            // Init handlers are tried in the order full-signature delegate, then short delegate,
            // then the agent's InitStartAnimationAction. This happens only when the agent is a
            // BABehaviourLibrary_BehaviourImpl.
            if (init)
            {
                if (AIFStartAnimation != null)
                {
                    if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success)
                    {
                        activeID = -1;
                        return BehaveResult.Success;
                    }
                }
                else if (AIFSStartAnimation != null)
                {
                    if (AIFSStartAnimation(sender) == BehaveResult.Success)
                    {
                        activeID = -1;
                        return BehaveResult.Success;
                    }
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success)
                {
                    activeID = -1;
                    return BehaveResult.Success;
                }
            }
            // Tick handlers are tried in the order full delegate, short delegate, property
            // delegate, then the agent's TickStartAnimationAction. The first one found supplies
            // the result.
            if (ATFStartAnimation != null)
            {
                BehaveResult result = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
                activeID = -1;
                return result;
            }
            else if (ATFSStartAnimation != null)
            {
                BehaveResult result = ATFSStartAnimation(sender);
                activeID = -1;
                return result;
            }
            else if (ATFPStartAnimation != null)
            {
                BehaveResult result = ATFPStartAnimation();
                activeID = -1;
                return result;
            }
            else if (agent is BABehaviourLibrary_BehaviourImpl)
            {
                BehaveResult result = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
                activeID = -1;
                return result;
            }
            // Reached only when no tick handler applies to action 1, so the generic agent tick
            // below decides the result.
            break;
        }
        BehaveResult result1 = agent.Tick(sender, init);
        activeID = -1;
        return result1;
    }
    /// <summary>
    /// Sends the reset of action ID 1 to the first registered reset delegate and returns. Any other
    /// ID, or the case where no delegate is registered, ends with agent.Reset(sender).
    /// </summary>
    public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
    {
        activeID = id;
        switch (id)
        {
        case 1:
            if (ARFStartAnimation != null)
            {
                ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);
                activeID = -1;
                return;
            }
            else if (ARFSStartAnimation != null)
            {
                ARFSStartAnimation(sender);
                activeID = -1;
                return;
            }
            else if (ARFPStartAnimation != null)
            {
                // A property setter needs a value, so this reset always writes
                // BehaveResult.Failure through it.
                ARFPStartAnimation(BehaveResult.Failure);
                activeID = -1;
                return;
            }
            else if (agent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
            }
            // After the agent's ResetStartAnimationAction runs, this break still leads on to
            // agent.Reset(sender). So that path resets the agent twice, through both calls.
            break;
        }
        agent.Reset(sender);
        activeID = -1;
    }
    #region ReflectForwards
    /// <summary>
    /// Handler slots for action 1. The prefix AI means init, AT means tick and AR means reset. The
    /// suffix F means the full five-argument form, FS the Tree-only form and FP the property form.
    /// </summary>
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForwardShort AIFSStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.TickForwardShort ATFSStartAnimation;
    private Behave.Runtime.TickForwardProperty ATFPStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.ResetForwardShort ARFSStartAnimation;
    private Behave.Runtime.ResetForwardProperty ARFPStartAnimation;
    /// <summary>
    /// Registers the full-signature init handler for action 1. A non-null value clears the short
    /// init slot, so at most one init form stays set. A null value clears only this slot. Other IDs
    /// are only logged as errors.
    /// </summary>
    public override void SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch (id)
        {
        case 1:
            AIFStartAnimation = init;
            if (init != null)
            {
                AIFSStartAnimation = null;
            }
            break;
        default:
            Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id)+ ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
            break;
        }
    }
    /// <summary>
    /// A non-null full tick handler clears both the short and the property tick slots, so TickAgent
    /// never has two tick forms to choose between.
    /// </summary>
    public override void SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
        case 1:
            ATFStartAnimation = tick;
            if (tick != null)
            {
                ATFSStartAnimation = null;
            }
            if (tick != null)
            {
                ATFPStartAnimation = null;
            }
            break;
        default:
            Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id)+ ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
            break;
        }
    }
    public override void SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
        case 1:
            ARFStartAnimation = reset;
            if (reset != null)
            {
                ARFSStartAnimation = null;
            }
            if (reset != null)
            {
                ARFPStartAnimation = null;
            }
            break;
        default:
            Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id)+ ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
            break;
        }
    }
    /// <summary>
    /// The same as the full-signature overload, but a non-null short handler clears the full init
    /// slot.
    /// </summary>
    public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init)
    {
        switch (id)
        {
        case 1:
            AIFSStartAnimation = init;
            if (init != null)
            {
                AIFStartAnimation = null;
            }
            break;
        default:
            Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id)+ ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
            break;
        }
    }
    /// <summary>
    /// A non-null short tick handler clears the full and property tick slots.
    /// </summary>
    public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick)
    {
        switch (id)
        {
        case 1:
            ATFSStartAnimation = tick;
            if (tick != null)
            {
                ATFStartAnimation = null;
            }
            if (tick != null)
            {
                ATFPStartAnimation = null;
            }
            break;
        default:
            Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id)+ ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
            break;
        }
    }
    /// <summary>
    /// A non-null short reset handler clears the full and property reset slots.
    /// </summary>
    public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset)
    {
        switch (id)
        {
        case 1:
            ARFSStartAnimation = reset;
            if (reset != null)
            {
                ARFStartAnimation = null;
            }
            if (reset != null)
            {
                ARFPStartAnimation = null;
            }
            break;
        default:
            Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id)+ ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
            break;
        }
    }
    /// <summary>
    /// Registers a tick handler that is a property getter and takes no arguments. A non-null value
    /// clears the full and short tick slots.
    /// </summary>
    public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick)
    {
        switch (id)
        {
        case 1:
            ATFPStartAnimation = tick;
            if (tick != null){
                ATFStartAnimation = null;
            }
            if (tick != null){
                ATFSStartAnimation = null;
            }
            break;
        default:
            Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id)+ ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
            break;
        }
    }
    /// <summary>
    /// Registers a reset handler that is a property setter and is given a result value. A non-null
    /// value clears the full and short reset slots.
    /// </summary>
    public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset)
    {
        switch (id)
        {
        case 1:
            ARFPStartAnimation = reset;
            if (reset != null){
                ARFStartAnimation = null;
            }
            if (reset != null){
                ARFSStartAnimation = null;
            }
            break;
        default:
            Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id)+ ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
            break;
        }
    }
    /// <summary>
    /// Looks for handler methods on the target by name, ignoring case, using public instance
    /// members only. Each handler is tried first in the full form, then the Tree-only form, and,
    /// for tick and reset only, finally the StartAnimationAction property. Whatever is found is
    /// registered for action 1. A null target registers nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target == null)
        {
            return;
        }
        Type type = target.GetType();
        // The full form takes (Tree, string, float, IAgent, object). A method with that name and
        // those parameters is dropped if its return type is wrong: it must be BehaveResult for
        // init and tick, and void for reset.
        MethodInfo methodInitStartAnimationAction = type.GetMethod("InitStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase, null, new Type[5]{
                typeof(Tree),
                typeof(string),
                typeof(float),
                typeof(IAgent),
                typeof(object),
        }, null);
        if (methodInitStartAnimationAction == null ||
            methodInitStartAnimationAction.ReturnType != typeof(BehaveResult))
        {
            methodInitStartAnimationAction = null;
        }
        MethodInfo methodTickStartAnimationAction = type.GetMethod("TickStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase, null, new Type[5]{
                typeof(Tree),
                typeof(string),
                typeof(float),
                typeof(IAgent),
                typeof(object),
        }, null);
        if (methodTickStartAnimationAction == null ||
            methodTickStartAnimationAction.ReturnType != typeof(BehaveResult))
        {
            methodTickStartAnimationAction = null;
        }
        MethodInfo methodResetStartAnimationAction = type.GetMethod("ResetStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase, null, new Type[5]{
                typeof(Tree),
                typeof(string),
                typeof(float),
                typeof(IAgent),
                typeof(object),
        }, null);
        if (methodResetStartAnimationAction == null ||
            methodResetStartAnimationAction.ReturnType != typeof(void))
        {
            methodResetStartAnimationAction = null;
        }
        // The Tree-only form is searched for only when no full form was accepted. The flag records
        // which delegate type to build later, so a method found here is bound as TickForwardShort
        // and not TickForward.
        bool isShortMethodInitStartAnimationAction = false;
        if (methodInitStartAnimationAction == null)
        {
            methodInitStartAnimationAction = type.GetMethod("InitStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase, null, new Type[1]{
                    typeof(Tree),
            }, null);
            if (methodInitStartAnimationAction == null ||
                methodInitStartAnimationAction.ReturnType != typeof(BehaveResult))
            {
                methodInitStartAnimationAction = null;
            }
            isShortMethodInitStartAnimationAction = methodInitStartAnimationAction != null;
        }
        bool isShortMethodTickStartAnimationAction = false;
        if (methodTickStartAnimationAction == null)
        {
            methodTickStartAnimationAction = type.GetMethod("TickStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase, null, new Type[1]{
                    typeof(Tree),
            }, null);
            if (methodTickStartAnimationAction == null ||
                methodTickStartAnimationAction.ReturnType != typeof(BehaveResult))
            {
                methodTickStartAnimationAction = null;
            }
            isShortMethodTickStartAnimationAction = methodTickStartAnimationAction != null;
        }
        bool isShortMethodResetStartAnimationAction = false;
        if (methodResetStartAnimationAction == null)
        {
            methodResetStartAnimationAction = type.GetMethod("ResetStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase, null, new Type[1]{
                    typeof(Tree),
            }, null);
            if (methodResetStartAnimationAction == null ||
                methodResetStartAnimationAction.ReturnType != typeof(void))
            {
                methodResetStartAnimationAction = null;
            }
            isShortMethodResetStartAnimationAction = methodResetStartAnimationAction != null;
        }
        // The property must have type BehaveResult and no index parameters. Its getter stands in
        // for a missing tick method and its setter for a missing reset method. Init has no
        // property fallback.
        PropertyInfo propStartAnimationAction = type.GetProperty("StartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase, null, typeof(BehaveResult), new Type[0], null);
        bool isPropertyTickStartAnimationAction = false;
        bool isPropertyResetStartAnimationAction = false;
        if (propStartAnimationAction != null)
        {
            if (methodTickStartAnimationAction == null)
            {
                methodTickStartAnimationAction = propStartAnimationAction.GetGetMethod();
                isPropertyTickStartAnimationAction = true;
            }
            if (methodResetStartAnimationAction == null)
            {
                // GetSetMethod gives null when the property has no public setter. The property
                // flag is then set but the method stays null, so no reset forward is registered.
                methodResetStartAnimationAction = propStartAnimationAction.GetSetMethod();
                isPropertyResetStartAnimationAction = true;
            }
        }
        // Each delegate is built with the type that matches the form found, using the target as
        // the instance, and is passed to the matching overload. That overload then clears the
        // other forms.
        if (methodInitStartAnimationAction != null)
        {
            if (isShortMethodInitStartAnimationAction)
            {
                SetInitForward(1, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodInitStartAnimationAction));
            }
            else
            {
                SetInitForward(1, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodInitStartAnimationAction));
            }
        }
        if (methodTickStartAnimationAction != null)
        {
            if (isPropertyTickStartAnimationAction)
            {
                SetTickForward(1, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, methodTickStartAnimationAction));
            }
            else if (isShortMethodTickStartAnimationAction)
            {
                SetTickForward(1, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodTickStartAnimationAction));
            }
            else
            {
                SetTickForward(1, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodTickStartAnimationAction));
            }
        }
        if (methodResetStartAnimationAction != null)
        {
            if (isPropertyResetStartAnimationAction)
            {
                SetResetForward(1, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, methodResetStartAnimationAction));
            }
            else if (isShortMethodResetStartAnimationAction)
            {
                SetResetForward(1, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, methodResetStartAnimationAction));
            }
            else
            {
                SetResetForward(1, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, methodResetStartAnimationAction));
            }
        }
    }
    #endregion
    /// <summary>
    /// Set when Tick0 runs and cleared by Reset0, so a reset of the root has an effect only once
    /// after each tick.
    /// </summary>
    private bool rst0 = false;
    /// <summary>
    /// Passes the single action's result upward. On Success or Failure it resets the subtree before
    /// returning, so the next Tick starts again from the beginning.
    /// </summary>
    private BehaveResult Tick0(IAgent agent, Tree sender, object data)
    {
        rst0 = true;
        switch (Tick1(agent, sender, data))
        {
        case BehaveResult.Failure:
            Reset0(agent, sender, data);
            return BehaveResult.Failure;
        case BehaveResult.Success:
            Reset0(agent, sender, data);
            return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Does nothing unless Tick0 has run since the last reset. This keeps Reset, Tick and Tick0
    /// from resetting the action more than once.
    /// </summary>
    private void Reset0(IAgent agent, Tree sender, object data)
    {
        if (!rst0)
        {
            return;
        }
        Reset1(agent, sender, data);
        rst0 = false;
    }
    /// <summary>
    /// Guard flag for the action node, used the same way rst0 is used for the root.
    /// </summary>
    private bool rst1 = false;
    /// <summary>
    /// Ticks action 1 through the sender, so when this tree runs as part of another tree, the
    /// sender's handlers and agent dispatch are used.
    /// </summary>
    private BehaveResult Tick1(IAgent agent, Tree sender, object data)
    {
        rst1 = true;
        BehaveResult result;
        result = sender.TickAgent(agent, 1, init1, sender, "hit", 0.0f, data);
        // Sets the last-ticked action on the sender, not on this tree, after the action has
        // returned.
        sender.LastTickedAction = 1;
        // Example: the first call passes init=true; if it returns Running, the next call passes
        // init=false; once it returns Success or Failure, init is true again for the following
        // run.
        init1 = (result == BehaveResult.Running ? false : true);
        if (result == BehaveResult.Failure)
        {
            Reset1(agent, sender, data);
            return BehaveResult.Failure;
        }
        if (result == BehaveResult.Success)
        {
            Reset1(agent, sender, data);
            return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets the action through the sender and turns init1 back on, but only if Tick1 has run
    /// since the last reset.
    /// </summary>
    private void Reset1(IAgent agent, Tree sender, object data)
    {
        if (!rst1)
        {
            return;
        }
        init1 = true;
        sender.ResetAgent(agent, 1, sender, "hit", 0.0f, data);
        rst1 = false;
    }
}
