using UnityEngine;
using System;
using System.Collections.Generic;

using RAIN.Action;
using RAIN.Core;
using RAIN.Representation;
using RAIN.BehaviorTrees;
using RAIN.Serialization;

namespace RAIN.GOB.GOBTree
{
	/// <summary>
	/// A simple specialization of a behavior tree node to allow child nodes of
	/// a node to be raw action or condition nodes.  This allows a more simple
	/// set of composition rules for GOB.  Notice, a single action node is allowed,
	/// but multiple actions mean it executes only the last action node added.  The
	/// main reasoning behind a single action node is to prevent undefined behavior
	/// from overlapping actions executing.  Deriving from this class would allow this
	/// behavior, however.
	/// </summary>
	public class GOBActionNode : BTNode
	{
		/// <summary>
		/// The constant string type of the node
		/// </summary>
		public new const string NODETYPE = "task"; 
		
		/// <summary>
		/// The most recent score calculated for this action node
		/// </summary>
		public float lastScore;
		/// <summary>
		/// Whether the conditionals pass for this action to possibly start
		/// and be perceived as executing
		/// </summary>
		public bool lastCanActivate;

        // If not null, the action we're going to call
        protected BTNode actionNode = null;

		/// <summary>
		/// Raw data child node container for all condition nodes.  These nodes represent
		/// what we should call as conditionals in this node.  It does not have to be more
		/// than 1.
		/// </summary>
        [SerializeField]
		private List<BTConditionNode> conditionNodes = new List<BTConditionNode>();
		/// <summary>
		/// Utility node container for all utility nodes.  These nodes allow us to calculate
		/// the sum effect on the behavior of this action.
		/// </summary>
        [SerializeField]
		private List<GOBUtilityNode> utilityNodes = new List<GOBUtilityNode>();

        /// <summary>
        /// The name is passed to BTNode.
        /// </summary>
        public GOBActionNode(string nodeName)
            : base(nodeName)
        {
        }

        // Set the action
        public void SetAction(BTNode child)
        {
            // Replaces any earlier action, so only the last non-condition, non-utility child is
            // run.
            actionNode = child;
        }

		/// <summary>
		/// Uses the node type to assign a condition node or utility node to the child
		/// node container.
		/// </summary>
		/// <param name="child"> The node to assign to an action </param>
		public override void AddChild(BTNode child)
		{
			// Null children are ignored rather than stored.
			if (child == null) return;
			
			// condition nodes are assigned to the conditions node, which is a 
			// behavior tree node list
			if (child is BTConditionNode) conditionNodes.Add((BTConditionNode)child);
			// add any utility nodes to the utilities node, also a behavior
			// tree node list
            else if (child is GOBUtilityNode) utilityNodes.Add((GOBUtilityNode)child);

            // Otherwise, must be the action
            else SetAction(child);

			// also add it our children in the standard behavior tree tasks node.
			_children.Add(child);
		}

        /// <summary>
        /// Called before Execute to initialize the node's internal status. Must be overridden be derived
        /// nodes to be useful.  The GOBActionNode simply calls the associated action node.
        /// </summary>
        /// <param name="agent"> The agent's general runtime data </param>
        /// <param name="deltaTime"> The delta time to use for the update, in seconds </param>
        /// <returns></returns>
        public override Action.Action.ActionResult Start(Agent agent, float deltaTime)
        {
			// With no action set, all three lifecycle calls report FAILURE, so an empty node never
			// succeeds.
			if (actionNode != null) return actionNode.Start(agent, deltaTime);
			return Action.Action.ActionResult.FAILURE;
        }

        /// <summary>
        /// Called to update the node as a task in a sequence, selector or decorator.  Must be overridden
        /// be derived nodes to be useful.  The GOBActionNode simply calls the associated action node.
        /// </summary>
        /// <param name="agent"> The agent's general runtime data </param>
        /// <param name="deltaTime"> The delta time to use for the update, in seconds </param>
        /// <returns></returns>
        public override Action.Action.ActionResult Execute(Agent agent, float deltaTime)
        {
			if (actionNode != null) return actionNode.Execute(agent, deltaTime);
			return Action.Action.ActionResult.FAILURE;
        }

        /// <summary>
        /// Called after the node completes to allow cleanup of temporary internal state data.  Must
        /// be overridden by derived nodes to be useful.  The GOBActionNode simply calls the 
        /// associated action node.
        /// </summary>
        /// <param name="agent"> The agent's general runtime data </param>
        /// <param name="deltaTime"> The delta time to use for the update, in seconds </param>
        /// <returns></returns>
        public override Action.Action.ActionResult Stop(Agent agent, float deltaTime)
        {
			if (actionNode != null) return actionNode.Stop(agent, deltaTime);
			return Action.Action.ActionResult.FAILURE;
        }
		
		/// <summary>
		/// Calls all the utility nodes to update their internal state and update
		/// their score in the associated GOB masks.  This allows a choice of multiple
		/// actions, or even a sum effect in one action, being processed.
		/// </summary>
		/// <param name="deltaTime">  The delta time to use for utility calculations </param>
		/// <returns> The action context with scores added to the mask data </returns>
		public ActionContext CalculateUtilities(float deltaTime)
		{
			// run the utility updates if we can activate
			NestedActionContext outputContext = null;
			// Returns null, not an empty context, when any condition fails; callers must treat
			// null as "cannot activate".
			if(this.CanActivate(deltaTime))
			{
				outputContext = new NestedActionContext();
				// The node's own context is chained as secondary, so utility writes go to the new
				// context while reads can still reach node data.
				outputContext.secondaryContext = this.actionContext;
				// update those utility nodes
				for(int i = 0; i < this.utilityNodes.Count; ++i)
				{
					utilityNodes[i].EvaluateAndStore(deltaTime, outputContext);
				}
			}
			return outputContext;
		}
		
		/// <summary>
		/// Calls all conditional child nodes to determine whether this action node,
		/// its action, and associated utilities could be used now.  This does not
		/// guarantee the action or state will choose them, but it is a requirement
		/// for them to be used.
		/// </summary>
		/// <param name="deltaTime">
		/// A <see cref="System.Single"/>
		/// </param>
		/// <returns>
		/// A <see cref="System.Boolean"/>
		/// </returns>
		public bool CanActivate(float deltaTime)
		{
			// run the conditional evaluation
			foreach(BTConditionNode condition in conditionNodes)
			{
				// Stops at the first failing condition; with no conditions the node can always
				// activate.
				if(condition.Conditional.Evaluate(deltaTime, actionContext) == false)
				{
					return false;
				}
			}
			return true;
		}
	}
}
