/*
 * Runs a behaviour tree named "MOB.HugoHit" whose only leaf is a StartAnimation action ticked with
 * the string "gothit" and the float 0. Tick enters Tick0, which calls Tick1, which sends the
 * action back through sender.TickAgent. TickAgent picks a handler in this order: init and tick
 * delegates registered through the Set*Forward methods or bound by ReflectForwards, then the
 * BABehaviourLibrary_BehaviourImpl methods, then agent.Tick. The rst0/rst1 flags make each reset
 * step run only after its matching tick step has run, and init1 carries the first-tick state of
 * the action from one Tick call to the next.
 */
using System;
using System.Reflection;
using UnityEngine;
using Behave.Runtime;
using Tree = Behave.Runtime.Tree;
using Resources = Behave.Runtime.Resources;

public class BTBehaviourLibraryC0T10 : Behave.Runtime.Tree
{
    /// <summary>
    /// Set from Resources.Time at the start of every Tick call.
    /// </summary>
    float lastTickTime;
    /// <summary>
    /// Holds the integer of whichever of LastTickedAction or LastTickedDecorator was assigned most
    /// recently.
    /// </summary>
    int lastTicked;
    /// <summary>
    /// Init flag from the most recent TickAgent call, exposed through TickInit.
    /// </summary>
    bool m_Init;

    /// <summary>
    /// Handler slots for the StartAnimation action, in three groups: init (AIF/AIFS), tick
    /// (ATF/ATFS/ATFP) and reset (ARF/ARFS/ARFP). The S form takes only the tree and the P form
    /// wraps a property. Assigning a non-null handler through a setter clears the other slots of
    /// the same group.
    /// </summary>
    TickForward AIFStartAnimation;
    TickForwardShort AIFSStartAnimation;
    TickForward ATFStartAnimation;
    TickForwardShort ATFSStartAnimation;
    TickForwardProperty ATFPStartAnimation;
    ResetForward ARFStartAnimation;
    ResetForwardShort ARFSStartAnimation;
    ResetForwardProperty ARFPStartAnimation;

    [SerializeField]
    int activeComponent = -1;

    /// <summary>
    /// The id that TickAgent or ResetAgent is currently dispatching. Every exit path of both
    /// methods sets it back to -1.
    /// </summary>
    [SerializeField]
    int activeID = -1;

    [SerializeField]
    BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;

    [SerializeField]
    BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;

    [SerializeField]
    BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

    /// <summary>
    /// True when the next tick of the StartAnimation action is its first. Tick1 clears it while the
    /// action runs, and Tick1 or Reset1 sets it back.
    /// </summary>
    [SerializeField]
    bool init1 = true;

    /// <summary>
    /// Core.Init runs before base.Init. When reflectAgent is true, the agent's matching public
    /// members are bound as forwards right away.
    /// </summary>
    internal BTBehaviourLibraryC0T10(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        Behave.Runtime.Core.Init();
        base.Init(agent);
        if (reflectAgent)
            this.ReflectForwards(agent);
    }
    /// <summary>
    /// Same as the two-argument constructor with reflection turned on.
    /// </summary>
    internal BTBehaviourLibraryC0T10(Behave.Runtime.IAgent agent) : this(agent, true)
    {
    }
    /// <summary>
    /// Only initialises the core. No agent is set and no forwards are bound, so the caller has to
    /// supply them before ticking.
    /// </summary>
    internal BTBehaviourLibraryC0T10()
    {
        Behave.Runtime.Core.Init();
    }
    public override int ActiveContext
    {
        get
        {
            return (int)activeContext;
        }
    }
    /// <summary>
    /// A frequency of 0 is returned unconditionally.
    /// </summary>
    public override float Frequency
    {
        get
        {
            return 0f;
        }
    }
    /// <summary>
    /// Write-only. Stores the value as an ActionType and also copies it into lastTicked.
    /// </summary>
    public override int LastTickedAction
    {
        set
        {
            lastTickedAction = (BLBehaviourLibrary.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    /// <summary>
    /// Same as LastTickedAction, but stores a DecoratorType. Both setters write to lastTicked.
    /// </summary>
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
            return "MOB.HugoHit";
        }
    }
    public override string ToString()
    {
        return Name;
    }
    public override bool TickInit
    {
        get
        {
            return this.m_Init;
        }
    }
    public override System.Object AssetData
    {
        get
        {
            return null;
        }
    }
    /// <summary>
    /// Records the sender's context and the time, then ticks the root. A finished result (anything
    /// but Running) triggers Reset only when this tree is the sender itself. A nested tree leaves
    /// the reset to its caller.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
        lastTickTime = Resources.Time;
        BehaveResult result = this.Tick0(agent, sender, data);
        if (result != BehaveResult.Running)
        {
            if (sender == this)
            {
                this.Reset(agent, sender, data);
            }
        }
        return result;
    }
    /// <summary>
    /// Clears the tracking fields. Reset0 does nothing unless Tick0 has run since the last reset,
    /// so calling this on an idle tree only clears fields.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
        this.Reset0(agent, sender, data);
    }
    /// <summary>
    /// Dispatches an action by id. Only id 1 has a case. Any other id, or id 1 with no handler,
    /// falls through to agent.Tick(sender, init).
    /// </summary>
    public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
    {
        activeID = id;
        this.m_Init = init;
        BehaveResult result;
        switch (id)
        {
            // BLBehaviourLibrary.ActionType:
            case 1:
                // On the first tick, the init handler runs first. Only a Success from it ends the
                // call there. A Running or Failure result is discarded, and the tick handler still
                // runs in the same call. For example, an init returning Failure is followed by the
                // tick handler's result being returned.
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
                    else if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success)
                        {
                            activeID = -1;
                            return BehaveResult.Success;
                        }
                    }
                }
                // Tick handlers are tried in the order full, short, property. The first non-null
                // one wins, although the setters normally leave only one of them set.
                if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSStartAnimation != null)
                {
                    result = ATFSStartAnimation(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPStartAnimation != null)
                {
                    result = ATFPStartAnimation();
                    activeID = -1;
                    return result;
                }
                // Used when nothing was registered or reflected. The agent's own methods are
                // called directly.
                if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                break;
        }
        // The agent's generic Tick handles ids that have no case and id 1 when no handler exists.
        result = agent.Tick(sender, init);
        activeID = -1;
        return result;
    }
    /// <summary>
    /// Mirrors TickAgent for resets. A delegate path returns without calling agent.Reset. The
    /// BABehaviourLibrary_BehaviourImpl path breaks out, so agent.Reset(sender) still runs after
    /// ResetStartAnimationAction.
    /// </summary>
    public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
    {
        activeID = id;
        switch (id)
        {
            // BLBehaviourLibrary.ActionType:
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
                    // A property reset forward is the property's setter, and it is always given
                    // BehaveResult.Failure.
                    ARFPStartAnimation(BehaveResult.Failure);
                    activeID = -1;
                    return;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
                }
                break;
        }
        agent.Reset(sender);
        activeID = -1;
    }
    /// <summary>
    /// Registering a non-null full init forward clears the short one. Passing null clears only this
    /// slot. An unknown id is logged, and nothing is stored.
    /// </summary>
    public override void SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            // BLBehaviourLibrary.ActionType:
            case 1:
                AIFStartAnimation = init;
                if (init != null)
                    AIFSStartAnimation = null;
                break;

            default:
                Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    /// <summary>
    /// A non-null full tick forward clears both the short and property tick slots, so the latest
    /// non-null registration is the one TickAgent uses.
    /// </summary>
    public override void SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            // BLBehaviourLibrary.ActionType:
            case 1:
                ATFStartAnimation = tick;
                if (tick != null) ATFSStartAnimation = null;
                if (tick != null) ATFPStartAnimation = null;
                break;

            default:
                Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    /// <summary>
    /// A non-null full reset forward clears the short and property reset slots.
    /// </summary>
    public override void SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            // BLBehaviourLibrary.ActionType:
            case 1:
                ARFStartAnimation = reset;
                if (reset != null) ARFSStartAnimation = null;
                if (reset != null) ARFPStartAnimation = null;
                break;

            default:
                Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    /// <summary>
    /// Counterpart of the full-form setter. A non-null short init forward clears the full one.
    /// </summary>
    public override void SetInitForward(int id, TickForwardShort init)
    {
        switch (id)
        {
            // BLBehaviourLibrary.ActionType:
            case 1:
                AIFSStartAnimation = init;
                if (init != null)
                    AIFStartAnimation = null;
                break;

            default:
                Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    /// <summary>
    /// A non-null short tick forward clears the full and property tick slots.
    /// </summary>
    public override void SetTickForward(int id, TickForwardShort tick)
    {
        switch (id)
        {
            // BLBehaviourLibrary.ActionType:
            case 1:
                ATFSStartAnimation = tick;
                if (tick != null) ATFStartAnimation = null;
                if (tick != null) ATFPStartAnimation = null;
                break;

            default:
                Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    /// <summary>
    /// A non-null short reset forward clears the full and property reset slots.
    /// </summary>
    public override void SetResetForward(int id, ResetForwardShort reset)
    {
        switch (id)
        {
            // BLBehaviourLibrary.ActionType:
            case 1:
                ARFSStartAnimation = reset;
                if (reset != null) ARFStartAnimation = null;
                if (reset != null) ARFPStartAnimation = null;
                break;

            default:
                Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    /// <summary>
    /// A non-null property getter forward clears the full and short tick slots.
    /// </summary>
    public override void SetTickForward(int id, TickForwardProperty tick)
    {
        switch (id)
        {
            // BLBehaviourLibrary.ActionType:
            case 1:
                ATFPStartAnimation = tick;
                if (tick != null) ATFStartAnimation = null;
                if (tick != null) ATFSStartAnimation = null;
                break;

            default:
                Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    /// <summary>
    /// A non-null property setter forward clears the full and short reset slots.
    /// </summary>
    public override void SetResetForward(int id, ResetForwardProperty reset)
    {
        switch (id)
        {
            // BLBehaviourLibrary.ActionType:
            case 1:
                ARFPStartAnimation = reset;
                if (reset != null) ARFStartAnimation = null;
                if (reset != null) ARFSStartAnimation = null;
                break;

            default:
                Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    /// <summary>
    /// Looks up public instance members on the target's runtime type. Each of
    /// Init/Tick/ResetStartAnimationAction is tried first with the five-parameter signature, then
    /// with only a Tree. Init and tick must return BehaveResult and reset must return void,
    /// otherwise the match is dropped. A null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            var type = target.GetType();
            MethodInfo AIFStartAnimationInfo,
                       ATFStartAnimationInfo,
                       ARFStartAnimationInfo;
            // These flags record which shape each lookup matched, so the matching delegate type is
            // built later.
            bool createdAIFSStartAnimationInfo = false,createdATFSStartAnimationInfo = false,createdARFSStartAnimationInfo = false;PropertyInfo ATFPStartAnimationInfo;
            bool createdATFPStartAnimationInfo = false;
            bool createdARFPStartAnimationInfo = false;
            AIFStartAnimationInfo = type.GetMethod("InitStartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (AIFStartAnimationInfo != null && AIFStartAnimationInfo.ReturnType != typeof(BehaveResult)) AIFStartAnimationInfo = null;
            ATFStartAnimationInfo = type.GetMethod("TickStartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (ATFStartAnimationInfo != null && ATFStartAnimationInfo.ReturnType != typeof(BehaveResult)) ATFStartAnimationInfo = null;
            ARFStartAnimationInfo = type.GetMethod("ResetStartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (ARFStartAnimationInfo != null && ARFStartAnimationInfo.ReturnType != typeof(void)) ARFStartAnimationInfo = null;
            // The tree-only overload is tried only when no full-signature method qualified, so a
            // full signature takes precedence.
            if (AIFStartAnimationInfo == null)
            {
                AIFStartAnimationInfo = type.GetMethod("InitStartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, new System.Type[] { typeof(Tree) }, null);
                if (AIFStartAnimationInfo != null && AIFStartAnimationInfo.ReturnType != typeof(BehaveResult)) AIFStartAnimationInfo = null;
                createdAIFSStartAnimationInfo = (AIFStartAnimationInfo != null);
            }
            if (ATFStartAnimationInfo == null)
            {
                ATFStartAnimationInfo = type.GetMethod("TickStartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, new System.Type[] { typeof(Tree) }, null);
                if (ATFStartAnimationInfo != null && ATFStartAnimationInfo.ReturnType != typeof(BehaveResult)) ATFStartAnimationInfo = null;
                createdATFSStartAnimationInfo = (ATFStartAnimationInfo != null);
            }
            if (ARFStartAnimationInfo == null)
            {
                ARFStartAnimationInfo = type.GetMethod("ResetStartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, new System.Type[] { typeof(Tree) }, null);
                if (ARFStartAnimationInfo != null && ARFStartAnimationInfo.ReturnType != typeof(void)) ARFStartAnimationInfo = null;
                createdARFSStartAnimationInfo = (ARFStartAnimationInfo != null);
            }
            // Matches a non-indexed public property named StartAnimationAction of type
            // BehaveResult.
            ATFPStartAnimationInfo = type.GetProperty("StartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, typeof(BehaveResult), new System.Type[] { }, null);
            if (ATFPStartAnimationInfo != null)
            {
                // The property getter becomes the tick forward only when neither tick method was
                // found.
                if (ATFStartAnimationInfo == null)
                {
                    // GetGetMethod returns null for a non-public getter. The flag is still set,
                    // but the null info then skips tick registration.
                    ATFStartAnimationInfo = ATFPStartAnimationInfo.GetGetMethod();
                    createdATFPStartAnimationInfo = true;
                }
                if (ARFStartAnimationInfo == null)
                {
                    // Likewise, a property without a public setter leaves the reset forward
                    // unbound.
                    ARFStartAnimationInfo = ATFPStartAnimationInfo.GetSetMethod();
                    createdARFPStartAnimationInfo = true;
                }
            }
            // Each Set*Forward call clears the other forms in its group, so reflection overrides
            // whatever was registered earlier for the same phase.
            if (AIFStartAnimationInfo != null)
            {
                if (createdAIFSStartAnimationInfo) SetInitForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, AIFStartAnimationInfo));
                else SetInitForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, AIFStartAnimationInfo));
            }
            if (ATFStartAnimationInfo != null)
            {
                // The property flag is checked first because a getter found through the property
                // is stored in the same variable as a tick method.
                if (createdATFPStartAnimationInfo) SetTickForward(1, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, ATFStartAnimationInfo));
                else if (createdATFSStartAnimationInfo) SetTickForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, ATFStartAnimationInfo));
                else SetTickForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, ATFStartAnimationInfo));
            }
            if (ARFStartAnimationInfo != null)
            {
                if (createdARFPStartAnimationInfo) SetResetForward(1, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, ARFStartAnimationInfo));
                else if (createdARFSStartAnimationInfo) SetResetForward(1, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, ARFStartAnimationInfo));
                else SetResetForward(1, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, ARFStartAnimationInfo));
            }
        }
    }
    /// <summary>
    /// True between a Tick0 call and its Reset0, so the reset work below the root runs once per
    /// run.
    /// </summary>
    bool rst0 = false;
    /// <summary>
    /// The root node passes its child's result through. On Success or Failure it resets its subtree
    /// before returning, otherwise it reports Running.
    /// </summary>
    BehaveResult Tick0(IAgent agent, Tree sender, object data)
    {
        rst0 = true;
        switch (this.Tick1(agent, sender, data))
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
    /// Skips the reset when Tick0 has not run since the last reset, for example when Tick1 already
    /// reset itself.
    /// </summary>
    void Reset0(IAgent agent, Tree sender, object data)
    {
        if (rst0 == false)
            return;
        this.Reset1(agent, sender, data);
        rst0 = false;
    }
    bool rst1 = false;
    /// <summary>
    /// The action leaf is routed through sender.TickAgent, so when this tree is nested, the outer
    /// tree's forwards handle it. Example run: tick 1 returns Running, so init1 becomes false. Tick
    /// 2 returns Success, so init1 becomes true and Reset1 sends ResetAgent.
    /// </summary>
    BehaveResult Tick1(IAgent agent, Tree sender, object data)
    {
        rst1 = true;
        var result = sender.TickAgent(agent, (int)BLBehaviourLibrary.ActionType.StartAnimation, init1, sender, "gothit", 0f, data);
        // Reported to the sender after the tick, so the sender's LastTickedAction reflects this
        // leaf.
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
        init1 = result == BehaveResult.Running ? false : true;
        switch (result)
        {
            case BehaveResult.Failure:
                Reset1(agent, sender, data);
                return BehaveResult.Failure;
            case BehaveResult.Success:
                Reset1(agent, sender, data);
                return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Restores init1 and sends ResetAgent, so the reset handler runs. Without the rst1 guard, a
    /// Reset on an idle tree would send a reset the action never ticked for.
    /// </summary>
    void Reset1(IAgent agent, Tree sender, object data)
    {
        if (rst1 == false)
            return;
        init1 = true;
        sender.ResetAgent(agent, (int)BLBehaviourLibrary.ActionType.StartAnimation, sender, "gothit", 0f, data);
        rst1 = false;
    }
}
