namespace RAIN.GOB.GOBTree {
	using System;
	using System.Collections.Generic;
	using RAIN.Action;
	using RAIN.BehaviorTrees;
	using RAIN.Core;
	
	/// <summary>
	/// A composite behavior tree node that encapsulates an entire GOB tree as a single behavior tree node.
	/// </summary>
	public class GOBTreeNode : BTNode
	{
		private float _sumOfScores;
		private GOBActionNode _selectedAction;
		private List<GOBActionNode> _actions=new List<GOBActionNode>();
		private List<GOBGoalNode> _goals=new List<GOBGoalNode>();
		
		public const string NODETYPE="gob";
		
		/// <summary>
		/// Constructor that takes the name of the node.
		/// </summary>
		/// <param name="nodeName">The name of the node.</param>
		public GOBTreeNode(string nodeName) : base(nodeName) {}
		
		/// <summary>
		/// Adds the specified child to the GOB tree.
		/// </summary>
		/// <param name="child">The child.</param>
		public override void AddChild(BTNode child) {
			// Null children are ignored rather than stored.
			if (child==null)
				return;
			// A child may land in both the goal and action lists if it is both types. Every
			// non-null child is also kept in _children.
			if (child is GOBGoalNode)
				_goals.Add((GOBGoalNode)child);
			if (child is GOBActionNode)
				_actions.Add((GOBActionNode)child);
			_children.Add(child);
		}
		
		/// <summary>
		/// Resets the score sum and the selected action.
		/// </summary>
		public override ActionResult Start(Agent agent,float deltaTime) {
			// Start only clears the per-run state. Goal insistences are kept across runs.
			_sumOfScores=0.0f;
			_selectedAction=null;
			return ActionResult.SUCCESS;
		}
		
		/// <summary>
		/// Evaluates the underlying GOB tree, choosing an action and running the behaviors of the selected action to completion -- or until one of the behaviors fails.
		/// </summary>
		public override ActionResult Execute(Agent agent, float deltaTime) {
			// Stays FAILURE when no action can be selected, so an empty or fully blocked tree
			// reports failure.
			ActionResult status=ActionResult.FAILURE;
			
			// Select an action if we need to.
			if (_selectedAction==null) {
				// First, update all the insistence of the individual goals.
				UpdateGoalInsistences(agent,deltaTime);
				// Next, update the utility scores for each of the actions.
				UpdateActionUtilities(agent,deltaTime);
				// Finally, select an action.
				_selectedAction=SelectAction(agent,deltaTime);
				// Call start if there is a selected action.
				if (_selectedAction!=null)
					_selectedAction.Start(agent,deltaTime);
			}
			
			// If we have an active selected action execute it.
			if (_selectedAction!=null) {
				// The action runs across frames until it stops returning RUNNING. Only then is a
				// new one chosen, so goals are not rescored while it is running.
				status=_selectedAction.Execute(agent,deltaTime);
				// If it's no longer running -- stop it.
				if (status!=ActionResult.RUNNING) {
					// Clearing the selection makes the next Execute rescore goals and actions.
					_selectedAction.Stop(agent,deltaTime);
					_selectedAction=null;
				}
			}
			
			return status;
		}
		
		
		/// <summary>
		/// Stops the active subaction (if it exists); doesn't clear the insistences
		/// </summary>
		public override ActionResult Stop(Agent agent, float deltaTime) {
			if (_selectedAction!=null)
				_selectedAction.Stop(agent,deltaTime);
			_sumOfScores=0.0f;
			_selectedAction=null;
			return ActionResult.SUCCESS;
		}
		
		
		/// <summary>
		/// Calculates utilities for each action, storing the context in the action and the utility in the action.
		/// </summary>
		/// <param name="agent">The agent.</param>
		/// <param name="deltaTime">Delta time.</param>
		void UpdateActionUtilities(Agent agent,float deltaTime) {
			float minScore=float.MaxValue;
			float maxScore=float.MinValue;

			// Go through all the actions and score them against the goals.
			for (int i=0; i<_actions.Count; i++) {
				// A null context means the action cannot activate this round. It then scores 0 and
				// is left out of the min and max.
				ActionContext context=_actions[i].CalculateUtilities(deltaTime);
				if (context==null) {
					_actions[i].lastCanActivate=false;
					_actions[i].lastScore=0.0f;
				}
				else {
					_actions[i].lastCanActivate=true;
					float score=0.0f;
					foreach (GOBGoalNode goal in _goals) {
						// Each goal predicts its insistence as if this action's context applied.
						// Lower total insistence means the action helps more.
						goal.SetActionContext(context);
						score+=goal.PredictInsistence(deltaTime,agent.Personality);
					}
					_actions[i].lastScore=score;
					if (score<minScore)
						minScore=score;
					if (score>maxScore)
						maxScore=score;
				}
			}
			// If no action could activate, minScore stays above maxScore, the rescale below is
			// skipped and this stays at float.MinValue.
			_sumOfScores=maxScore;
			// Readjust all values relative to the range of scores.
			if (minScore<=maxScore) {
				float r=(maxScore-minScore)+1.0f;
				_sumOfScores=r;
				for (int i=0; i<_actions.Count; i++)
					if (_actions[i].lastCanActivate) {
						if (r==0) {
							_actions[i].lastScore=1;
						}
						else {
							// Inverts the scores so the lowest predicted insistence becomes the
							// highest. Example: scores 2 and 5 give r=4, so they become 4 and 1.
							_actions[i].lastScore=r-(_actions[i].lastScore-minScore);
						}
					}
			}
		}
		
		
		/// <summary>
		/// Updates the insistence of all goals within the tree.
		/// </summary>
		/// <param name="agent">The agent.</param>
		/// <param name="deltaTime">Delta time.</param>
		void UpdateGoalInsistences(Agent agent, float deltaTime) {
			for (int i=0; i<_goals.Count; i++) {
				// Goals are updated against the tree's own context before any action context is
				// set on them.
				_goals[i].SetActionContext(actionContext);
				_goals[i].UpdateInsistence(deltaTime,agent.Personality);
			}
		}
			
		/// <summary>
		/// Chooses an available action based on each action's score.
		/// </summary>
		/// <returns>The action selected; null if no action was selected</returns>
		/// <param name="agent">The agent.</param>
		/// <param name="deltaTime">Delta time.</param>
		GOBActionNode SelectAction(Agent agent, float deltaTime) { /// unused: agent, deltaTime
			GOBActionNode mostPreferredAction=null;
			float maxScore=float.MinValue;
			foreach (GOBActionNode action in _actions)
			{
				if (action.lastCanActivate)
				{
					// Strict greater-than keeps the first action on ties. Actions that cannot
					// activate are never chosen.
					if (action.lastScore > maxScore)
					{
						mostPreferredAction=action;
						maxScore = action.lastScore;
					}
				}
			}
			
			return mostPreferredAction;
		}
	}
}
