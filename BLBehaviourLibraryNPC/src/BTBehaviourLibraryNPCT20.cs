using System;

using Behave.Runtime;
#if UNITY_5_3_OR_NEWER
using Object = UnityEngine.Object;
#endif



public class BTBehaviourLibraryNPCT20 : Tree
{
	internal BTBehaviourLibraryNPCT20(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		init0 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init6 = true;
		init7 = true;
		init8 = true;
		init9 = true;
		Core.Init();
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}	
	
	
	
	internal BTBehaviourLibraryNPCT20(IAgent agent)
		: this(agent, true)
	{}
	
	#region Runtime
	
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int activeComponent = -1;
	private int lastTicked;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private int idx0;
	private bool rst0;
	private int idx1;
	private bool rst1;
	private bool init0 = true;
	private bool rst2;
	private bool init2 = true;
	private bool rst3;
	private bool init3 = true;
	private bool rst4;
	private bool init4 = true;
	private int idx5;
	private bool rst5;
	private bool rst6;
	private bool init6 = true;
	private bool rst7;
	private bool init7 = true;
	private bool rst8;
	private bool init8 = true;
	private bool rst9;
	private bool init9 = true;
	
	
	
	internal BTBehaviourLibraryNPCT20()
	{
		Core.Init();
	}
	
	public override Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryNPC.ActionType); }
	}
	
	public override int ActiveContext
	{
		set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; }
	}
	
	public override float Frequency
	{
		get { return 3f; }
	}
	
	public override string ActiveStringParameter
	{
		get { return this.activeStringParameter; }
	}
	
	public override float ActiveFloatParameter
	{
		get { return this.activeFloatParameter; }
	}
	
	public override IAgent ActiveAgent
	{
		get { return this.activeAgent; }
	}
	
	public override object ActiveData
	{
		get { return this.activeData; }
	}
	
	public override int LastTickedAction
	{
		set
		{
			this.lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
			lastTicked = (int)this.lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		set
		{
			this.lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
			lastTicked = (int)this.lastTickedDecorator;
		}
	}
	
	public override string Name
	{
		get
		{
			return "NPC/HugoWander";
		}
	}
	
	public override string ToString()
	{
		return this.Name;
	}
	
	public override int ActiveComponent
	{
		get { return activeComponent; }
	}
	
	public override Tree ActiveReferenceTree
	{
		get { return activeReferenceTree; }
	}
	
	public override byte[] AssetData
	{
		get { return null; }
	}
	
	public override bool Plugged
	{
		get
		{
			return true;
		}
		set {}
	}
	
	private void SetActiveComponent(int id)
	{
		this.activeComponent = id;
		
		this.activeReferenceTree = null;
	}
	
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;
		if (this.resetRequest) this.Reset(agent, sender, data);
		return result;
	}
	
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive) {
			this.resetRequest = true;
			return;
		}
		this.resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		Reset0(sender);
		this.activeData = null;
		this.activeAgent = null;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}
	
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		int i = id;
		switch(i)
		{
			case (int)BLBehaviourLibraryNPC.ActionType.Stop:
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFStop != null) result = ATFStop(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFStartAnimation != null) result = ATFStartAnimation(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.Wait:
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFWait != null) result = ATFWait(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir:
				if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (ATFWalkRandomDir != null) result = ATFWalkRandomDir(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case (int)BLBehaviourLibraryNPC.DecoratorType.Duration:
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
				else if (DTFDuration != null) result = DTFDuration(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0f;
		return result;
	}
	
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		int i = id;
		switch(i)
		{
			case (int)BLBehaviourLibraryNPC.ActionType.Stop:
				if (ARFStop != null)
				{
					ARFStop(sender);
					this.activeID = -1;
					return;
				}
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					this.activeID = -1;
					return;
				}
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.Wait:
				if (ARFWait != null)
				{
					ARFWait(sender);
					this.activeID = -1;
					return;
				}
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir:
				if (ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender);
					this.activeID = -1;
					return;
				}
				break;
			case (int)BLBehaviourLibraryNPC.DecoratorType.Duration:
				if (DRFDuration != null)
				{
					DRFDuration(sender);
					this.activeID = -1;
					return;
				}
				break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0f;
	}
	
	public override bool SetInitForward(int id, TickForward init)
	{
		int i = id;
		switch(i)
		{
			case (int)BLBehaviourLibraryNPC.ActionType.Stop:
				this.AIFStop = init;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
				this.AIFStartAnimation = init;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.Wait:
				this.AIFWait = init;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir:
				this.AIFWalkRandomDir = init;
				break;
			case (int)BLBehaviourLibraryNPC.DecoratorType.Duration:
				this.DIFDuration = init;
				break;
			default:
				return false;
		}
		return true;
	}
	
	public override bool SetTickForward(int id, TickForward tick)
	{
		int i = id;
		switch(i)
		{
			case (int)BLBehaviourLibraryNPC.ActionType.Stop:
				this.ATFStop = tick;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
				this.ATFStartAnimation = tick;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.Wait:
				this.ATFWait = tick;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir:
				this.ATFWalkRandomDir = tick;
				break;
			case (int)BLBehaviourLibraryNPC.DecoratorType.Duration:
				this.DTFDuration = tick;
				break;
			default:
				return false;
		}
		return true;
	}
	
	public override bool SetResetForward(int id, ResetForward reset)
	{
		int i = id;
		switch(i)
		{
			case (int)BLBehaviourLibraryNPC.ActionType.Stop:
				this.ARFStop = reset;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.StartAnimation:
				this.ARFStartAnimation = reset;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.Wait:
				this.ARFWait = reset;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir:
				this.ARFWalkRandomDir = reset;
				break;
			case (int)BLBehaviourLibraryNPC.DecoratorType.Duration:
				this.DRFDuration = reset;
				break;
			default:
				return false;
		}
		return true;
	}
	
	public override void ReflectForwards(object target)
	{
		if (target == null) return;
		base.ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.Stop			, "StopAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.StartAnimation		, "StartAnimationAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.Wait			, "WaitAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.WalkRandomDir		, "WalkRandomDirAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryNPC.DecoratorType.Duration		, "DurationDecorator");
	}
	
	#endregion Runtime
	
	
	
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		this.SetActiveComponent(0);
		if (init0)
		{
			switch((BLBehaviourLibraryNPC.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 0, 2))
			{
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1:
					idx0 = 1;
					break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2:
					idx0 = 5;
					break;
				case BLBehaviourLibraryNPC.PriorityType.Unknown:
					return BehaveResult.Failure;
				default:
					return BehaveResult.Failure;
			}
		}
		BehaveResult result = BehaveResult.Failure;
		switch (idx0)
		{
			case 1:
				result = Tick1(sender);
				break;
			case 5:
				result = Tick5(sender);
				break;
		}
		switch(result)
		{
			case BehaveResult.Success:
				Reset0(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				init0 = false;
				return BehaveResult.Running;
			default:
				return BehaveResult.Failure;
		}
	}
	
	private void Reset0(Tree sender)
	{
		if (!rst0) return;
		this.init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset5(sender);
		rst0= false;
	}
	
	
	
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		this.SetActiveComponent(1);
		BehaveResult result;
		switch (idx1)
		{
			case 0:
				result = Tick2(sender);
				break;
			case 1:
				result = Tick3(sender);
				break;
			case 2:
				result = Tick4(sender);
				break;
			default:
				Reset1(sender);
				return BehaveResult.Success;
		}
		switch(result)
		{
			case BehaveResult.Success:
				idx1++;
				if (idx1 >= 3)
				{
					Reset1(sender);
					return BehaveResult.Success;
				}
				if (idx1 - 1 == 1)
				{
					return Tick1(sender);
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				return BehaveResult.Running;
		}
		return BehaveResult.Running;
	}
	
	private void Reset1(Tree sender)
	{
		if (!rst1) return;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		rst1= false;
	}
	
	
	
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		this.SetActiveComponent(2);
		BehaveResult result = sender.TickAgent(11, init2, sender, string.Empty, 0f);		// Stop			
		sender.LastTickedAction = 11;
		init2 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset2(Tree sender)
	{
		if (!rst2) return;
		this.init2 = true;
		sender.ResetAgent(11, sender, string.Empty, 0f);		// Stop		
		rst2= false;
	}
	
	
	
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		this.SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(10, init3, sender, "idle", 0f);		// StartAnimation			
		sender.LastTickedAction = 10;
		init3 = result != BehaveResult.Running;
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
		if (!rst3) return;
		this.init3 = true;
		sender.ResetAgent(10, sender, "idle", 0f);		// StartAnimation		
		rst3= false;
	}
	
	
	
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		this.SetActiveComponent(4);
		BehaveResult result = sender.TickAgent(12, init4, sender, string.Empty, 1f);		// Wait			
		sender.LastTickedAction = 12;
		init4 = result != BehaveResult.Running;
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
		if (!rst4) return;
		this.init4 = true;
		sender.ResetAgent(12, sender, string.Empty, 1f);		// Wait		
		rst4= false;
	}
	
	
	
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		this.SetActiveComponent(5);
		BehaveResult result;
		switch (idx5)
		{
			case 0:
				result = Tick6(sender);
				break;
			case 1:
				result = Tick7(sender);
				break;
			case 2:
				result = Tick9(sender);
				break;
			default:
				Reset5(sender);
				return BehaveResult.Success;
		}
		switch(result)
		{
			case BehaveResult.Success:
				idx5++;
				if (idx5 >= 3)
				{
					Reset5(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				return BehaveResult.Running;
		}
		return BehaveResult.Running;
	}
	
	private void Reset5(Tree sender)
	{
		if (!rst5) return;
		idx5 = 0;
		Reset6(sender);
		Reset7(sender);
		Reset9(sender);
		rst5= false;
	}
	
	
	
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		this.SetActiveComponent(6);
		BehaveResult result = sender.TickAgent(10, init6, sender, "walk", 0f);		// StartAnimation			
		sender.LastTickedAction = 10;
		init6 = result != BehaveResult.Running;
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
		if (!rst6) return;
		this.init6 = true;
		sender.ResetAgent(10, sender, "walk", 0f);		// StartAnimation		
		rst6= false;
	}
	
	
	
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		this.SetActiveComponent(7);
		BehaveResult result = sender.TickAgent(15, init7, sender, string.Empty, 1.5f);		// Duration			
		sender.LastTickedDecorator = 15;
		switch(result)
		{
			case BehaveResult.Success:
				result = Tick8(sender);
				switch(result)
				{
					case BehaveResult.Success:
						Reset7(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset7(sender);
						return BehaveResult.Failure;
					default:
						init7 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure: 
				Reset7(sender);
				return BehaveResult.Success;
			default: 
				result = Tick8(sender);		
				switch(result)
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset8(sender);
						break;
				}
				init7 = false;
				return BehaveResult.Running;
		}
	}
	
	private void Reset7(Tree sender)
	{
		if (!rst7) return;
		this.init7 = true;
		sender.ResetAgent(15, sender, string.Empty, 1.5f);		// Duration		
		Reset8(sender);
		rst7= false;
	}
	
	
	
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		this.SetActiveComponent(8);
		BehaveResult result = sender.TickAgent(13, init8, sender, string.Empty, 0.33f);		// WalkRandomDir			
		sender.LastTickedAction = 13;
		init8 = result != BehaveResult.Running;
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
		if (!rst8) return;
		this.init8 = true;
		sender.ResetAgent(13, sender, string.Empty, 0.33f);		// WalkRandomDir		
		rst8= false;
	}
	
	
	
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		this.SetActiveComponent(9);
		BehaveResult result = sender.TickAgent(11, init9, sender, string.Empty, 0f);		// Stop			
		sender.LastTickedAction = 11;
		init9 = result != BehaveResult.Running;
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
	
	private void Reset9(Tree sender)
	{
		if (!rst9) return;
		this.init9 = true;
		sender.ResetAgent(11, sender, string.Empty, 0f);		// Stop		
		rst9= false;
	}
}
