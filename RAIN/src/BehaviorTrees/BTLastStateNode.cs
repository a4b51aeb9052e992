/*
 * Decorator that passes each Start, Execute and Stop to its child and records the result in the
 * public lastState field, so other code can read the outcome of the most recent call, including
 * Stop.
 */
using RAIN.Action;
using RAIN.Core;

namespace RAIN.BehaviorTrees
{
  public class BTLastStateNode : BTDecoratorNode
  {
    public const string NODETYPE = "laststate";
    public ActionResult lastState;

    public BTLastStateNode(BTNode child) : base(child)
    {
    }
    public override ActionResult Start(Agent agent, float deltaTime)
    {
      lastState = base.Start(agent, deltaTime);
      return lastState;
    }

    public override ActionResult Execute(Agent agent, float deltaTime)
    {
      lastState = base.Execute(agent, deltaTime);
      return lastState;
    }

    public override ActionResult Stop(Agent agent, float deltaTime)
    {
      lastState = base.Stop(agent, deltaTime);
      return lastState;
    }
  }
}
