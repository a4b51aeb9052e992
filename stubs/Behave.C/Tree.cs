// Stand-in for the Behave runtime (C form): the base of every generated tree, and the caller's way to tick one.
namespace Behave.Runtime
{
	/// <summary>
	/// Base of the generated trees. A tree is bound to its agent by Init; the caller runs it with Tick()
	/// and Reset(), which pass the tree itself as sender, so that a root resets itself when it finishes.
	/// </summary>
	public abstract class Tree
	{
		IAgent agent;

		protected void Init(IAgent agent)
		{
			this.agent = agent;
		}

		/// <summary>Ticks the tree once for its agent.</summary>
		public BehaveResult Tick()
		{
			return Tick(agent, this, null);
		}

		/// <summary>Resets the tree's running nodes for its agent.</summary>
		public void Reset()
		{
			Reset(agent, this, null);
		}

		public abstract string Name { get; }

		/// <summary>Ticks per second the tree wants.</summary>
		public abstract float Frequency { get; }

		public abstract BehaveResult Tick(IAgent agent, Tree sender, object data);

		public abstract void Reset(IAgent agent, Tree sender, object data);

		public virtual int ActiveContext
		{
			get { return 0; }
		}

		public virtual int LastTickedAction
		{
			set { }
		}

		public virtual int LastTickedDecorator
		{
			set { }
		}

		/// <summary>The init flag of the leaf being ticked.</summary>
		public virtual bool TickInit
		{
			get { return false; }
		}

		public virtual object AssetData
		{
			get { return null; }
		}

		/// <summary>A leaf's call: with no forward of the tree's own, the agent's Tick answers.</summary>
		public virtual BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
		{
			return agent.Tick(sender, init);
		}

		public virtual void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
		{
			agent.Reset(sender);
		}

		public virtual void SetInitForward(int id, TickForward init) { Unbound("init", id); }
		public virtual void SetInitForward(int id, TickForwardShort init) { Unbound("init", id); }
		public virtual void SetTickForward(int id, TickForward tick) { Unbound("tick", id); }
		public virtual void SetTickForward(int id, TickForwardShort tick) { Unbound("tick", id); }
		public virtual void SetTickForward(int id, TickForwardProperty tick) { Unbound("tick", id); }
		public virtual void SetResetForward(int id, ResetForward reset) { Unbound("reset", id); }
		public virtual void SetResetForward(int id, ResetForwardShort reset) { Unbound("reset", id); }
		public virtual void SetResetForward(int id, ResetForwardProperty reset) { Unbound("reset", id); }

		/// <summary>Binds the target's hooks as forwards; a tree without leaves has none to bind.</summary>
		public virtual void ReflectForwards(object target)
		{
		}

		void Unbound(string kind, int id)
		{
			Resources.LogError("Unable to register " + kind + " forward for ID " + id + ".");
		}
	}
}
