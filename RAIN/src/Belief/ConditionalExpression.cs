/*
 * Holds a comparison between two Expressions, such as "a >= b", and evaluates it to a bool against
 * an ActionContext. The behavior tree nodes use it as their precondition and return FAILURE
 * whenever Evaluate gives false. SetExpression sets the operands and operator together. Evaluate
 * computes both sides as floats and compares them, and ToString renders the comparison back to
 * text.
 */
using UnityEngine;
using System;

using RAIN.Action;

namespace RAIN.Belief
{
	[Serializable]
    public class ConditionalExpression
    {
        /// <summary>
        /// NO_OP is the default, and Evaluate returns false for it, so a condition with no operator
        /// fails every precondition check.
        /// </summary>
        public enum ComparisonType
        {
            GT,
            LT,
            GE,
            LE,
            EQ,
            NEQ,
            APPROX,
            NAPPROX,
            NO_OP
        }

        /// <summary>
        /// Private fields carry SerializeField so Unity stores them with their owner; the first
        /// holds the raw text given through ExpressionAsEntered.
        /// </summary>
        [SerializeField]
        private string _expressionAsEntered = null;
        [SerializeField]
        private Expression _leftExpression = null;
        [SerializeField]
        private Expression _rightExpression = null;
        [SerializeField]
        private ComparisonType _compareType = ComparisonType.NO_OP;

        /// <summary>
        /// Default constructor - does nothing.
        /// </summary>
        public ConditionalExpression()
        {}

        public string ExpressionAsEntered
        {
            set { _expressionAsEntered = value; }
        }

        /// <summary>
        /// Stores the parts as given, without checks; a null side later makes Evaluate return
        /// false.
        /// </summary>
        public void SetExpression(Expression expr1, ComparisonType comparisonOperator, Expression expr2)
        {
            _leftExpression = expr1;
            _rightExpression = expr2;
            _compareType = comparisonOperator;
        }

        /// <summary>
        /// Evaluates the conditional, returns false on any error
        /// </summary>
        /// <returns>true if expression evaluated true, false otherwise</returns>
        public bool Evaluate(float deltaTime, ActionContext actionContext)
        {
            // Each failure path returns false, so a broken condition makes a node's precondition
            // fail rather than pass.
            if (_leftExpression == null || _rightExpression == null)
            {
                return false;
            }

            float left = _leftExpression.Evaluate(deltaTime, actionContext);
            float right = _rightExpression.Evaluate(deltaTime, actionContext);

            // The NaN check comes first, so NEQ and NAPPROX also return false when either side is
            // NaN, even though left != right alone would be true.
            if (float.IsNaN(left) || float.IsNaN(right))
            {
                return false;
            }

            switch (_compareType)
            {
                case ComparisonType.APPROX:
                    // Mathf.Approximately compares within a small tolerance, so values that differ
                    // only by float rounding count as equal here but not under EQ.
                    return Mathf.Approximately(left, right);

                case ComparisonType.EQ:
                    return left == right;

                case ComparisonType.GE:
                    // With left 5 and right 5, GE and LE give true while GT and LT give false.
                    return left >= right;

                case ComparisonType.GT:
                    return left > right;

                case ComparisonType.LE:
                    return left <= right;

                case ComparisonType.LT:
                    return left < right;

                case ComparisonType.NEQ:
                    return left != right;

                case ComparisonType.NAPPROX:
                    return !Mathf.Approximately(left, right);
            }
            // Reached only for NO_OP or a value outside the enum.
            return false;
        }

        public override string ToString()
        {
            string tempStr = "";
            if (_leftExpression != null)
            {
                tempStr = tempStr + _leftExpression.ToString() + " ";
            }
            
            switch (_compareType)
            {
                case ComparisonType.APPROX:
                    tempStr += "~~ ";
                    break;
                case ComparisonType.EQ:
                    tempStr += "== ";
                    break;
                case ComparisonType.GE:
                    tempStr += ">= ";
                    break;
                case ComparisonType.GT:
                    tempStr += "> ";
                    break;
                case ComparisonType.LE:
                    tempStr += "<= ";
                    break;
                case ComparisonType.LT:
                    tempStr += "< ";
                    break;
                case ComparisonType.NAPPROX:
                    tempStr += "!~ ";
                    break;
                case ComparisonType.NEQ:
                    tempStr += "!= ";
                    break;
                // A default instance renders as just "?= ", since both operands are null.
                case ComparisonType.NO_OP:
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
