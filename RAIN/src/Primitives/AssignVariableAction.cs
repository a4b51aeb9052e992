/*
 * An action that applies a parsed assignment expression to the action context each time it
 * executes, then reports success. SetExpression replaces the default empty expression with a
 * parsed one. MinValue and MaxValue are write-only bounds handed to the evaluation, and they
 * default to the full float range.
 */
using System;
using UnityEngine;
using RAIN.Action;
using RAIN.Core;

namespace RAIN.Primitives
{
    public class AssignVariableAction : Action.Action
    {
        public float MinValue
        {
            set
            {
                _minValue = value;
            }
        }

        public float MaxValue
        {
            set
            {
                _maxValue = value;
            }
        }

        public void SetExpression(string expression)
        {
            _expression = Belief.AssignmentExpressionParser.Parse(expression);
        }

        public AssignVariableAction()
        {
        }

        public override ActionResult Start(Agent agent, float deltaTime)
        {
            return ActionResult.SUCCESS;
        }

        public override ActionResult Execute(Agent agent, float deltaTime)
        {
            // The same actionContext fills both context arguments, and SUCCESS is returned once
            // evaluation returns.
            _expression.Evaluate(deltaTime, _minValue, _maxValue, actionContext, actionContext);
            return ActionResult.SUCCESS;
        }

        public override ActionResult Stop(Agent agent, float deltaTime)
        {
            return ActionResult.SUCCESS;
        }

        private Belief.AssignmentExpression _expression = new Belief.AssignmentExpression();
        private float _minValue = float.MinValue;
        private float _maxValue = float.MaxValue;
    }
}
