/*
 * Runs a small behaviour tree that picks one of two branches through the agent's priority
 * selection and then ticks a single action, id 1, with the string parameter "hit1" or "hit2"
 * depending on the branch. A tick goes from Tick through Tick0 and Tick3 down to Tick1 or Tick2,
 * which call back into the sender's TickAgent. TickAgent hands the action to delegates registered
 * through the Set*Forward methods, to the agent's BABehaviourLibrary_BehaviourImpl methods, or
 * else to the agent's own Tick. Per-node rst and init flags carry state between ticks, so a
 * Running branch keeps being ticked without reselection, and each Reset acts only on nodes ticked
 * since their last reset.
 */
using System;
using System.Reflection;
using Behave.Runtime;
using _behaveCore_=Behave.Runtime.Core;
using _behaveResources_=Behave.Runtime.Resources;
public class BTBehaviourLibraryC0T34:Tree{
    /// <summary>
    /// Core initialisation runs before base.Init, and forwards are reflected from the agent only
    /// after the tree is bound to it; with reflectAgent false every forward slot stays null until a
    /// setter fills it, so action 1 falls to the agent itself.
    /// </summary>
    internal BTBehaviourLibraryC0T34(IAgent agent,bool reflectAgent){
        _behaveCore_.Init();
        base.Init(agent);
        if(reflectAgent)ReflectForwards(agent);
    }
    /// <summary>
    /// activeID holds the id being ticked or reset inside TickAgent and ResetAgent and returns to
    /// -1 when that call finishes.
    /// </summary>
    private int activeComponent=-1,activeID=-1;
    private BLBehaviourLibrary.ContextType activeContext=BLBehaviourLibrary.ContextType.Unknown;
    private BLBehaviourLibrary.ActionType lastTickedAction=BLBehaviourLibrary.ActionType.Unknown;
    private BLBehaviourLibrary.DecoratorType lastTickedDecorator=BLBehaviourLibrary.DecoratorType.Unknown;
    /// <summary>
    /// Convenience overload that always reflects forwards from the agent.
    /// </summary>
    internal BTBehaviourLibraryC0T34(IAgent agent):this(agent,true){}
    public override int ActiveContext{get{return(int)activeContext;}}
    public override float Frequency{get{return 0f;}}
    /// <summary>
    /// Casts the incoming id to the action enum and also stores it in lastTicked; Tick1 and Tick2
    /// both write 1 here after each tick of action 1.
    /// </summary>
    public override int LastTickedAction{set{lastTickedAction=(BLBehaviourLibrary.ActionType)value;lastTicked=(int)lastTickedAction;}}
    public override int LastTickedDecorator{set{lastTickedDecorator=(BLBehaviourLibrary.DecoratorType)value;lastTicked=(int)lastTickedDecorator;}}
    public override string Name{get{return "MOB.SpiderHit";}}
    public override string ToString(){return Name;}
    private float lastTickTime;
    public override bool TickInit{get{return m_Init;}}
    public override object AssetData{get{return null;}}
    /// <summary>
    /// Records the sender's context and the current time before ticking the root.
    /// </summary>
    public override BehaveResult Tick(IAgent agent,Tree sender,object data){
        activeContext=(BLBehaviourLibrary.ContextType)sender.ActiveContext;
        lastTickTime=_behaveResources_.Time;
        BehaveResult ret=Tick0(agent,sender,data);
        // Tick0 already resets the subtree when it finishes, so this call mainly clears the
        // context and last-ticked fields; the rst0 flag keeps Reset0 from resetting the subtree
        // twice. When another tree is the sender, nothing is reset here.
        if(ret!=BehaveResult.Running&&sender==this)Reset(agent,sender,data);
        return ret;
    }
    /// <summary>
    /// A repeated call only clears these fields again, because Reset0 returns at once while rst0 is
    /// false.
    /// </summary>
    public override void Reset(IAgent agent,Tree sender,object data){
        lastTickedAction=BLBehaviourLibrary.ActionType.Unknown;lastTickedDecorator=BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext=BLBehaviourLibrary.ContextType.Unknown;
        Reset0(agent,sender,data);
    }
    private int lastTicked;
    private bool m_Init=false;
    /// <summary>
    /// m_Init records whether this call is the action's first tick, which TickInit then exposes.
    /// </summary>
    public override BehaveResult TickAgent(IAgent agent,int id,bool init,Tree sender,string stringParameter,float floatParameter,object data){
        // For action 1 with init true, an init handler is tried first in the order full delegate,
        // short delegate, agent implementation, and a Failure from it ends the call with Failure.
        // The tick handler is then chosen in the order full, short, property delegate, agent
        // implementation; if there is none, or the id is not 1, control falls to agent.Tick.
        // Example: with only a short tick delegate and an agent that is not the implementation
        // type, an init tick skips init and returns the short delegate's result.
        activeID=id;m_Init=init;switch(id){case 1:
        if(init){if(AIFStartAnimation!=null){if(AIFStartAnimation(sender,stringParameter,floatParameter,agent,data)==BehaveResult.Failure){activeID=-1;return BehaveResult.Failure;}}else if(AIFSStartAnimation!=null){if(AIFSStartAnimation(sender)==BehaveResult.Failure){activeID=-1;return BehaveResult.Failure;}}else if(agent is BABehaviourLibrary_BehaviourImpl){if(((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender,stringParameter,floatParameter,agent,data)==BehaveResult.Failure){activeID=-1;return BehaveResult.Failure;}}}if(ATFStartAnimation!=null){BehaveResult ret=ATFStartAnimation(sender,stringParameter,floatParameter,agent,data);activeID=-1;return ret;}else if(ATFSStartAnimation!=null){BehaveResult ret=ATFSStartAnimation(sender);activeID=-1;return ret;}else if(ATFPStartAnimation!=null){BehaveResult ret=ATFPStartAnimation();activeID=-1;return ret;}else if(agent is BABehaviourLibrary_BehaviourImpl){BehaveResult ret=((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender,stringParameter,floatParameter,agent,data);activeID=-1;return ret;}break;
        }BehaveResult result=agent.Tick(sender,init);activeID=-1;return result;
    }
    public override void ResetAgent(IAgent agent,int id,Tree sender,string stringParameter,float floatParameter,object data){
        // For action 1, a registered reset delegate is chosen in the order full, short, property
        // and returns without calling agent.Reset; the property form's setter receives Success.
        // The agent implementation's reset runs only when no delegate is set, and
        // agent.Reset(sender) then runs as well. Any other id goes straight to agent.Reset.
        activeID=id;switch(id){case 1:
        if(ARFStartAnimation!=null){ARFStartAnimation(sender,stringParameter,floatParameter,agent,data);activeID=-1;return;}else if(ARFSStartAnimation!=null){ARFSStartAnimation(sender);activeID=-1;return;}else if(ARFPStartAnimation!=null){ARFPStartAnimation(BehaveResult.Success);activeID=-1;return;}else if(agent is BABehaviourLibrary_BehaviourImpl){((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender,stringParameter,floatParameter,agent,data);}break;
        }agent.Reset(sender);
        activeID=-1;
    }
    /// <summary>
    /// Init handlers for action 1; each setter clears the other slot when given a non-null
    /// delegate, so at most one is non-null, and TickAgent checks the full-signature one first.
    /// </summary>
    private TickForward AIFStartAnimation;
    private TickForwardShort AIFSStartAnimation;
    /// <summary>
    /// Only id 1 is accepted; any other id is logged with its action and decorator classification
    /// and ignored. A null argument clears only this slot and leaves the short one as it was.
    /// </summary>
    public override void SetInitForward(int id,TickForward init){switch(id){case 1:
        AIFStartAnimation=init;if(init!=null)AIFSStartAnimation=null;break;
        default:_behaveResources_.LogError("Unable to register init forward for ID "+id+" - IsAction: "
        +BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+BLBehaviourLibrary.IsDecorator(id)+".");break;
        }
    }
    /// <summary>
    /// Tick handlers for action 1; each setter clears the other two when given a non-null delegate,
    /// so at most one of the three is non-null at a time.
    /// </summary>
    private TickForward ATFStartAnimation;
    private TickForwardShort ATFSStartAnimation;
    private TickForwardProperty ATFPStartAnimation;
    /// <summary>
    /// A non-null tick clears both the short and the property tick slots.
    /// </summary>
    public override void SetTickForward(int id,TickForward tick){switch(id){case 1:
        ATFStartAnimation=tick;if(tick!=null)ATFSStartAnimation=null;if(tick!=null)ATFPStartAnimation=null;break;
        default:_behaveResources_.LogError("Unable to register tick forward for ID "+id+" - IsAction: "
        +BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+BLBehaviourLibrary.IsDecorator(id)+".");break;
        }
    }
    /// <summary>
    /// Reset handlers for action 1, kept to at most one non-null by the same clearing rule as the
    /// tick slots.
    /// </summary>
    private ResetForward ARFStartAnimation;
    private ResetForwardShort ARFSStartAnimation;
    private ResetForwardProperty ARFPStartAnimation;
    /// <summary>
    /// A non-null reset clears the short and property slots, so ResetAgent sees only this one.
    /// </summary>
    public override void SetResetForward(int id,ResetForward reset){switch(id){case 1:
        ARFStartAnimation=reset;if(reset!=null)ARFSStartAnimation=null;if(reset!=null)ARFPStartAnimation=null;break;
        default:_behaveResources_.LogError("Unable to register reset forward for ID "+id+" - IsAction: "
        +BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+BLBehaviourLibrary.IsDecorator(id)+".");break;
        }
    }
    /// <summary>
    /// A non-null short delegate replaces the full-signature init delegate.
    /// </summary>
    public override void SetInitForward(int id,TickForwardShort init){switch(id){case 1:
        AIFSStartAnimation=init;if(init!=null)AIFStartAnimation=null;break;
        default:_behaveResources_.LogError("Unable to register init forward for ID "+id+" - IsAction: "
        +BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+BLBehaviourLibrary.IsDecorator(id)+".");break;
        }
    }
    public override void SetTickForward(int id,TickForwardShort tick){switch(id){case 1:
        ATFSStartAnimation=tick;if(tick!=null)ATFStartAnimation=null;if(tick!=null)ATFPStartAnimation=null;break;
        default:_behaveResources_.LogError("Unable to register tick forward for ID "+id+" - IsAction: "
        +BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+BLBehaviourLibrary.IsDecorator(id)+".");break;
        }
    }
    public override void SetResetForward(int id,ResetForwardShort reset){switch(id){case 1:
        ARFSStartAnimation=reset;if(reset!=null)ARFStartAnimation=null;if(reset!=null)ARFPStartAnimation=null;break;
        default:_behaveResources_.LogError("Unable to register reset forward for ID "+id+" - IsAction: "
        +BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+BLBehaviourLibrary.IsDecorator(id)+".");break;
        }
    }
    /// <summary>
    /// A property getter used as the tick handler; TickAgent calls it with no arguments, so it sees
    /// neither the sender nor the parameters.
    /// </summary>
    public override void SetTickForward(int id,TickForwardProperty tick){switch(id){case 1:
        ATFPStartAnimation=tick;if(tick!=null)ATFStartAnimation=null;if(tick!=null)ATFSStartAnimation=null;break;
        default:_behaveResources_.LogError("Unable to register tick forward for ID "+id+" - IsAction: "
        +BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+BLBehaviourLibrary.IsDecorator(id)+".");break;
        }
    }
    /// <summary>
    /// A property setter used as the reset handler; a non-null value clears the full and short
    /// reset slots.
    /// </summary>
    public override void SetResetForward(int id,ResetForwardProperty reset){switch(id){case 1:
        ARFPStartAnimation=reset;if(reset!=null)ARFStartAnimation=null;if(reset!=null)ARFSStartAnimation=null;break;
        default:_behaveResources_.LogError("Unable to register reset forward for ID "+id+" - IsAction: "
        +BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+BLBehaviourLibrary.IsDecorator(id)+".");break;
        }
    }
    public override void ReflectForwards(object target){
// Looks up InitStartAnimationAction, TickStartAnimationAction and ResetStartAnimationAction on the
// target's runtime type, public or not, first with the five-parameter signature and then with a
// single Tree parameter. A match whose return type is not BehaveResult (void for reset) is
// dropped. A BehaveResult property named StartAnimationAction fills only the slots still empty:
// its getter becomes the tick and its setter the reset, so a property without a setter leaves
// reset unset. Each method found is bound to the target and passed to the matching setter, and a
// null target registers nothing.
if(target!=null){Type t=target.GetType();MethodInfo mInit,mTick,mReset;PropertyInfo pInfo;bool initShort=false,tickShort=false,resetShort=false,propGet=false,propSet=false;mInit=t.GetMethod("InitStartAnimationAction",BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic,null,new Type[]{typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);if(mInit!=null){if(mInit.ReturnType!=typeof(BehaveResult))mInit=null;}mTick=t.GetMethod("TickStartAnimationAction",BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic,null,new Type[]{typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);if(mTick!=null){if(mTick.ReturnType!=typeof(BehaveResult))mTick=null;}mReset=t.GetMethod("ResetStartAnimationAction",BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic,null,new Type[]{typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);if(mReset!=null){if(mReset.ReturnType!=typeof(void))mReset=null;}if(mInit==null){mInit=t.GetMethod("InitStartAnimationAction",BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic,null,new Type[]{typeof(Tree)},null);if(mInit!=null){if(mInit.ReturnType!=typeof(BehaveResult))mInit=null;}initShort=mInit!=null;}if(mTick==null){mTick=t.GetMethod("TickStartAnimationAction",BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic,null,new Type[]{typeof(Tree)},null);if(mTick!=null){if(mTick.ReturnType!=typeof(BehaveResult))mTick=null;}tickShort=mTick!=null;}if(mReset==null){mReset=t.GetMethod("ResetStartAnimationAction",BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic,null,new Type[]{typeof(Tree)},null);if(mReset!=null){if(mReset.ReturnType!=typeof(void))mReset=null;}resetShort=mReset!=null;}pInfo=t.GetProperty("StartAnimationAction",BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic,null,typeof(BehaveResult),new Type[]{},null);if(pInfo!=null){if(mTick==null){mTick=pInfo.GetGetMethod(true);propGet=true;}if(mReset==null){mReset=pInfo.GetSetMethod(true);propSet=true;}}if(mInit!=null){if(initShort)SetInitForward(1,(TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort),target,mInit));else SetInitForward(1,(TickForward)Delegate.CreateDelegate(typeof(TickForward),target,mInit));}if(mTick!=null){if(propGet)SetTickForward(1,(TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty),target,mTick));else
        if(tickShort)SetTickForward(1,(TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort),target,mTick));else SetTickForward(1,(TickForward)Delegate.CreateDelegate(typeof(TickForward),target,mTick));}if(mReset!=null){if(propSet)SetResetForward(1,(ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty),target,mReset));else
        if(resetShort)SetResetForward(1,(ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort),target,mReset));else SetResetForward(1,(ResetForward)Delegate.CreateDelegate(typeof(ResetForward),target,mReset));}}
    }
    /// <summary>
    /// rst0 is true from the root's first tick until Reset0 runs, so the root reset happens once
    /// per run.
    /// </summary>
    private bool rst0;
    /// <summary>
    /// Running from Tick3 passes through unchanged; Success or Failure resets the subtree before it
    /// is returned.
    /// </summary>
    private BehaveResult Tick0(IAgent agent,Tree sender,object data){rst0=true;switch(Tick3(agent,sender,data)){case BehaveResult.Success:Reset0(agent,sender,data);return BehaveResult.Success;case BehaveResult.Failure:Reset0(agent,sender,data);return BehaveResult.Failure;}return BehaveResult.Running;}
    private void Reset0(IAgent agent,Tree sender,object data){if(!rst0)return;Reset3(agent,sender,data);rst0=false;}
    private bool rst1;
    /// <summary>
    /// init1 tells the action whether a tick is its first; it drops to false while the action runs
    /// and returns to true when it finishes or is reset.
    /// </summary>
    private bool init1=true;
    /// <summary>
    /// Example: if the action returns Running on the first tick, init1 becomes false and the next
    /// tick passes init false. When the action then returns Success, Reset1 sets init1 back to true
    /// and calls ResetAgent for action 1.
    /// </summary>
    private BehaveResult Tick1(IAgent agent,Tree sender,object data){rst1=true;BehaveResult ret1=sender.TickAgent(agent,1,init1,sender,"hit1",0,data);sender.LastTickedAction=1;init1=ret1==BehaveResult.Running?false:true;switch(ret1){case BehaveResult.Success:Reset1(agent,sender,data);return BehaveResult.Success;case BehaveResult.Failure:Reset1(agent,sender,data);return BehaveResult.Failure;}return BehaveResult.Running;}
    /// <summary>
    /// Guarded by rst1, so ResetAgent is sent only for a branch ticked since its last reset.
    /// </summary>
    private void Reset1(IAgent agent,Tree sender,object data){if(!rst1)return;init1=true;sender.ResetAgent(agent,1,sender,"hit1",0,data);rst1=false;}
    private bool rst2;
    private bool init2=true;
    /// <summary>
    /// Same as Tick1 except for the string parameter "hit2" and its own rst2 and init2 state, so
    /// both branches drive action 1 with different parameters.
    /// </summary>
    private BehaveResult Tick2(IAgent agent,Tree sender,object data){rst2=true;BehaveResult ret1=sender.TickAgent(agent,1,init2,sender,"hit2",0,data);sender.LastTickedAction=1;init2=ret1==BehaveResult.Running?false:true;switch(ret1){case BehaveResult.Success:Reset2(agent,sender,data);return BehaveResult.Success;case BehaveResult.Failure:Reset2(agent,sender,data);return BehaveResult.Failure;}return BehaveResult.Running;}
    private void Reset2(IAgent agent,Tree sender,object data){if(!rst2)return;init2=true;sender.ResetAgent(agent,1,sender,"hit2",0,data);rst2=false;}
    /// <summary>
    /// idx3 holds the chosen branch: 1 or 2 once selected, 0 after a reset.
    /// </summary>
    private int idx3;
    private bool rst3;
    private bool init3=true;
    /// <summary>
    /// Priority selection runs only while init3 is true, so a branch that returns Running keeps
    /// being ticked on later calls without reselecting. A selection result other than the two
    /// outputs fails at once without ticking either branch. A Failure from the chosen branch is
    /// returned as it is, with no fallback to the other branch.
    /// </summary>
    private BehaveResult Tick3(IAgent agent,Tree sender,object data){rst3=true;if(init3){switch((BLBehaviourLibrary.PriorityType)agent.SelectTopPriority(sender,new int[]{0,3})){case BLBehaviourLibrary.PriorityType.PriorityOutput1:idx3=1;break;case BLBehaviourLibrary.PriorityType.PriorityOutput2:idx3=2;break;case BLBehaviourLibrary.PriorityType.Unknown:return BehaveResult.Failure;default:return BehaveResult.Failure;}}BehaveResult ret3=BehaveResult.Failure;switch(idx3){case 1:ret3=Tick1(agent,sender,data);break;case 2:ret3=Tick2(agent,sender,data);break;}switch(ret3){case BehaveResult.Success:Reset3(agent,sender,data);return BehaveResult.Success;case BehaveResult.Failure:Reset3(agent,sender,data);return BehaveResult.Failure;case BehaveResult.Running:init3=false;return BehaveResult.Running;}return BehaveResult.Failure;}
    /// <summary>
    /// Resets both branches, but each acts only if its rst flag is set, so only the branch that was
    /// ticked reaches ResetAgent.
    /// </summary>
    private void Reset3(IAgent agent,Tree sender,object data){if(!rst3)return;init3=true;idx3=0;Reset1(agent,sender,data);Reset2(agent,sender,data);rst3=false;}
}
