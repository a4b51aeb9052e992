/*
 * Turns text such as "health >= 10" into a ConditionalExpression. Parse guards and trims the
 * input. ParseCond splits it at the first comparison character, hands each side to
 * ExpressionParser.Parse, and reads the operator between them with ParseComparison. Any failure
 * throws the private InvalidConditionalExpressionException, which Parse catches, so callers always
 * get an object back: a default ConditionalExpression when the text is bad. Either way, the
 * untrimmed input is stored on the result.
 */
using System;

namespace RAIN.Belief
{

	public static class ConditionalExpressionParser
	{

		public static ConditionalExpression Parse(string expression)
		{
		    // Null is treated like empty text, so the catch path below still produces a result
		    // that carries ExpressionAsEntered.
		    if (expression == null) 
            { 
                expression = ""; 
            }
            ConditionalExpression result = null;
            try
            {
                string exprString = expression.Trim();
                if (exprString.Length == 0)
                {
                    throw new InvalidConditionalExpressionException();
                }
                result = ParseCond (exprString);
            }
            catch (Exception)
            {
                // This catches every exception, including ones thrown inside the expression
                // parsers, and falls back to a fresh ConditionalExpression.
                result = new ConditionalExpression ();
            }
            result.ExpressionAsEntered = expression;
            return result;
        }

		static ConditionalExpression ParseCond(string input)
		{
			if (input.Length == 0)
			{
				throw new InvalidConditionalExpressionException();
			}
			// The split point is the first of ! = < > ~, so for "health >= 10" compIndex is 7,
			// leftText is "health " and rightText is ">= 10".
			int compIndex = FindComparison(input);
			if (compIndex < 0)
			{
				throw new InvalidConditionalExpressionException();
			}
			string leftText = input.Substring(0, compIndex);
			string rightText = input.Substring(compIndex);
			Expression expression = ExpressionParser.Parse(leftText);
			if (expression == null)
			{
				throw new InvalidConditionalExpressionException();
			}
			// ParseComparison consumes the operator from rightText through ref, leaving only the
			// right operand, for example "10".
			ConditionalExpression.ComparisonType comparisonType = ParseComparison(ref rightText);
			if (comparisonType == ConditionalExpression.ComparisonType.NO_OP)
			{
				throw new InvalidConditionalExpressionException();
			}
			Expression expression2 = ExpressionParser.Parse(rightText);
			if (expression2 == null)
			{
				throw new InvalidConditionalExpressionException();
			}
			ConditionalExpression condExpr = new ConditionalExpression();
			condExpr.SetExpression(expression, comparisonType, expression2);
			return condExpr;
		}

		private static int FindComparison(string input)
		{
			return input.IndexOfAny(compChars);
		}

		private static ConditionalExpression.ComparisonType ParseComparison(ref string input)
		{
			ConditionalExpression.ComparisonType result = ConditionalExpression.ComparisonType.NO_OP;
			if (input.Length > 1)
			{
				// Two characters are read first so that two-character operators win over a lone
				// '<' or '>'. A right side shorter than two characters, such as a bare "<", stays
				// NO_OP, and the caller rejects it.
				string text = input.Substring(0, 2);
				switch (text)
				{
				case "==":
					result = ConditionalExpression.ComparisonType.EQ;
					input = input.Substring(2).Trim();
					break;
				case "!=":
					result = ConditionalExpression.ComparisonType.NEQ;
					input = input.Substring(2).Trim();
					break;
				case "~~":
					result = ConditionalExpression.ComparisonType.APPROX;
					input = input.Substring(2).Trim();
					break;
				case "!~":
					result = ConditionalExpression.ComparisonType.NAPPROX;
					input = input.Substring(2).Trim();
					break;
				case "<=":
					result = ConditionalExpression.ComparisonType.LE;
					input = input.Substring(2).Trim();
					break;
				case ">=":
					result = ConditionalExpression.ComparisonType.GE;
					input = input.Substring(2).Trim();
					break;
				default:
					// A single '<' or '>' consumes one character, so "<5" gives LT and leaves "5".
					// A lone '=', '!' or '~' matches nothing and stays NO_OP.
					if (text[0] == '<')
					{
						result = ConditionalExpression.ComparisonType.LT;
						input = input.Substring(1).Trim();
					}
					else if (text[0] == '>')
					{
						result = ConditionalExpression.ComparisonType.GT;
						input = input.Substring(1).Trim();
					}
					break;
				}
			}
			return result;
		}

        #region (RAIN) InvalidConditionalExpressionException class

        private class InvalidConditionalExpressionException : Exception
		{
		}

        #endregion
        /// <summary>
        /// These are the characters that can open a comparison operator; FindComparison splits at
        /// whichever appears first.
        /// </summary>
        static char[] compChars = { '!', '=', '<', '>', '~' };
	}
}
