/*
 * Runs a fixed death sequence for one agent as a behaviour tree named "SPIDER/SpiderDeath", driven
 * by repeated calls to Tick. Tick0 steps through seven children in order: Stop, a priority choice
 * between two StartAnimation leaves (string parameters "death1" and "death2"), DieEffect,
 * NotifyDeath, PetLoseExperience, Wait with float parameter 5.0, and Destroy. Each leaf asks the
 * sender tree to run its action through TickAgent, which calls a registered forward delegate for
 * that action or otherwise falls back to the sender's active agent. Per-node index, init and reset
 * flags persist between Tick calls, so a Running child is resumed on the next tick rather than
 * restarted. Reset clears that state, and a Reset requested while a tick is in progress is
 * deferred until the tick returns.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT67 : Tree
{
    /// <summary>
    /// The float and string parameters of the action currently being dispatched by TickAgent or
    /// ResetAgent; TickAgent clears both after dispatch.
    /// </summary>
    private float activeFloatParameter = 0.0f;
    /// <summary>
    /// Agent and data are only non-null while Tick or Reset is running; both are cleared before
    /// those methods return.
    /// </summary>
    private IAgent activeAgent = null;
    private object activeData = null;
    private Tree activeReferenceTree = null;
    
    /// <summary>
    /// Set to Resources.Time at the start of every Tick.
    /// </summary>
    private float lastTickTime = 0.0f;
    /// <summary>
    /// Holds whichever of the last ticked action or decorator was set most recently, as an int,
    /// because both setters overwrite it.
    /// </summary>
    private int lastTicked = -1;
   
    /// <summary>
    /// tickActive is true only while Tick0 is running; resetRequest records a Reset call made
    /// during that window so Tick can run it afterwards.
    /// </summary>
    private bool tickActive = false;
    private bool resetRequest = false;
    
    /// <summary>
    /// Stores the init flag from the most recent TickAgent call.
    /// </summary>
    private bool init = true;
    
    /// <summary>
    /// Each action has three optional delegates: init (run on the first tick of an activation),
    /// tick, and reset. Null entries make TickAgent and ResetAgent fall back to the sender's active
    /// agent.
    /// </summary>
    private TickForward AIFStop;
    private TickForward ATFStop;
    private ResetForward ARFStop;

    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;

    private TickForward AIFWait;
    private TickForward ATFWait;
    private ResetForward ARFWait;

    private TickForward AIFDieEffect;
    private TickForward ATFDieEffect;
    private ResetForward ARFDieEffect;

    private TickForward AIFNotifyDeath;
    private TickForward ATFNotifyDeath;
    private ResetForward ARFNotifyDeath;

    private TickForward AIFPetLoseExperience;
    private TickForward ATFPetLoseExperience;
    private ResetForward ARFPetLoseExperience;

    private TickForward AIFDestroy;
    private TickForward ATFDestroy;
    private ResetForward ARFDestroy;
    
    /// <summary>
    /// Index of the node most recently entered by a TickN method, so it ends up at the deepest node
    /// ticked (for example 3 or 4 while an animation runs).
    /// </summary>
    private int activeComponent = -1;
    private int activeID = -1;
    
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

    /// <summary>
    /// Position in the top-level sequence: 0 to 6 select Tick1, Tick2, Tick5, Tick6, Tick7, Tick8
    /// and Tick9 in that order.
    /// </summary>
    private int idx0 = 0;
    /// <summary>
    /// Each rstN flag is set when node N is ticked and cleared by ResetN, so a reset only calls
    /// ResetAgent for nodes touched since their last reset.
    /// </summary>
    private bool rst0 = false;
    /// <summary>
    /// Each initN flag is true until node N returns Running, so TickAgent receives init only on the
    /// first tick of an activation.
    /// </summary>
    private bool init1 = true;
    private bool rst1 = false;
    private bool init2 = true;
    /// <summary>
    /// Branch chosen by the priority node: 3 for the "death1" leaf, 4 for "death2", 0 when no
    /// choice is active.
    /// </summary>
    private int idx2 = 0;
    private bool rst2 = false;
    private bool init3 = true;
    private bool rst3 = false;
    private bool init4 = true;
    private bool rst4 = false;
    private bool init5 = true;
    private bool rst5 = false;
    private bool init6 = true;
    private bool rst6 = false;
    private bool init7 = true;
    private bool rst7 = false;
    private bool init8 = true;
    private bool rst8 = false;
    private bool init9 = true;
    private bool rst9 = false;
    /// <summary>
    /// Initialises the library core and the agent, then binds forward delegates from the agent's
    /// methods when reflectAgent is true.
    /// </summary>
    internal BTBehaviourLibraryPetsT67(IAgent agent, bool reflectAgent)
    {
        Core.Init();

        Init(agent);
        if (reflectAgent == true)
            ReflectForwards(agent as object);
    }

    internal BTBehaviourLibraryPetsT67(IAgent agent)
        : this(agent, true)
    {
    }

    /// <summary>
    /// Initialises only the core; no agent is bound and no forwards are reflected, so actions fall
    /// back to the sender's agent unless forwards are set later.
    /// </summary>
    internal BTBehaviourLibraryPetsT67() 
    {
        Core.Init();
    }

    public override Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryPets.ActionType);
        }
    }
    
    /// <summary>
    /// Write-only; Reset sets it back to Unknown.
    /// </summary>
    public override int ActiveContext
    {
        set
        {
            activeContext = (BLBehaviourLibraryPets.ContextType)value;
        }
    }

    /// <summary>
    /// Fixed tick frequency reported to the runtime.
    /// </summary>
    public override float Frequency
    {
        get
        {
            return 3.0f;
        }
    }

    public override string ActiveStringParameter
    {
        get
        {
            return activeStringParameter;
        }
    }
    
    public override float ActiveFloatParameter
    {
        get
        {
            return activeFloatParameter;
        }
    }

    public override IAgent ActiveAgent
    {
        get
        {
            return activeAgent;
        }
    }

    public override object ActiveData
    {
        get
        {
            return activeData;
        }
    }

    /// <summary>
    /// Stores the value both as the action enum and in the shared lastTicked field, overwriting any
    /// decorator recorded there.
    /// </summary>
    public override int LastTickedAction
    {
        set
        {
            lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    
    public override int LastTickedDecorator
    {
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override string Name
    {
        get
        {
            return "SPIDER/SpiderDeath";
        }
    }

    public override string ToString() { return this.Name; }

    public override int ActiveComponent
    {
        get
        {
            return activeComponent;
        }
    }

    public override Tree ActiveReferenceTree
    {
        get
        {
            return activeReferenceTree;
        }
    }

    public override byte[] AssetData
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// Always reports true; assignments are ignored.
    /// </summary>
    public override bool Plugged
    {
        get
        {
            return true;
        }
        set
        {
        }
    }

    /// <summary>
    /// Entering a node clears the reference tree, since none of these nodes refers to another tree.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        activeReferenceTree = null;
    }

    /// <summary>
    /// Publishes agent and data for the duration of one pass through the root, then clears them so
    /// they are only visible during the tick.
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
       
        // A Reset called from inside the tick only set resetRequest; tickActive is false again
        // here, so this call performs it with the same agent, sender and data.
        if (resetRequest == true)
            Reset(agent, sender, data);
        
        return result;
    }
    
    /// <summary>
    /// Resets the whole tree back to its first child and clears the recorded last action, decorator
    /// and context.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // Resetting mid-tick would wipe the index and flags Tick0 is still using, so the request
        // is postponed until Tick finishes.
        if (tickActive == true)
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
        
        // lastTicked itself is not cleared here, only the typed action and decorator fields and
        // the context.
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
    
    /// <summary>
    /// Runs one action by id and returns its result, exposing the id and parameters through the
    /// active fields during the call.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        
        activeID = id;
        this.init = init;
        
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        
       switch (id) 
       {
         case ((int)BLBehaviourLibraryPets.ActionType.NotifyDeathAction):
         {
             // Each case follows the same rule: on an init tick a registered init forward runs
             // first, and only its Failure stops the action. Otherwise the tick forward's result
             // is used, in the same call, or the sender's active agent is ticked when no tick
             // forward is set. For example, with init true, an init forward returning Success and
             // a tick forward returning Running, the result is Running.
             if (init == true && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
             else if (ATFNotifyDeath != null)
                result = ATFNotifyDeath(sender);
             else
                result = sender.ActiveAgent.Tick(sender);
             break;
         }
         case ((int)BLBehaviourLibraryPets.ActionType.PetLoseExperienceAction):
         {
             if (init == true && AIFPetLoseExperience != null && AIFPetLoseExperience(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
             else if (ATFPetLoseExperience != null)
                result = ATFPetLoseExperience(sender);
             else
                result = sender.ActiveAgent.Tick(sender);
             break;
         }
         case ((int)BLBehaviourLibraryPets.ActionType.StopAction):
         {
             if (init == true && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
             else if (ATFStop != null)
                result = ATFStop(sender);
             else
                result = sender.ActiveAgent.Tick(sender);
             break;
         }
         case ((int)BLBehaviourLibraryPets.ActionType.StartAnimationAction):
         {
             if (init == true && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
             else if (ATFStartAnimation != null)
                result = ATFStartAnimation(sender);
             else
                result = sender.ActiveAgent.Tick(sender);
             break;
         }
         case ((int)BLBehaviourLibraryPets.ActionType.DieEffectAction):
         {
             if (init == true && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
             else if (ATFDieEffect != null)
                result = ATFDieEffect(sender);
             else
                result = sender.ActiveAgent.Tick(sender);
             break;
         }
         case ((int)BLBehaviourLibraryPets.ActionType.WaitAction):
         {
             if (init == true && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
             else if (ATFWait != null)
                result = ATFWait(sender);
             else
                result = sender.ActiveAgent.Tick(sender);
             break;
         }
         case ((int)BLBehaviourLibraryPets.ActionType.DestroyAction):
         {
             if (init == true && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
                result = BehaveResult.Failure;
             else if (ATFDestroy != null)
                result = ATFDestroy(sender);
             else
                result = sender.ActiveAgent.Tick(sender);
             break;
         }
         // An id outside the seven actions is logged and treated as Failure.
         default:
         {
            Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            result = BehaveResult.Failure;
            break;
         }
       }
       
        // The active id and parameters are reset so they only describe the action while it is
        // being run.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
        return result;
    }
    
    /// <summary>
    /// Resets one action: a registered reset forward replaces the agent reset; otherwise, and for
    /// unknown ids, the sender's active agent is reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        
       switch (id) 
       {
         case ((int)BLBehaviourLibraryPets.ActionType.NotifyDeathAction):
         {
             if (ARFNotifyDeath != null)
             {
                ARFNotifyDeath(sender);
                // This early return clears only activeID; the string and float parameters keep the
                // values passed in.
                activeID = -1;
                return;
             }
             break;
         }
         case ((int)BLBehaviourLibraryPets.ActionType.PetLoseExperienceAction):
         {
             if (ARFPetLoseExperience != null)
             {
                ARFPetLoseExperience(sender);
                activeID = -1;
                return;
             }
             break;
         }
         case ((int)BLBehaviourLibraryPets.ActionType.StopAction):
         {
             if (ARFStop != null)
             {
                ARFStop(sender);
                activeID = -1;
                return;
             }
             break;
         }
         case ((int)BLBehaviourLibraryPets.ActionType.StartAnimationAction):
         {
             if (ARFStartAnimation != null)
             {
                ARFStartAnimation(sender);
                activeID = -1;
                return;
             }
             break;
         }
         case ((int)BLBehaviourLibraryPets.ActionType.DieEffectAction):
         {
             if (ARFDieEffect != null)
             {
                ARFDieEffect(sender);
                activeID = -1;
                return;
             }
             break;
         }
         case ((int)BLBehaviourLibraryPets.ActionType.WaitAction):
         {
             if (ARFWait != null)
             {
                ARFWait(sender);
                activeID = -1;
                return;
             }
             break;
         }
         case ((int)BLBehaviourLibraryPets.ActionType.DestroyAction):
         {
             if (ARFDestroy != null)
             {
                ARFDestroy(sender);
                activeID = -1;
                return;
             }
             break;
         }
       }
        
       // Reached when the matching reset forward is null or the id matches none of the seven
       // actions.
       sender.ActiveAgent.Reset(sender);
       activeID = -1;
       activeStringParameter = string.Empty;
       activeFloatParameter = 0.0f;
    }

    /// <summary>
    /// Stores the init delegate for an action id; a null delegate removes it. Returns false,
    /// storing nothing, for ids outside the seven actions.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id) 
        {
             case ((int)BLBehaviourLibraryPets.ActionType.NotifyDeathAction):
            {
                AIFNotifyDeath = init;
                return true;
            }
             case ((int)BLBehaviourLibraryPets.ActionType.PetLoseExperienceAction):
            {
                AIFPetLoseExperience = init;
                return true;
            }
             case ((int)BLBehaviourLibraryPets.ActionType.StopAction):
            {
                AIFStop = init;
                return true;
            }
             case ((int)BLBehaviourLibraryPets.ActionType.StartAnimationAction):
            {
                AIFStartAnimation = init;
                return true;
            }
             case ((int)BLBehaviourLibraryPets.ActionType.DieEffectAction):
            {
                AIFDieEffect = init;
                return true;
            }
             case ((int)BLBehaviourLibraryPets.ActionType.WaitAction):
            {
                AIFWait = init;
                return true;
            }
             case ((int)BLBehaviourLibraryPets.ActionType.DestroyAction):
            {
                AIFDestroy = init;
                return true;
            }
        }
        
        return false;
    }
    
    /// <summary>
    /// Same mapping as SetInitForward, for the per-tick delegate.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id) 
        {
             case ((int)BLBehaviourLibraryPets.ActionType.NotifyDeathAction):
            {
                ATFNotifyDeath = tick;
                return true;
            }
             case ((int)BLBehaviourLibraryPets.ActionType.PetLoseExperienceAction):
            {
                ATFPetLoseExperience = tick;
                return true;
            }
             case ((int)BLBehaviourLibraryPets.ActionType.StopAction):
            {
                ATFStop = tick;
                return true;
            }
             case ((int)BLBehaviourLibraryPets.ActionType.StartAnimationAction):
            {
                ATFStartAnimation = tick;
                return true;
            }
             case ((int)BLBehaviourLibraryPets.ActionType.DieEffectAction):
            {
                ATFDieEffect = tick;
                return true;
            }
             case ((int)BLBehaviourLibraryPets.ActionType.WaitAction):
            {
                ATFWait = tick;
                return true;
            }
             case ((int)BLBehaviourLibraryPets.ActionType.DestroyAction):
            {
                ATFDestroy = tick;
                return true;
            }
        }
        
        return false;
    }

    /// <summary>
    /// Same mapping as SetInitForward, for the reset delegate.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id) 
        {
             case ((int)BLBehaviourLibraryPets.ActionType.NotifyDeathAction):
            {
                ARFNotifyDeath = reset;
                return true;
            }
             case ((int)BLBehaviourLibraryPets.ActionType.PetLoseExperienceAction):
            {
                ARFPetLoseExperience = reset;
                return true;
            }
             case ((int)BLBehaviourLibraryPets.ActionType.StopAction):
            {
                ARFStop = reset;
                return true;
            }
             case ((int)BLBehaviourLibraryPets.ActionType.StartAnimationAction):
            {
                ARFStartAnimation = reset;
                return true;
            }
             case ((int)BLBehaviourLibraryPets.ActionType.DieEffectAction):
            {
                ARFDieEffect = reset;
                return true;
            }
             case ((int)BLBehaviourLibraryPets.ActionType.WaitAction):
            {
                ARFWait = reset;
                return true;
            }
             case ((int)BLBehaviourLibraryPets.ActionType.DestroyAction):
            {
                ARFDestroy = reset;
                return true;
            }
        }
        
        return false;
    }

    /// <summary>
    /// Asks the base tree to bind a forward for each of the seven actions by its action name on the
    /// target object; a null target leaves all forwards unchanged.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
             base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StopAction, "StopAction");
             base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimationAction, "StartAnimationAction");
             base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.WaitAction, "WaitAction");
             base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.DieEffectAction, "DieEffectAction");
             base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.NotifyDeathAction, "NotifyDeathAction");
             base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.PetLoseExperienceAction, "PetLoseExperienceAction");
             base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.DestroyAction, "DestroyAction");
        }
    }

    /// <summary>
    /// Sequence root: runs the child selected by idx0 and advances only when that child succeeds.
    /// Any child Failure resets the whole sequence and fails; Running is passed up unchanged so the
    /// same child resumes next tick.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        
        BehaveResult result;
        // idx0 maps to node numbers, skipping 3 and 4 because those belong to the priority node
        // Tick2.
        switch (idx0)
        {
            case 0:
                result = Tick1(sender);
                break;
            case 1:
                result = Tick2(sender);
                break;
            case 2:
                result = Tick5(sender);
                break;
            case 3:
                result = Tick6(sender);
                break;
            case 4:
                result = Tick7(sender);
                break;
            case 5:
                result = Tick8(sender);
                break;
            case 6:
                result = Tick9(sender);
                break;
            // An index beyond the last child is treated as a finished sequence.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        
        switch (result)
        {
            case BehaveResult.Success:
                // After the seventh child succeeds, idx0 becomes 7, the sequence resets to index 0
                // and reports Success.
                ++idx0;
                
                if (idx0 >= 7)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                
                // Only a success of the first child continues in the same tick: Stop succeeds,
                // idx0 becomes 1 and the priority node is ticked at once. Later successes return
                // Running, so each following child starts on the next Tick call.
                if (0 == idx0 - 1)
                    return Tick0(sender);
                
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Returns the sequence to its first child and resets every child that was ticked since the
    /// last reset.
    /// </summary>
    private void Reset0(Tree sender)
    {
        // Skipped when the sequence has not been ticked since its last reset, so repeated resets
        // do not call ResetAgent again.
        if (rst0 == false)
            return;
            
        idx0 = 0;
        
        // Children are reset in sequence order; each ResetN does nothing unless its node was
        // ticked.
        Reset1(sender);
        Reset2(sender);
        Reset5(sender);
        Reset6(sender);
        Reset7(sender);
        Reset8(sender);
        Reset9(sender);
        
        rst0 = false;
    }

    /// <summary>
    /// Leaf for StopAction. Every leaf TickN follows this pattern: call the action, record it as
    /// the last ticked action, and keep init false only while Running.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        
        // The action is run through the sender tree, which may be this tree or a tree that
        // includes it.
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StopAction, init1, sender, string.Empty, 0.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StopAction;
        // A leaf that finishes (Success or Failure) is reset, so its init flag is true again and
        // the next activation starts with an init tick.
        init1 = (result == BehaveResult.Running) ? false : true;
        
        if (result == BehaveResult.Success)
        {
            Reset1(sender);
            return BehaveResult.Success;
        }
        
        if (result == BehaveResult.Failure)
        {
            Reset1(sender);
            return BehaveResult.Failure;
        }
        
        return BehaveResult.Running;
    }

    /// <summary>
    /// Every ResetN leaf restores its init flag and asks the sender to reset the action with the
    /// same parameters used to tick it.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (rst1 == false)
            return;

        init1 = true; 
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StopAction, sender, string.Empty, 0.0f);
        
        rst1 = false;
    }

    /// <summary>
    /// Priority node: picks one of two StartAnimation leaves when first entered and keeps ticking
    /// that same leaf while it runs.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        
        // The choice is only made on the first tick of an activation; while init2 is false the
        // stored idx2 is reused.
        if (init2 == true)
        {
            // The agent picks the top priority from the array {0, 1, 0, 1}; PriorityOutput1
            // selects the "death1" leaf and PriorityOutput2 the "death2" leaf.
            BLBehaviourLibraryPets.PriorityType priorityType = (BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1});
            switch (priorityType)
            {
            case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
            {
                idx2 = 3;
                break;
            }
            
            case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
            {
                idx2 = 4;
                break;
            }
            
            // No usable choice fails without resetting this node; Tick0 then resets the sequence,
            // which reaches Reset2.
            case BLBehaviourLibraryPets.PriorityType.Unknown:
            {
                return BehaveResult.Failure;
            }
            
            default:
            {
                return BehaveResult.Failure;
            }
            }
        }
        
        // Defaults to Failure so an idx2 other than 3 or 4 fails the node.
        BehaveResult result = BehaveResult.Failure;
        switch (idx2)
        {
            case 3:
                result = Tick3(sender);
                break;
            case 4:
                result = Tick4(sender);
                break;
        }
        
        switch (result)
        {
            case BehaveResult.Success:
                Reset2(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset2(sender);
                return BehaveResult.Failure;
            // Clearing init2 keeps the chosen branch fixed for later ticks until Reset2 runs.
            case BehaveResult.Running:
                init2 = false; 
                return BehaveResult.Running;
            default:
                return BehaveResult.Failure;
        }
    }

    /// <summary>
    /// Clears the stored choice and resets whichever animation leaf was ticked.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (rst2 == false)
            return;
            
        init2 = true; 
        idx2 = 0;
        
        Reset3(sender);
        Reset4(sender);
        
        rst2 = false;
    }

    /// <summary>
    /// StartAnimation leaf with string parameter "death1", selected by PriorityOutput1.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimationAction, init3, sender, "death1", 0.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimationAction;
        init3 = (result == BehaveResult.Running) ? false : true;
        
        if (result == BehaveResult.Success)
        {
            Reset3(sender);
            return BehaveResult.Success;
        }
        
        if (result == BehaveResult.Failure)
        {
            Reset3(sender);
            return BehaveResult.Failure;
        }
        
        return BehaveResult.Running;
    }

    private void Reset3(Tree sender)
    {
        if (rst3 == false)
            return;

        init3 = true; 
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimationAction, sender, "death1", 0.0f);
        
        rst3 = false;
    }

    /// <summary>
    /// StartAnimation leaf with string parameter "death2", selected by PriorityOutput2.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimationAction, init4, sender, "death2", 0.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimationAction;
        init4 = (result == BehaveResult.Running) ? false : true;
        
        if (result == BehaveResult.Success)
        {
            Reset4(sender);
            return BehaveResult.Success;
        }
        
        if (result == BehaveResult.Failure)
        {
            Reset4(sender);
            return BehaveResult.Failure;
        }
        
        return BehaveResult.Running;
    }

    private void Reset4(Tree sender)
    {
        if (rst4 == false)
            return;

        init4 = true; 
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimationAction, sender, "death2", 0.0f);
        
        rst4 = false;
    }

    /// <summary>
    /// DieEffect leaf, third child of the sequence.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.DieEffectAction, init5, sender, string.Empty, 0.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.DieEffectAction;
        init5 = (result == BehaveResult.Running) ? false : true;
        
        if (result == BehaveResult.Success)
        {
            Reset5(sender);
            return BehaveResult.Success;
        }
        
        if (result == BehaveResult.Failure)
        {
            Reset5(sender);
            return BehaveResult.Failure;
        }
        
        return BehaveResult.Running;
    }

    private void Reset5(Tree sender)
    {
        if (rst5 == false)
            return;

        init5 = true; 
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.DieEffectAction, sender, string.Empty, 0.0f);
        
        rst5 = false;
    }

    /// <summary>
    /// NotifyDeath leaf, fourth child of the sequence.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.NotifyDeathAction, init6, sender, string.Empty, 0.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.NotifyDeathAction;
        init6 = (result == BehaveResult.Running) ? false : true;
        
        if (result == BehaveResult.Success)
        {
            Reset6(sender);
            return BehaveResult.Success;
        }
        
        if (result == BehaveResult.Failure)
        {
            Reset6(sender);
            return BehaveResult.Failure;
        }
        
        return BehaveResult.Running;
    }

    private void Reset6(Tree sender)
    {
        if (rst6 == false)
            return;

        init6 = true; 
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.NotifyDeathAction, sender, string.Empty, 0.0f);
        
        rst6 = false;
    }

    /// <summary>
    /// PetLoseExperience leaf, fifth child of the sequence.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.PetLoseExperienceAction, init7, sender, string.Empty, 0.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.PetLoseExperienceAction;
        init7 = (result == BehaveResult.Running) ? false : true;
        
        if (result == BehaveResult.Success)
        {
            Reset7(sender);
            return BehaveResult.Success;
        }
        
        if (result == BehaveResult.Failure)
        {
            Reset7(sender);
            return BehaveResult.Failure;
        }
        
        return BehaveResult.Running;
    }

    private void Reset7(Tree sender)
    {
        if (rst7 == false)
            return;

        init7 = true; 
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.PetLoseExperienceAction, sender, string.Empty, 0.0f);
        
        rst7 = false;
    }

    /// <summary>
    /// Wait leaf, sixth child; it passes 5.0 as the float parameter, which the action reads through
    /// ActiveFloatParameter.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        
        // Reset8 passes the same 5.0 value so the reset sees the same parameters as the tick.
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.WaitAction, init8, sender, string.Empty, 5.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.WaitAction;
        init8 = (result == BehaveResult.Running) ? false : true;
        
        if (result == BehaveResult.Success)
        {
            Reset8(sender);
            return BehaveResult.Success;
        }
        
        if (result == BehaveResult.Failure)
        {
            Reset8(sender);
            return BehaveResult.Failure;
        }
        
        return BehaveResult.Running;
    }

    private void Reset8(Tree sender)
    {
        if (rst8 == false)
            return;

        init8 = true; 
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.WaitAction, sender, string.Empty, 5.0f);
        
        rst8 = false;
    }

    /// <summary>
    /// Destroy leaf, last child; its Success completes the whole sequence in Tick0.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.DestroyAction, init9, sender, string.Empty, 0.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.DestroyAction;
        init9 = (result == BehaveResult.Running) ? false : true;
        
        if (result == BehaveResult.Success)
        {
            Reset9(sender);
            return BehaveResult.Success;
        }
        
        if (result == BehaveResult.Failure)
        {
            Reset9(sender);
            return BehaveResult.Failure;
        }
        
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets the Destroy action only if it was ticked since its last reset.
    /// </summary>
    private void Reset9(Tree sender)
    {
        if (rst9 == false)
            return;

        init9 = true; 
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.DestroyAction, sender, string.Empty, 0.0f);
        
        rst9 = false;
    }
}
