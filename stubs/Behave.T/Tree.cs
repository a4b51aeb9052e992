// Stand-in for the Behave runtime's Tree (T form): the base every generated tree overrides, its agent binding and a tick driver.
using System;
using System.Reflection;

namespace Behave.Runtime
{
    public abstract class Tree
    {
        IAgent agent;

        public abstract float Frequency { get; }
        public abstract string Name { get; }
        public abstract Type LibraryActions { get; }
        public abstract int ActiveContext { set; }
        public abstract int LastTickedAction { set; }
        public abstract int LastTickedDecorator { set; }
        public abstract string ActiveStringParameter { get; }
        public abstract float ActiveFloatParameter { get; }
        public abstract IAgent ActiveAgent { get; }
        public abstract object ActiveData { get; }
        public abstract int ActiveComponent { get; }
        public abstract Tree ActiveReferenceTree { get; }
        public abstract byte[] AssetData { get; }
        public abstract bool Plugged { get; set; }

        public abstract BehaveResult Tick(IAgent agent, Tree sender, object data);
        public abstract void Reset(IAgent agent, Tree sender, object data);
        public abstract BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter);
        public abstract void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter);
        public abstract bool SetInitForward(int id, TickForward init);
        public abstract bool SetTickForward(int id, TickForward tick);
        public abstract bool SetResetForward(int id, ResetForward reset);
        public abstract void ReflectForwards(object target);

        /// <summary>Binds the tree to the agent that Tick() and Reset() run it for.</summary>
        protected void Init(IAgent agent)
        {
            this.agent = agent;
        }

        /// <summary>
        /// Binds the target's methods Init&lt;name&gt;(Tree) and Tick&lt;name&gt;(Tree), returning BehaveResult,
        /// and Reset&lt;name&gt;(Tree) as the forwards of node id; a method the target lacks leaves that forward unset.
        /// </summary>
        protected void ReflectForwards(object target, int id, string name)
        {
            Type type = target.GetType();
            MethodInfo init = Find(type, "Init" + name, typeof(BehaveResult));
            MethodInfo tick = Find(type, "Tick" + name, typeof(BehaveResult));
            MethodInfo reset = Find(type, "Reset" + name, typeof(void));
            if (init != null) SetInitForward(id, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init));
            if (tick != null) SetTickForward(id, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick));
            if (reset != null) SetResetForward(id, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset));
        }

        static MethodInfo Find(Type type, string name, Type returnType)
        {
            MethodInfo method = type.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Tree) }, null);
            return method != null && method.ReturnType == returnType ? method : null;
        }

        /// <summary>Ticks the tree once for the agent given to Init, as its own sender.</summary>
        public BehaveResult Tick()
        {
            return Tick(agent, this, null);
        }

        public void Reset()
        {
            Reset(agent, this, null);
        }
    }
}
