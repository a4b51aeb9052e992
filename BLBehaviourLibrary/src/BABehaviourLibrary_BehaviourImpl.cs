/*
 * Gives Behave behaviour trees an agent base class: a MonoBehaviour implementing IAgent whose
 * per-node handlers all fall back to three abstract catch-alls. Each action and decorator has an
 * Init, Tick and Reset handler. Init returns Success and does nothing else, Tick forwards to the
 * abstract Tick with the tree's TickInit flag, and Reset forwards to the abstract Reset. A
 * subclass must implement Tick, Reset and SelectTopPriority. It can override any single handler to
 * give that node its own logic, while the other handlers keep routing through the shared Tick and
 * Reset.
 */
using UnityEngine;
using Behave.Runtime;

/// <summary>
/// Abstract, so only a concrete subclass can be attached to a GameObject, and an instance of that
/// subclass can be handed to BLBehaviourLibrary.InstantiateTree as the IAgent the tree is built
/// around.
/// </summary>
public abstract class BABehaviourLibrary_BehaviourImpl : MonoBehaviour, IAgent
{
	#region main
	
	// methods ---------------------------------------------
	public abstract BehaveResult Tick(Tree sender, bool init);
	/// <summary>
	/// Catch-all reset: every Reset*Action and Reset*Decorator handler in this class calls it with
	/// only the sender. An implementation therefore gets no node-specific argument and must cope
	/// with being reached from any node's reset.
	/// </summary>
	public abstract void Reset(Tree sender);
	/// <summary>
	/// With params, a caller may pass ids one by one, e.g. SelectTopPriority(tree, 1, 3) arrives as
	/// ids = {1, 3}. A caller may also pass none, which arrives as an empty array the
	/// implementation must handle; nothing in this class calls it.
	/// </summary>
	public abstract int SelectTopPriority(Tree sender, params int[] ids);
	
	#endregion   
	#region action custom implements
	// actions ---------------------------------------------
	public virtual BehaveResult InitStartAnimationAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return BehaveResult.Success; }
	/// <summary>
	/// Forwards the tree's TickInit flag unchanged as init, so the shared Tick needs no per-node
	/// state to receive it. Overriding this one method detaches only StartAnimation from the shared
	/// Tick.
	/// </summary>
	public virtual BehaveResult TickStartAnimationAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return Tick(sender, sender.TickInit); }
	/// <summary>
	/// The node's string, float, agent and data arguments are dropped here. An override that needs
	/// them must replace this method, because the shared Reset only ever sees the sender.
	/// </summary>
	public virtual void ResetStartAnimationAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { Reset(sender); }

	/// <summary>
	/// Like every Init handler here, this succeeds without touching the agent or its parameters. A
	/// node that needs setup before ticking must override its own Init member.
	/// </summary>
	public virtual BehaveResult InitWalkRandomDirAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return BehaveResult.Success; }
	/// <summary>
	/// The agent argument is not consulted: the forwarding always calls this instance's Tick,
	/// whichever IAgent the tree passes in.
	/// </summary>
	public virtual BehaveResult TickWalkRandomDirAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return Tick(sender, sender.TickInit); }
	public virtual void ResetWalkRandomDirAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { Reset(sender); }

	public virtual BehaveResult InitWaitAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return BehaveResult.Success; }
	/// <summary>
	/// Any value the tree supplies in stringParameter or floatParameter reaches only an override of
	/// this method. The shared Tick gets just sender and the init flag.
	/// </summary>
	public virtual BehaveResult TickWaitAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return Tick(sender, sender.TickInit); }
	public virtual void ResetWaitAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { Reset(sender); }

	public virtual BehaveResult InitStopAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return BehaveResult.Success; }
	public virtual BehaveResult TickStopAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return Tick(sender, sender.TickInit); }
	/// <summary>
	/// Stop's reset ends in the same Reset(sender) as every other node. A change to Reset therefore
	/// affects resets of all actions and decorators at once.
	/// </summary>
	public virtual void ResetStopAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { Reset(sender); }

	public virtual BehaveResult InitRandomRotateAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return BehaveResult.Success; }
	public virtual BehaveResult TickRandomRotateAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return Tick(sender, sender.TickInit); }
	public virtual void ResetRandomRotateAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { Reset(sender); }

	public virtual BehaveResult InitSeekPlayerAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return BehaveResult.Success; }
	/// <summary>
	/// The shared Tick's BehaveResult is returned unchanged, so this node's outcome is exactly what
	/// Tick returns for this sender.
	/// </summary>
	public virtual BehaveResult TickSeekPlayerAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return Tick(sender, sender.TickInit); }
	public virtual void ResetSeekPlayerAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { Reset(sender); }

	public virtual BehaveResult InitAttackAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return BehaveResult.Success; }
	public virtual BehaveResult TickAttackAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return Tick(sender, sender.TickInit); }
	public virtual void ResetAttackAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { Reset(sender); }

	public virtual BehaveResult InitEvadePlayerAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return BehaveResult.Success; }
	public virtual BehaveResult TickEvadePlayerAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return Tick(sender, sender.TickInit); }
	public virtual void ResetEvadePlayerAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { Reset(sender); }

	public virtual BehaveResult InitDestroyAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return BehaveResult.Success; }
	public virtual BehaveResult TickDestroyAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return Tick(sender, sender.TickInit); }
	public virtual void ResetDestroyAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { Reset(sender); }

	public virtual BehaveResult InitNotifyDeathAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return BehaveResult.Success; }
	public virtual BehaveResult TickNotifyDeathAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return Tick(sender, sender.TickInit); }
	public virtual void ResetNotifyDeathAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { Reset(sender); }

	public virtual BehaveResult InitAdjustExperienceAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return BehaveResult.Success; }
	public virtual BehaveResult TickAdjustExperienceAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return Tick(sender, sender.TickInit); }
	public virtual void ResetAdjustExperienceAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { Reset(sender); }

	public virtual BehaveResult InitDieEffectAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return BehaveResult.Success; }
	public virtual BehaveResult TickDieEffectAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return Tick(sender, sender.TickInit); }
	public virtual void ResetDieEffectAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { Reset(sender); }

	public virtual BehaveResult InitSendMessageAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return BehaveResult.Success; }
	/// <summary>
	/// SendMessage is the last action handler. Its data object is passed in uncast and then
	/// ignored, the same as in every other default handler.
	/// </summary>
	public virtual BehaveResult TickSendMessageAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return Tick(sender, sender.TickInit); }
	public virtual void ResetSendMessageAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { Reset(sender); }


	#endregion action custom implements
	#region decorator custom implements

	/// <summary>
	/// Decorator handlers have the same signature and the same defaults as action handlers, so in
	/// this class a decorator differs from an action only by name. The ids that tell them apart
	/// live in BLBehaviourLibrary, where Duration is 15, just above the action range 1–14.
	/// </summary>
	public virtual BehaveResult InitDurationDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return BehaveResult.Success; }
	/// <summary>
	/// With this default, a decorator's tick result is whatever the shared Tick returns. Nothing
	/// here looks at the decorated child, so any decorator-specific behaviour needs an override of
	/// this method.
	/// </summary>
	public virtual BehaveResult TickDurationDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return Tick(sender, sender.TickInit); }
	public virtual void ResetDurationDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { Reset(sender); }
	public virtual BehaveResult InitWhileAliveDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return BehaveResult.Success; }
	public virtual BehaveResult TickWhileAliveDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return Tick(sender, sender.TickInit); }
	public virtual void ResetWhileAliveDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { Reset(sender); }
	public virtual BehaveResult InitWhilePlayerNotInRangeDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return BehaveResult.Success; }
	public virtual BehaveResult TickWhilePlayerNotInRangeDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return Tick(sender, sender.TickInit); }
	public virtual void ResetWhilePlayerNotInRangeDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { Reset(sender); }
	public virtual BehaveResult InitWhilePlayerInRangeDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return BehaveResult.Success; }
	public virtual BehaveResult TickWhilePlayerInRangeDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return Tick(sender, sender.TickInit); }
	/// <summary>
	/// Each decorator keeps its own Init/Tick/Reset trio. Overriding, for example, only
	/// TickWhilePlayerInRangeDecorator leaves its Init succeeding and its Reset routed to the
	/// shared Reset.
	/// </summary>
	public virtual void ResetWhilePlayerInRangeDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { Reset(sender); }
	public virtual BehaveResult InitWhileHealthDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return BehaveResult.Success; }
	public virtual BehaveResult TickWhileHealthDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return Tick(sender, sender.TickInit); }
	public virtual void ResetWhileHealthDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { Reset(sender); }
	public virtual BehaveResult InitWhileNotHealthDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return BehaveResult.Success; }
	public virtual BehaveResult TickWhileNotHealthDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return Tick(sender, sender.TickInit); }
	public virtual void ResetWhileNotHealthDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { Reset(sender); }
	public virtual BehaveResult InitWhileNotHitDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return BehaveResult.Success; }
	public virtual BehaveResult TickWhileNotHitDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { return Tick(sender, sender.TickInit); }
	/// <summary>
	/// Last handler in the class. Like every Reset* method it returns void, so a reset has no way
	/// to report a result back to the tree.
	/// </summary>
	public virtual void ResetWhileNotHitDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data) { Reset(sender); }
	
	#endregion decorator custom implements
}
