/*
 * Base for nodes that wrap a single child and, unless overridden, pass every call straight through
 * to it. Start, Execute and Stop return FAILURE and Priority falls back to the base value when no
 * child was given; AddChild, SetActionContext and Sort are forwarded to the child.
 */
using RAIN.Action;
using RAIN.Core;

namespace RAIN.BehaviorTrees
{
  public abstract class BTDecoratorNode : BTNode
  {
    protected BTNode childNode = null;

    public BTDecoratorNode(BTNode child) : base("")
    {
      childNode = child;
      if (childNode != null)
      {
        // The name is copied once here, so later changes to the child's name are not reflected.
        actionName = childNode.ActionName;
      }
    }

    /// <summary>
    /// Children added to a decorator become children of the wrapped node; with no wrapped node they
    /// are dropped.
    /// </summary>
    public override void AddChild(BTNode child)
    {
      if (childNode != null)
      {
        childNode.AddChild(child);
      }
    }

    public override float Priority()
    {
      if (childNode != null)
      {
        return childNode.Priority();
      }
      return base.Priority();
    }

    public override void SetActionContext(ActionContext context)
    {
      base.SetActionContext(context);
      if (childNode != null)
      {
        childNode.SetActionContext(context);
      }
    }
    
    public override void Sort()
    {
      if (childNode != null)
      {
        childNode.Sort();
      }
    }

    public override Action.Action.ActionResult Start(Agent agent, float deltaTime)
    {
      if (childNode != null)
      {
        return childNode.Start(agent, deltaTime);
      }
      return ActionResult.FAILURE;
    }

    public override Action.Action.ActionResult Execute(Agent agent, float deltaTime)
    {
      if (childNode != null)
      {
        return childNode.Execute(agent, deltaTime);
      }
      return ActionResult.FAILURE;
    }

    public override Action.Action.ActionResult Stop(Agent agent, float deltaTime)
    {
      if (childNode != null)
      {
        return childNode.Stop(agent, deltaTime);
      }
      return ActionResult.FAILURE;
    }
  }
}
