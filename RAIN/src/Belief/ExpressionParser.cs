/*
 * A recursive-descent parser that turns arithmetic text (numbers, identifiers, t, parentheses and
 * + - * /) into an Expression tree. Each helper takes the remaining text by ref, consumes what it
 * recognises and trims what is left, so the helpers chain. ParseExpression reads one operand, then
 * an operator, then the whole rest as its right side, which yields right-leaning trees that
 * FixOperatorPrecedence rotates. Any error throws InvalidExpressionException or a parse exception;
 * Parse catches it and returns a new INVALID Expression, which evaluates to NaN.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace RAIN.Belief
{
	public static class ExpressionParser
	{
		public static Expression Parse(string expression)
		{
	        if (expression == null) { expression = ""; }
	        Expression result = null;
			try
			{
				string exprString = expression.Trim();
    	        if (exprString.Length == 0)
        	    {
					throw new InvalidExpressionException();
                }
				result = ParseExpression (ref exprString);
				// Leftover text means the parse stopped early, for example at the ')' in "a + b)",
				// so the whole input is rejected.
				if (exprString.Trim().Length != 0)
				{
					throw new InvalidExpressionException();
				}
            }
			catch (Exception)
			{
				result = new Expression ();
			}

			// When the editor wants to store/display the expression, it will use this as the "original" expression, which keeps useful formatting (like additional whitespace) 
			result.ExpressionAsEntered = expression;
			return result;
		}

		static Expression ParseExpression(ref string input)
		{
			if (input.Length == 0)
			{
				throw new InvalidExpressionException();
			}
			// Operand kinds are tried in the order constant, variable, parenthesis. Each returns
			// null without consuming input when it does not match.
			Expression leftOperand = ParseConstant(ref input);
			if (leftOperand == null)
			{
				leftOperand = ParseVariable(ref input);
			}
			if (leftOperand == null)
			{
				leftOperand = ParseParen(ref input);
			}
			if (leftOperand == null)
			{
				throw new InvalidExpressionException();
			}
			// A ')' ends this level so that ParseParen can consume it. Anything else must be an
			// operator followed by the rest of the expression.
			if (input.Length != 0 && input[0] != ')')
			{
				Expression.OperatorType operatorType = ParseOperator(ref input);
				if (operatorType == Expression.OperatorType.NO_OP)
				{
					throw new InvalidExpressionException();
				}
				Expression rightOperand = ParseExpression(ref input);
				if (rightOperand == null)
				{
					throw new InvalidExpressionException();
				}
				Expression expression3 = new Expression();
				expression3.SetExpression(leftOperand, operatorType, rightOperand, false);
				// Fixing at each level, innermost first, means the right child has already been
				// rotated by the time this node is examined.
				expression3.FixOperatorPrecedence();
				input = input.Trim();
				return expression3;
			}
			return leftOperand;
		}

		/// <summary>
		/// This reads digits, at most one '.', and a '-' only in first place, so "-2.5x" yields
		/// -2.5 and leaves "x". A lone "-" still reaches float.Parse, and Parse catches the
		/// exception it throws.
		/// </summary>
		static Expression ParseConstant(ref string input)
		{
			string text = "";
			bool allowDecimalPoint = true;
			int i;
			for (i = 0; i < input.Length; i++)
			{
				if (Char.IsDigit(input[i]))
				{
					text += input[i];
					continue;
				}
				if (input[i] == '.' && allowDecimalPoint)
				{
					text += input[i];
					allowDecimalPoint = false;
					continue;
				}
				if (input[i] == '-' && i == 0)
				{
					text = "-";
					continue;
				}
				break;
			}
			if (text.Length > 0)
			{
				input = input.Substring(i).Trim();
				Expression expression = new Expression();
				expression.SetConstant(float.Parse(text, CultureInfo.InvariantCulture));
				return expression;
			}
			return null;
		}

		/// <summary>
		/// An identifier is letters, digits and underscores, with a letter or underscore before any
		/// digit. The name "t" becomes the time node, while names such as "t2" stay variables.
		/// </summary>
		static Expression ParseVariable(ref string input)
		{
			string text = "";
			bool flag = false;
			int i;
			for (i = 0; i < input.Length; i++)
			{
				char c = input[i];
				if (Char.IsLetter(c))
				{
					flag = true;
					text += c;
				}
				else if (Char.IsDigit(c))
				{
					if (!flag)
					{
						return null;
					}
					text += c;
				}
				else
				{
					if (c != '_')
					{
						break;
					}
					flag = true;
					text += c;
				}
			}
			if (text.Length > 0 && flag)
			{
				input = input.Substring(i).Trim();
				Expression expression = new Expression();
				if (text == "t")
				{
					expression.SetTimeExpression();
				}
				else
				{
					expression.SetVariable(text);
				}
				return expression;
			}
			return null;
		}

		/// <summary>
		/// The inner tree is marked atomic so that FixOperatorPrecedence treats the group as one
		/// operand and does not rotate across it.
		/// </summary>
		static Expression ParseParen(ref string input)
		{
			if (input.Length == 0)
			{
				return null;
			}
			if (input[0] == '(')
			{
				input = input.Substring(1).Trim();
				Expression expression = ParseExpression(ref input);
				if (input.Length == 0 || input[0] != ')')
				{
					throw new InvalidExpressionException();
				}
				input = input.Substring(1).Trim();
				expression.SetAtomic(true);
				return expression;
			}
			return null;
		}

		/// <summary>
		/// Only the first character is examined. An unknown character returns NO_OP without being
		/// consumed, and ParseExpression then rejects the input.
		/// </summary>
		static Expression.OperatorType ParseOperator(ref string input)
		{
			Expression.OperatorType result = Expression.OperatorType.NO_OP;
			if (input.Length > 0)
			{
				switch (input[0])
				{
				case '+':
					result = Expression.OperatorType.PLUS;
					break;
				case '-':
					result = Expression.OperatorType.MINUS;
					break;
				case '/':
					result = Expression.OperatorType.DIVIDEDBY;
					break;
				case '*':
					result = Expression.OperatorType.TIMES;
					break;
				default:
					return Expression.OperatorType.NO_OP;
				}
				input = input.Substring(1).Trim();
			}
			return result;
		}

		#region (RAIN) InvalidExpressionException class

		private class InvalidExpressionException : Exception
		{

		}

		#endregion
	}
}
