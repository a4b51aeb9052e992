/*
 * Behavior tree leaf that evaluates a parsed conditional expression against the action context and
 * turns its truth value into SUCCESS or FAILURE, never RUNNING, so it finishes on every Execute.
 * SetExpression must be called before execution because Execute reads the parsed expression.
 */
using System;
using RAIN.Action;
using RAIN.Belief;
using RAIN.Core;

namespace RAIN.BehaviorTrees
{
  public class BTConditionNode : BTNode
  {
    public const string NODETYPE = "condition";

    private ConditionalExpression _cond;

    public BTConditionNode(string nodeName)
      : base(nodeName)
    {
    }

    public ConditionalExpression Conditional
    {
      get { return _cond; }
    }

    public void SetExpression(string expression)
    {
      _cond = ConditionalExpressionParser.Parse(expression);
    }

    public override Action.Action.ActionResult Start(Agent agent, float deltaTime)
    {
      // Start only checks the context and the precondition; the condition itself is first tested
      // in Execute.
      if (actionContext == null) { return ActionResult.FAILURE; }
      if (precondition != null && !precondition.Evaluate(deltaTime, actionContext))
      {
        return ActionResult.FAILURE;
      }

      if (debug) { UnityEngine.Debug.Log("bt start: " + actionName); }

      return ActionResult.SUCCESS;
    }

    public override Action.Action.ActionResult Execute(Agent agent, float deltaTime)
    {
      if (actionContext == null) { return ActionResult.FAILURE; }

      if (precondition != null && !precondition.Evaluate(deltaTime, actionContext))
      {
        return ActionResult.FAILURE;
      }

      if (_cond.Evaluate(deltaTime, actionContext))
      {
        return ActionResult.SUCCESS;
      }
      return ActionResult.FAILURE;
    }

    /// <summary>
    /// Nothing is held between calls, so stopping always succeeds.
    /// </summary>
    public override Action.Action.ActionResult Stop(Agent agent, float deltaTime)
    {
      return ActionResult.SUCCESS;
    }
  }
}
