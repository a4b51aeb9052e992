/*
 * Runs its children in order as one pass and repeats the pass as many times as an expression
 * evaluated at Start gives, returning RUNNING between passes. whichChild remembers the child last
 * executing so a RUNNING child resumes next tick, and -1 means the next pass begins at the first
 * child.
 */
using System;
using RAIN.Action;
using RAIN.Belief;
using RAIN.Core;

namespace RAIN.BehaviorTrees
{
  public class BTIteratorNode : BTNode
  {
    public const string NODETYPE = "iterator";
    public Expression countInitializer;

    int iterationsRemaining;

    int whichChild = -1;

    public BTIteratorNode(string nodeName)
      : base(nodeName)
    { 
    }

		public void SetExpression(string expression)
		{
				countInitializer = ExpressionParser.Parse(expression);
		}

    public override Action.Action.ActionResult Start(Agent agent, float deltaTime)
    {
      if(countInitializer == null) { return ActionResult.FAILURE; }
      if(actionContext == null) { return ActionResult.FAILURE; }      
      if(precondition != null && !precondition.Evaluate(deltaTime, actionContext))
      {
        return ActionResult.FAILURE;
      }
      
      if(debug) { UnityEngine.Debug.Log("bt start: " + actionName); }

      whichChild = -1;
			iterationsRemaining = (int)countInitializer.Evaluate(deltaTime, actionContext);

			return ActionResult.SUCCESS;
    }

    public override Action.Action.ActionResult Execute(Agent agent, float deltaTime)
    {
      if (precondition != null && !precondition.Evaluate(deltaTime, actionContext))
      {
        return ActionResult.FAILURE;
      }

      if (_children.Count == 0)
      {
				return ActionResult.SUCCESS;
      }
      
      ActionResult retValue = ActionResult.FAILURE;
      // When whichChild is -1 the index is forced to 0; a child is started only once the loop
      // moves past the remembered one, so a resumed child gets Execute without a second Start.
      for (int i = whichChild; i < _children.Count; i++)
      {
        if (whichChild < 0) { i = 0; }
        if (i > whichChild) { _children[i].Start(agent, deltaTime); }

        whichChild = i;
        retValue = _children[i].Execute(agent, deltaTime);

        if (retValue != ActionResult.RUNNING)
        {
          _children[i].Stop(agent, deltaTime);
        }
        if (retValue != ActionResult.SUCCESS)
        {
          break;
        }
      }

			// At most one pass finishes per tick; e.g. a count of 2 with children that succeed at
			// once gives RUNNING on the first tick and SUCCESS on the second, and a count of 0 or
			// less still runs one pass.
			if (retValue == ActionResult.SUCCESS)
			{
				iterationsRemaining--;
				if (iterationsRemaining <= 0)
				{
					return ActionResult.SUCCESS;			
				}
				else
				{
					whichChild = -1;
					return ActionResult.RUNNING;
				}
			}

			// After FAILURE the next Execute starts over at the first child; after RUNNING it
			// resumes the same child.
			if (retValue != ActionResult.RUNNING)
			{
				whichChild = -1;
			}

			return retValue;
    }

    public override Action.Action.ActionResult Stop(Agent agent, float deltaTime)
    {
      if (whichChild >= 0 && whichChild < _children.Count)
      {
        _children[whichChild].Stop(agent, deltaTime);
      }

      whichChild = -1;
			iterationsRemaining = 0;

			return ActionResult.SUCCESS;
    }

  }
}
