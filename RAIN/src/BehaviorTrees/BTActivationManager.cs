/*
 * Drives a behavior tree root once per agent tick: the root is started on the first tick, executed
 * every tick, and stopped as soon as it returns anything but RUNNING, so the next tick starts it
 * afresh. Loading or replacing the root first stops a running one and then hands the agent's
 * action context to the new tree.
 */
using RAIN.Core;
using RAIN.Action;
using UnityEngine;

namespace RAIN.BehaviorTrees
{

  public abstract class BTActivationManager : AIBehavior
  {
    protected BTNode root;
    protected bool started;

    protected BTActivationManager()
    {
    }

    public virtual void LoadBehaviorTree(Agent agent, string filename, string rootName)
    {
      Reset(agent);
      root = BTLoader.Load(filename, rootName, agent.actionContext);
      if (root != null) { root.SetActionContext(agent.actionContext); }
    }

    override public bool Act(Agent agent, float deltaTime)
    {
      if (root == null) { return false; }
      PreAction(agent, deltaTime);
      if (!started)
      {
        root.Start(agent, deltaTime);
        started = true;
      }
      Action.Action.ActionResult retval = root.Execute(agent, deltaTime);
      if (retval != Action.Action.ActionResult.RUNNING)
      {
        root.Stop(agent, deltaTime);
        started = false;
      }
      // RUNNING and SUCCESS both report true; only FAILURE reports false.
      return retval != Action.Action.ActionResult.FAILURE;
    }

    public void Reset(Agent agent)
    {
      if (root != null && started) { root.Stop(agent, 0); }
      started = false;
    }

    public void SetRootNode(Agent agent, BTNode node)
    {
      Reset(agent);

      root = node;
      if (root != null) { root.SetActionContext(agent.actionContext); }
    }

    protected abstract void PreAction(Agent agent, float deltaTime);
  }
}
