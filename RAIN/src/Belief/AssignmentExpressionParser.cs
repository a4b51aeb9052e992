/*
 * Turns text such as "health -= 5" into an AssignmentExpression. Parse trims the input and hands
 * it to Parse_Assignment. That method splits it at the first operator character, checks that the
 * left side parses to a variable, strips the operator with GetAssignmentType and parses the rest
 * with ExpressionParser. Each failure is raised as an exception and caught in Parse, which then
 * returns an empty AssignmentExpression instead of null.
 */
using System;

using RAIN.Action;

namespace RAIN.Belief
{
    public static class AssignmentExpressionParser
    {
        #region Parsing specific methods

        /// <summary>
        /// Signals a failed parse; Parse catches it together with any other exception thrown while
        /// parsing.
        /// </summary>
        private class ExpressionParseException : System.Exception
        {
            public ExpressionParseException() : base() { }
        }

        /// <summary>
        /// The split point is the first of these characters. A left side that itself contains +, -,
        /// *, / or = is therefore cut early and fails the variable check or the operator check, as
        /// with "a-b = 3".
        /// </summary>
        private static char[] assignmentOpChars = new char[5] { '=', '+', '-', '*', '/' };

        #endregion

        public static AssignmentExpression Parse(string expression)
        {
            if (expression == null)
            {
                // Null input is turned into empty text so it follows the same failure path as
                // blank input.
                expression = "";
            }

            AssignmentExpression expr = null;
            try
            {
                string trimmed = expression.Trim();
                if (trimmed.Length == 0)
                {
                    throw new ExpressionParseException();
                }

                expr = Parse_Assignment(trimmed);
            }
            catch (Exception)
            {
                // The fallback has a null variable and NO_OP, so its Evaluate does nothing;
                // callers get an object, never null.
                expr = new AssignmentExpression();
            }
            // The original, untrimmed text is recorded on success and on failure alike.
            expr.ExpressionAsEntered = expression;
            return expr;
        }

        private static AssignmentExpression Parse_Assignment(string expression)
        {
            if (expression.Length == 0)
            {
                throw new ExpressionParseException();
            }

            int firstOpLoc = GetFirstAssignmentOpLocation(expression);
            if (firstOpLoc < 0)
            {
                throw new ExpressionParseException();
            }

            // In "health -= 5" the first operator is at index 7, giving a left side of "health "
            // and a right side of "-= 5". The right side keeps the operator so GetAssignmentType
            // can read it.
            string leftSide = expression.Substring(0, firstOpLoc);
            string rightSide = expression.Substring(firstOpLoc);


            Expression parsedLeft = ExpressionParser.Parse(leftSide);
            // The left side must parse to a single variable, whose VariableName becomes the key
            // written by Evaluate.
            if ((parsedLeft == null) || (!parsedLeft.IsVariable))
            {
                throw new ExpressionParseException();
            }


            AssignmentExpression.AssignmentType assignmentOp = GetAssignmentType(ref rightSide);
            if (assignmentOp == AssignmentExpression.AssignmentType.NO_OP)
            {
                throw new ExpressionParseException();
            }


            Expression parsedRight = ExpressionParser.Parse(rightSide);
            if (parsedRight == null)
            {
                throw new ExpressionParseException();
            }


            AssignmentExpression assignmentExpression = new AssignmentExpression(
                    parsedLeft.VariableName, assignmentOp, parsedRight);
            return assignmentExpression;
        }

        private static int GetFirstAssignmentOpLocation(string expression)
        {
            return expression.IndexOfAny(assignmentOpChars, 0);
        }

        private static AssignmentExpression.AssignmentType GetAssignmentType(ref string expression)
        {
            AssignmentExpression.AssignmentType op = AssignmentExpression.AssignmentType.NO_OP;
            // At least two characters are needed, so a right side that is only "=" (from "x =" or
            // "x=") gives NO_OP and the parse fails.
            if (expression.Length > 1)
            {
                string twoChars = expression.Substring(0, 2);
                if (twoChars == "*=")
                {
                    op = AssignmentExpression.AssignmentType.TIMESEQ;
                    // The operator is removed and the remainder trimmed through the ref parameter,
                    // so the caller's rightSide then holds only the operand text.
                    expression = expression.Substring(2).Trim();
                }
                else if (twoChars == "+=")
                {
                    op = AssignmentExpression.AssignmentType.PLUSEQ;
                    expression = expression.Substring(2).Trim();
                }
                else if (twoChars == "-=")
                {
                    op = AssignmentExpression.AssignmentType.MINUSEQ;
                    expression = expression.Substring(2).Trim();
                }
                else if (twoChars == "/=")
                {
                    op = AssignmentExpression.AssignmentType.DIVIDEEQ;
                    expression = expression.Substring(2).Trim();
                }
                else if (twoChars[0] == '=')
                {
                    // Two-character operators are tested first. Any other text starting with '='
                    // is a plain assignment, and only one character is removed, so "==" passes "=
                    // ..." on to ExpressionParser.
                    op = AssignmentExpression.AssignmentType.EQ;
                    expression = expression.Substring(1).Trim();
                }
            }

            return op;
        }
    }
}
