using UnityEngine;
using System;
using System.Collections.Generic;
using RAIN.BehaviorTrees;
using RAIN.Core;
using RAIN.Representation;
using RAIN.Serialization;
using RAIN.Personality;

namespace RAIN.GOB.GOBTree
{
	/// <summary>
	/// A very simple customization of a BTNode to allow two specific child
	/// types - one for calculating insistence and one for personality influence.
	/// </summary>
	public class GOBGoalNode : BTNode
	{
		/// <summary>
		/// A constant string representing the type of the node
		/// </summary>
		public new const string NODETYPE = "goal";
		
		/// <summary>
		/// The last score calculated for this goal by its most
		/// recent insistence update
		/// </summary>
		public float insistence;
		/// <summary>
		/// A child node collection of insistence nodes
		/// </summary>
		private List<GOBInsistenceNode> insistenceNodes = new List<GOBInsistenceNode>();
		/// <summary>
		/// A childNode collection of personality influence data
		/// </summary>
		private List<GOBPersonalityInfluenceNode> influenceNodes = new List<GOBPersonalityInfluenceNode>();

        /// <summary>
        /// The name is passed to BTNode.
        /// </summary>
        public GOBGoalNode(string nodeName)
            : base(nodeName)
        {
        }

		/// <summary>
		/// Assigns the child node to the correct node container from their
		/// node type.
		/// </summary>
		/// <param name="child"> a new node derived from BTNode </param>
		public override void AddChild(BTNode child)
		{
			if (child == null) return;
			
			// insistence and personality influence nodes are assigned to their
			// own node lists
			if (child is GOBInsistenceNode) insistenceNodes.Add((GOBInsistenceNode)child);
			// The two checks are independent, so a node of both types would be counted in both
			// lists.
			if (child is GOBPersonalityInfluenceNode) influenceNodes.Add((GOBPersonalityInfluenceNode)child);
			
			// also add it our children in the standard behavior tree tasks node.
			_children.Add(child);
		}
		
		/// <summary>
		/// Runs the insistence node update and returns the fully calculated
		/// insistence result.
		/// </summary>
		/// <param name="deltaTime">
		/// The delta time of the update
		/// </param>
		/// <param name="personalityContext">
		/// The personality context
		/// </param>
		/// <returns>
		/// A <see cref="System.Single"/>
		/// </returns>
		/// <see cref="RAIN.Personality.PersonalityContext"/>
		public float UpdateInsistence(float deltaTime, PersonalityContext personalityContext)
		{
			// Stores the result so later readers see the last computed score; PredictInsistence
			// gives the same value without storing it.
			this.insistence = calculateInsistence(deltaTime, personalityContext);
			return this.insistence;
		}

		/// <summary>
		/// Just runs the insistence node update and returns the fully calculated
		/// insistence result without adjusting the current structure's values.
		/// </summary>
		/// <param name="deltaTime">
		/// The delta time of the update
		/// </param>
		/// <param name="personalityContext">
		/// The personality context
		/// </param>
		/// <returns>
		/// A <see cref="System.Single"/>
		/// </returns>
		/// <see cref="RAIN.Personality.PersonalityContext"/>
		public float PredictInsistence(float deltaTime, PersonalityContext personalityContext)
		{
			return calculateInsistence(deltaTime, personalityContext);
		}

		/// <summary>
		/// Runs the insistence node update and returns the fully calculated
		/// insistence result.
		/// </summary>
		/// <param name="deltaTime">
		/// The delta time of the update
		/// </param>
		/// <param name="personalityContext">
		/// The personality context
		/// </param>
		/// <returns>
		/// A <see cref="System.Single"/>
		/// </returns>
		/// <see cref="RAIN.Personality.PersonalityContext"/>
		private float calculateInsistence(float deltaTime, PersonalityContext personalityContext)
		{
			float insistenceSum = 0;
			
            float value;

            foreach (GOBInsistenceNode node in insistenceNodes)
			{
                value = node.Evaluate(deltaTime, actionContext);
                // NaN results are skipped so one bad node cannot poison the sum, but infinities
                // still pass through.
                if (!float.IsNaN(value)) insistenceSum += value;
			}

            // if we have a personality
            if (personalityContext != null)
            {
                foreach (GOBPersonalityInfluenceNode node in influenceNodes)
                {
                    // Traits the personality lacks are ignored rather than treated as neutral.
                    Trait trait = personalityContext.GetTrait(node.Trait);

                    if (trait != null)
                    {
                        // This is a custom calculation that may or may not suit your
                        // personality system or implementation
                        if (node.IsPositiveInfluence)
                        {
                            // Influences apply in list order to the running sum, e.g. a sum of 4
                            // times 2 then divided by 0.5 gives 16. Since multiply and divide
                            // commute this order gives the same result, but an influence of 0 on a
                            // negative node makes the sum infinite or NaN.
                            insistenceSum *= trait.Influence();
                        }
                        else
                        {
                            insistenceSum /= trait.Influence();
                        }
                    }
                }
            }
			
			return insistenceSum;
		}

	}
}
