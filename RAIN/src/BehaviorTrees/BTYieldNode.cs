using UnityEngine;

using RAIN.Core;

namespace RAIN.BehaviorTrees
{
    /// <summary>
    /// A node that keeps running for one execution, then succeeds.
    /// Node Xml Schema:
    /// <node type="yield" [name=""] >
    /// </node>
    /// </summary>
    public class BTYieldNode : BTNode
    {
        /// <summary>
        /// The node type
        /// </summary>
        public const string NODETYPE = "yield";

        /// <summary>
        /// Bool that determines if the yield has happened
        /// </summary>
        private bool _frameHasCompleted = false;

        /// <summary>
        /// Constructor - takes the node's name to pass to the parent type
        /// </summary>
        /// <param name="nodeName">name of the node</param>
        public BTYieldNode(string nodeName) : base(nodeName)
        {
        }

        /// <summary>
        /// Override of Start(), resets the yield
        /// </summary>
        /// <param name="agent">the agent executing this node</param>
        /// <returns>ActionResult.SUCCESS</returns>
        public override ActionResult Start(Agent agent, float deltaTime)
        {
            // Each Start() allows one more RUNNING tick.
            _frameHasCompleted = false;
            return ActionResult.SUCCESS;
        }

        /// <summary>
        /// Override of Execute(), yields once, then succeeds.
        /// </summary>
        /// <param name="agent">the agent executing this node</param>
        /// <returns>an ActionResult</returns>
        public override ActionResult Execute(Agent agent, float deltaTime)
        {
            // The first call after Start() or Stop() returns RUNNING and every later call returns
            // SUCCESS, e.g. RUNNING, SUCCESS, SUCCESS. This node never checks its precondition.
            if (_frameHasCompleted == false)
            {
                _frameHasCompleted = true;
                return ActionResult.RUNNING;
            }
            else
            {
                return ActionResult.SUCCESS;
            }
        }

        /// <summary>
        /// Override of Stop(), resets the yield.
        /// </summary>
        /// <param name="agent">the agent executing this node</param>
        /// <returns>ActionResult.SUCCESS</returns>
        public override ActionResult Stop(Agent agent, float deltaTime)
        {
            // Resetting here means a node reused without Start() still yields once.
            _frameHasCompleted = false;
            return ActionResult.SUCCESS;
        }
    }
}
