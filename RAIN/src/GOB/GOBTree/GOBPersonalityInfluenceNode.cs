namespace RAIN.GOB.GOBTree {
	using System;
	using RAIN.Action;
	using RAIN.Belief;
	using RAIN.BehaviorTrees;
	using RAIN.Core;
	
	/// <summary>
	/// A personality influence node which holds a personality trait and whether it influences positively.
	/// </summary>
	public class GOBPersonalityInfluenceNode : BTNode
	{
		public const string NODETYPE="personalityinfluence";
		
		private string _trait;
		private bool _isPositive;
		
		/// <summary>
		/// Constructor that takes the name of the node.
		/// </summary>
		/// <param name="nodeName">The name of the node.</param>
		public GOBPersonalityInfluenceNode(string nodeName) : base(nodeName) {}
		
		
		/// <summary>
		/// Gets or sets the personality trait.
		/// </summary>
		public string Trait {
			get { return _trait; }
			set
			{
				// Leading and trailing whitespace is trimmed so trait names match however they
				// were typed. Null is stored as null.
				_trait=value;
				if (_trait!=null)
					_trait=_trait.Trim();
			}
		}
		/// <summary>
		/// Gets or sets whether this is a positive personality influence.
		/// </summary>
		public bool IsPositiveInfluence {
			get { return _isPositive; }
			set { _isPositive=value; }
		}
	} // class GOBPersonalityInfluenceNode
	
} // namespace RAIN.GOB.GOBTree
