/*
 * A serializable float expression tree that Unity can save. Each node is a constant, a named
 * variable, the time value t, or a complex node joining two subexpressions with an operator. The
 * Set methods turn a node into one kind. Evaluate walks the tree recursively, reading variables
 * from an ActionContext and substituting deltaTime for t; INVALID nodes and near-zero divisors
 * yield NaN. Evaluate applies no precedence, so FixOperatorPrecedence rotates non-atomic chains
 * until they evaluate left to right with * and / binding tighter than + and -. ToString writes the
 * tree back out, with parentheses around atomic complex nodes.
 */
using System;
using UnityEngine;

namespace RAIN.Belief
{
    [Serializable]
    public class Expression
    {
        /// <summary>
        /// These are the arithmetic operators for complex nodes. NO_OP passes the left value
        /// through in applyOperator and prints as "??".
        /// </summary>
        public enum OperatorType
        {
            PLUS,
            MINUS,
            TIMES,
            DIVIDEDBY,
            NO_OP
        };

        /// <summary>
        /// The node kind selects which fields are meaningful and which branch Evaluate and ToString
        /// take; INVALID is the state Clear leaves behind.
        /// </summary>
        internal enum ExpressionType
        {
            CONSTANT,
            VARIABLE,
            COMPLEX,
            TIME,
            INVALID
        };

        [SerializeField]
        string mVariableName;
        [SerializeField]
        ExpressionType mExpressionType;
        [SerializeField]
        float mConstantValue;
        [SerializeField]
        string mExpressionAsEntered = null;
        [SerializeField]
        Expression mExpr1 = null;
        [SerializeField]
        Expression mExpr2 = null;
        [SerializeField]
        OperatorType mOperatorType;

        //Default for mIsAtomic is true because the Unity Serializeable type does not preserve this value when saved.  
        //		So when we reload the expression, we need it to default back to true.
        [SerializeField]
        private bool mIsAtomic = true;

        /// <summary>
        /// A node starts as INVALID, so an expression that is never set evaluates to NaN.
        /// </summary>
        public Expression()
        {
            Clear();
        }

        public bool IsVariable
        {
            get
            {
                return (mExpressionType == ExpressionType.VARIABLE);
            }
        }

        /// <summary>
        /// This returns null for any node that is not a VARIABLE.
        /// </summary>
        public string VariableName
        {
            get
            {
                string theVarName = null;
                if (IsVariable)
                {
                    theVarName = mVariableName;
                }
                return theVarName;
            }
        }

        /// <summary>
        /// Clear resets every field except mIsAtomic, which keeps its current value. mConstantValue
        /// goes back to 1, not 0.
        /// </summary>
        public void Clear()
        {
            mExpressionType = ExpressionType.INVALID;
            mConstantValue = 1;
            mVariableName = null;
            mExpr1 = null;
            mExpr2 = null;
            mOperatorType = OperatorType.NO_OP;
            mExpressionAsEntered = null;	// (RAIN) Used in the editor to restore the orignial expression this expression tree is based upon
        }

        /// <summary>
        /// This property is write-only; both parsers set it to the raw text they were given.
        /// </summary>
        public string ExpressionAsEntered
        {
            set
            {
                mExpressionAsEntered = value;
            }
        }

        public void SetConstant(float k)
        {
            Clear();
            mExpressionType = ExpressionType.CONSTANT;
            mConstantValue = k;
        }

        public void SetVariable(string variable)
        {
            Clear();
            mExpressionType = ExpressionType.VARIABLE;
            mVariableName = variable;
        }

        public void SetTimeExpression()
        {
            Clear();
            mExpressionType = ExpressionType.TIME;
        }

        /// <summary>
        /// Unlike the other setters, this does not call Clear, so any stored constant, variable
        /// name and ExpressionAsEntered remain. It rejects a node used as its own direct child.
        /// </summary>
        public void SetExpression(Expression expr1, OperatorType operatorType, Expression expr2, bool isAtomic)
        {
            if (expr1 == this || expr2 == this)
            {
                throw new Exception("Invalid Recursive Expression");
            }
            mIsAtomic = isAtomic;
            mOperatorType = operatorType;
            mExpr1 = expr1;
            mExpr2 = expr2;
            mExpressionType = ExpressionType.COMPLEX;
        }

        /// <summary>
        /// Evaluate dispatches on the node kind. For COMPLEX nodes, compute recurses into both
        /// children with the same deltaTime and context.
        /// </summary>
        public float Evaluate(float deltaTime, RAIN.Action.ActionContext actionContext)
        {
            if (mExpressionType == ExpressionType.INVALID)
            {
                return Single.NaN;
            }

            if (mExpressionType == ExpressionType.CONSTANT)
            {
                return mConstantValue;
            }

            if (mExpressionType == ExpressionType.TIME)
            {
                // The time node t evaluates to the deltaTime passed in, not to an accumulated
                // time.
                return deltaTime;
            }

            if (mExpressionType == ExpressionType.VARIABLE)
            {
                return lookup (actionContext);
            }

            return compute(deltaTime, actionContext);
        }

        /// <summary>
        /// The result is clamped to [minValue, maxValue] by taking the max with the lower bound,
        /// then the min with the upper bound; for example, 12 with bounds 0 and 10 gives 10.
        /// </summary>
        public float Evaluate(float deltaTime, float minValue, float maxValue, RAIN.Action.ActionContext actionContext)
        {
            float valueToReturn = Evaluate(deltaTime, actionContext);
            return Mathf.Min(Mathf.Max(valueToReturn, minValue), maxValue);
        }

        //Special case for Speed and Angular Speed properties, Vector3 types.
        // We evaluate them as x op y op z
        // which would yield, for example:
        // 100 + _speedChangeMax * t + 5 + _speedChangeMax * t + 300 + _speedChangeMax * t
        //
        // And since the Evaluate function does not have precedence rules.  So, pass through the tree looking for complex roots that
        // do not have an atomize flag on and reorganize them so the PLUS and MINUS are grouped first like this:
        // (100 + _speedChangeMax * t + 5) + _speedChangeMax * t + 300) + _speedChangeMax * t
        // Assumes that mIsAtomic is true by default
        public void FixOperatorPrecedence()
        {
            // A node is rotated only if it is a non-atomic complex node whose right child is also
            // a non-atomic complex node. Leaves and parenthesised groups are atomic, so they stop
            // the rotation.
            if (mExpressionType == ExpressionType.COMPLEX && !mIsAtomic && mExpr1 != null && mExpr2 != null && !mExpr2.mIsAtomic)
            {
                // The parser builds right-leaning trees, so "8 - 2 - 1" arrives as 8 - (2 - 1),
                // which would give 7. A right child with + or - is always rotated, and one with *
                // or / is rotated when this node is also * or /. So 2 + (3 * 4) is left alone and
                // the product still binds first.
                if (mExpr2.mOperatorType == OperatorType.PLUS || mExpr2.mOperatorType == OperatorType.MINUS || ((mOperatorType == OperatorType.TIMES || mOperatorType == OperatorType.DIVIDEDBY) && (mExpr2.mOperatorType == OperatorType.TIMES || mExpr2.mOperatorType == OperatorType.DIVIDEDBY)))
                {
                    // For 8 - (2 - 1), the new left child is (8 - 2), and this node takes the
                    // child's operator and its right operand 1, giving (8 - 2) - 1 = 5. Likewise,
                    // 2 * (3 + 4) becomes (2 * 3) + 4 = 10. The new left node is fixed again in
                    // case it needs further rotation.
                    Expression expr1 = new Expression();
                    expr1.SetExpression(mExpr1, mOperatorType, mExpr2.mExpr1, false);
                    expr1.FixOperatorPrecedence();
                    mOperatorType = mExpr2.mOperatorType;
                    mExpr2 = mExpr2.mExpr2;
                    mExpr1 = expr1;
                }
            }
        }

        /// <summary>
        /// ParseParen sets this to true, so a parenthesised group is not rotated by
        /// FixOperatorPrecedence and prints with parentheses.
        /// </summary>
        public void SetAtomic(bool isAtomic)
        {
            mIsAtomic = isAtomic;
        }

        /// <summary>
        /// Non-atomic complex nodes print without parentheses, so a rotated chain such as (8 - 2) -
        /// 1 prints as "8 - 2 - 1". INVALID nodes return null.
        /// </summary>
        public override String ToString()
        {
            if (mExpressionType == ExpressionType.CONSTANT)
            {
                return mConstantValue.ToString();
            }
            else if (mExpressionType == ExpressionType.TIME)
            {
                return "t";
            } 
            else if (mExpressionType == ExpressionType.VARIABLE)
            {
                return mVariableName;
            } 
            else if (mExpressionType == ExpressionType.COMPLEX)
            {
                String ret = "";

                if (mIsAtomic)
                {
                    ret = "(";
                }

                if (mExpr1 != null)
                {
                    ret += mExpr1.ToString() + " ";
                }


                switch (mOperatorType)
                {
                    case OperatorType.DIVIDEDBY:
                        ret += "/ ";
                        break;
                    case OperatorType.TIMES:
                        ret += "* ";
                        break;
                    case OperatorType.PLUS:
                        ret += "+ ";
                        break;
                    case OperatorType.MINUS:
                        ret += "- ";
                        break;
                    case OperatorType.NO_OP:
                        ret += "?? ";
                        break;
                }

                if (mExpr2 != null)
                {
                    ret += mExpr2.ToString();
                }

                if (mIsAtomic)
                {
                    ret += ")";
                }
                return ret;
            }
            return null;
        }

        /// <summary>
        /// Dividing by a value within Mathf.Approximately of zero yields NaN instead of infinity.
        /// NO_OP and any unlisted operator return the left value unchanged.
        /// </summary>
        float applyOperator(float value1, OperatorType operatorType, float value2)
        {
            switch (operatorType)
            {
                case OperatorType.DIVIDEDBY:
                    if (Mathf.Approximately(value2, 0))
                    {
                        return Single.NaN;
                    }
                    return value1 / value2;
                case OperatorType.MINUS:
                    return value1 - value2;
                case OperatorType.NO_OP:
                    return value1;
                case OperatorType.PLUS:
                    return value1 + value2;
                case OperatorType.TIMES:
                    return value1 * value2;
                default:
                    return value1;
            }
        }

        /// <summary>
        /// A missing child counts as 0, so a PLUS node with only a left child returns the left
        /// value.
        /// </summary>
        float compute(float deltaTime, RAIN.Action.ActionContext actionContext)
        {
            float value1 = 0;
            float value2 = 0;

            if (mExpr1 != null)
            {
                value1 = mExpr1.Evaluate (deltaTime, actionContext);
            }

            if (mExpr2 != null)
            {
                value2 = mExpr2.Evaluate(deltaTime, actionContext);
            }

            return applyOperator(value1, mOperatorType, value2);
        }

        /// <summary>
        /// The variable is read by name from the action context as a float; the result for an
        /// unknown name depends on GetContextItem.
        /// </summary>
        float lookup(RAIN.Action.ActionContext actionContext)
        {
			return actionContext.GetContextItem<float>(mVariableName);
        }


    }
}
