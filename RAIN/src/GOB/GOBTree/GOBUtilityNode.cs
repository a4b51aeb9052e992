using RAIN.Action;
using RAIN.Belief;
using RAIN.BehaviorTrees;

namespace RAIN.GOB.GOBTree {
	/// <summary>
	/// A node which evaluates an assignment expression to calculate and store utility values.
	/// </summary>
	public class GOBUtilityNode : BTNode
	{
		public const string NODETYPE="utility";
		
		private AssignmentExpression _utility=new AssignmentExpression();
		private float _minValue=float.MinValue;
		private float _maxValue=float.MaxValue;
		
		/// <summary>
		/// Constructor that takes the name of the node.
		/// </summary>
		/// <param name="nodeName">The name of the node.</param>
		public GOBUtilityNode(string nodeName) : base(nodeName) {}
		
		/// <summary>
		/// Sets the minimum utility value.
		/// </summary>
		public float MinValue {
			set { _minValue=value; }
		}
		/// <summary>
		/// Sets the maximum utility value.
		/// </summary>
		public float MaxValue {
			set { _maxValue=value; }
		}
		

		/// <summary>
		/// Sets the expression that will be evaluated to calculated utility.
		/// </summary>
		/// <param name="expression">The expression to use.</param>
		public void SetExpression(string expression) {
			_utility=AssignmentExpressionParser.Parse(expression);
		}
		
		/// <summary>
		/// Evaluates the expression and stores the results in the context provided.
		/// </summary>
		/// <param name="deltaTime"></param>
		/// <param name="results">The ActionContext used for input and output.</param>
		public void EvaluateAndStore(float deltaTime,ActionContext results) {
			_utility.Evaluate(deltaTime,_minValue,_maxValue,results,results);
		}
	}
	
}
