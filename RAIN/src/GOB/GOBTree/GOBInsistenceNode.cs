namespace RAIN.GOB.GOBTree {
	using RAIN.Action;
	using RAIN.BehaviorTrees;
	using RAIN.Belief;
	using RAIN.Core;
	
	/// <summary>
	/// A basic goal node which calculates its insistence based solely on the current values in the blackboard.
	/// </summary>
	public class GOBInsistenceNode : BTNode
	{
		public const string NODETYPE="insistence";
		
		/// <summary>
		/// Defaults to an empty expression, so Evaluate works before SetExpression is called.
		/// </summary>
		private Expression _insistence=new Expression();
		/// <summary>
		/// The bounds default to the full float range, so insistence is clamped only after MinValue
		/// or MaxValue is set.
		/// </summary>
		private float _minValue=float.MinValue;
		private float _maxValue=float.MaxValue;

		/// <summary>
		/// Constructor that takes the name of the node.
		/// </summary>
		/// <param name="nodeName">The name of the node.</param>
		public GOBInsistenceNode(string nodeName) : base(nodeName) {}
		

		/// <summary>
		/// Sets the minimum insistence value.
		/// </summary>
		public float MinValue {
			set { _minValue=value; }
		}
		/// <summary>
		/// Sets the maximum insistence value.
		/// </summary>
		public float MaxValue {
			set { _maxValue=value; }
		}

		/// <summary>
		/// Sets the expression that will be evaluated to calculated insistence.
		/// </summary>
		/// <param name="expression">The expression to use.</param>
		public void SetExpression(string expression) {
			// Replaces the whole expression on each call. Bounds set earlier are kept.
			_insistence=ExpressionParser.Parse(expression);
		}
		
		/// <summary>
		/// Evaluates the expression and returns the score.
		/// </summary>
		/// <param name="deltaTime"></param>
		/// <param name="context">The context.</param>
		public float Evaluate(float deltaTime, ActionContext context) { return _insistence.Evaluate(deltaTime,_minValue,_maxValue,context); }
	}
	
}
