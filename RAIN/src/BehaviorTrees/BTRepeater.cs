using UnityEngine;
using System.Xml;

using RAIN.Core;

namespace RAIN.BehaviorTrees
{
    /// <summary>
    /// Behavior Tree node that indefinitely executes its single child
    /// node until it gets a specified state (defaults to FAILURE).
    /// Node Xml Schema:
    ///     <node type="repeater" [name=""] ([repeatUntilState="[0|1]"]) >
    ///         Child Node to Repeat
    ///     </node>
    /// </summary>
    public class BTRepeater : BTDecoratorNode
    {
        /// <summary>
        /// The node type
        /// </summary>
        public const string NODETYPE = "repeater";

        /// <summary>
        /// The result we're looking for to stop the repetition
        /// of the child node.  Defaults to FAILURE.
        /// </summary>
        public ActionResult repeatUntilState = ActionResult.FAILURE;

        /// <summary>
        /// Wraps exactly one child, passed to the BTDecoratorNode base.
        /// </summary>
        public BTRepeater(BTNode child) : base(child)
        {
        }

        /// <summary>
        /// Override of Start(), Starts the child and checks the preconditions.
        /// </summary>
        /// <param name="agent">the agent executing this node</param>
        /// <param name="deltaTime">float time passed each execution</param>
        /// <returns>an ActionResult</returns>
        public override ActionResult Start(Agent agent, float deltaTime)
        {
            return base.Start(agent, deltaTime);
        }

        /// <summary>
        /// Override of Execute(), executes the child node repeatedly 
        /// until a break condition is reached.
        /// </summary>
        /// <param name="agent">the agent executing this node</param>
        /// <param name="deltaTime">float time passed each execution</param>
        /// <returns>an ActionResult</returns>
        public override ActionResult Execute(Agent agent, float deltaTime)
        {
            ActionResult childResult = base.Execute(agent, deltaTime);
            // Only the configured result ends the loop, and it is returned as is. With the default
            // FAILURE, a child SUCCESS restarts the child and the node reports RUNNING.
            if (childResult == repeatUntilState)
            {
                return childResult;
            }
            else if (childResult != ActionResult.RUNNING)
            {
                // Stop() then Start() on this node reset the child; the restarted child runs on
                // the next Execute(), and the result of Start() is not checked.
                Stop(agent, deltaTime);
                Start(agent, deltaTime);
            }

            // RUNNING covers both a child still running and a child just restarted.
            return ActionResult.RUNNING;
        }

        /// <summary>
        /// Override of Stop(), stops the child node
        /// </summary>
        /// <param name="agent">the agent executing this node</param>
        /// <param name="deltaTime">float time passed each execution</param>
        /// <returns>an ActionResult</returns>
        public override ActionResult Stop(Agent agent, float deltaTime)
        {
            return base.Stop(agent, deltaTime);
        }
    }
}
