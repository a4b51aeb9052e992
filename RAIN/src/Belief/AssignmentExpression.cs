/*
 * Applies one compound assignment such as "x += y" to a float stored under a name in an action
 * context. AssignmentExpressionParser builds it from text. Evaluate reads the variable's current
 * value from one context and evaluates the right-hand Expression in that same context. It combines
 * the two by the assignment type, clamps the result, and writes it under the same name into a
 * second context, which may be the same object. ToString renders the assignment back to text.
 */
using UnityEngine;
using System;

using RAIN.Action;

namespace RAIN.Belief
{
    [Serializable]
    public class AssignmentExpression
    {
        /// <summary>
        /// If NO_OP is passed to the main constructor, Evaluate matches no case, so the current
        /// value is only clamped and written back.
        /// </summary>
        public enum AssignmentType
        {
            EQ,
            PLUSEQ,
            MINUSEQ,
            TIMESEQ,
            DIVIDEEQ,
            NO_OP
        }

        /// <summary>
        /// Private fields carry SerializeField so Unity stores them with their owner. _variable
        /// stays null in a default-constructed instance, which makes Evaluate do nothing.
        /// </summary>
        [SerializeField]
        private string _variable = null;
        [SerializeField]
        private Expression _rightExpression = null;
        [SerializeField]
        private AssignmentType _assignmentType = AssignmentType.NO_OP;

        /// <summary>
        /// Raw text recorded by the parser, set through ExpressionAsEntered.
        /// </summary>
        [SerializeField]
        private string _expressionAsEntered = null;

        /// <summary>
        /// Default constructor 
        /// </summary>
        public AssignmentExpression()
        {}

        /// <summary>
        /// Main constructor - takes the LHS variable, AssignmentType, and RHS Expression
        /// </summary>
        /// <param name="variable">LHS variable string</param>
        /// <param name="assignmentOperator">AssignmentType</param>
        /// <param name="expr2">RHS expression</param>
        public AssignmentExpression(string variable, AssignmentType assignmentOperator, Expression expr2)
        {
            _variable = variable;
            // Whitespace around the name is trimmed before it is used as the context key in
            // Evaluate.
            if (_variable != null)
            {
                _variable = _variable.Trim();
            }
            _rightExpression = expr2;
            _assignmentType = assignmentOperator;
        }

        public string ExpressionAsEntered
        {
            set { _expressionAsEntered = value; }
        }

        /// <summary>
        /// Evaluate this expression, caps the final value to the values of
        /// minValue and maxValue
        /// </summary>
        /// <param name="minValue">Float value of the minimum allowed value</param>
        /// <param name="maxValue">Float value of the maximum allowed value</param>
        /// <param name="fromContext">The context to evaluate from</param>
        /// <param name="toContext">The context to store the result in</param>
        public void Evaluate(float deltaTime, float minValue, float maxValue, ActionContext fromContext, ActionContext toContext)
        {
            // Any missing piece (the variable, the right-hand side or either context) makes the
            // call return without touching toContext.
            if (_variable == null)
            {
                return;
            }
            else if (_rightExpression == null)
            {
                return;
            }
            
            if (fromContext == null || toContext == null)
            {
                return;
            }

            // The old value is read from fromContext but the result goes to toContext, so with two
            // different contexts the source keeps its value.
            float leftValue = fromContext.GetContextItem<float>(_variable);
            
            float rightValue = _rightExpression.Evaluate(deltaTime, fromContext);
            switch (_assignmentType)
            {
                case AssignmentType.EQ:
                    leftValue = rightValue;
                    break;
                case AssignmentType.PLUSEQ:
                    leftValue += rightValue;
                    break;
                case AssignmentType.MINUSEQ:
                    leftValue -= rightValue;
                    break;
                case AssignmentType.TIMESEQ:
                    leftValue *= rightValue;
                    break;
                case AssignmentType.DIVIDEEQ:
                    // Division follows float rules: dividing by zero gives an infinity, or NaN for
                    // 0/0, rather than an exception.
                    leftValue /= rightValue;
                    break;
            }

            // Clamps into [minValue, maxValue]. For example, with x = 4, "x *= 3" and a range of
            // 0..10, the result 12 is stored as 10. If minValue exceeds maxValue, the Max-then-Min
            // order always yields maxValue.
            leftValue = Mathf.Min(Mathf.Max(leftValue, minValue), maxValue);

            toContext.AddContextItem<float>(_variable, leftValue, true);
        }

        public override string ToString()
        {
            string tempStr = "";
            if (_variable != null)
            {
                tempStr = tempStr + _variable + " ";
            }

            switch (_assignmentType)
            {
                case AssignmentType.EQ:
                    tempStr += "= ";
                    break;
                case AssignmentType.PLUSEQ:
                    tempStr += "+= ";
                    break;
                case AssignmentType.MINUSEQ:
                    tempStr += "-= ";
                    break;
                case AssignmentType.TIMESEQ:
                    tempStr += "*= ";
                    break;
                case AssignmentType.DIVIDEEQ:
                    tempStr += "/= ";
                    break;
                case AssignmentType.NO_OP:
                    // NO_OP prints as "?=", so a default-constructed instance renders as just "?=
                    // " with no operands.
                    tempStr += "?= ";
                    break;
            }

            if (_rightExpression != null)
            {
                tempStr += _rightExpression.ToString();
            }

            return tempStr;
        }
    }
}
