using UnityEngine;

using RAIN.Core;

namespace RAIN.BehaviorTrees
{
    /// <summary>
    /// A composite node that executes one child node, selected at random on Start().
    /// Node Xml Schema:
    /// <node type="random" [name=""] >
    ///     child nodes...
    /// </node>
    /// </summary>
    public class BTRandomNode : BTNode
    {
        /// <summary>
        /// The node type
        /// </summary>
        public const string NODETYPE = "random";

        /// <summary>
        /// The randomly selected child node
        /// </summary>
        private BTNode _selectedNode = null;

        /// <summary>
        /// Constructor - takes the node's name to pass to the parent type
        /// </summary>
        /// <param name="nodeName">name of the node</param>
        public BTRandomNode(string nodeName) : base(nodeName)
        {
        }

        /// <summary>
        /// Override of Start(), selects the random node to execute
        /// </summary>
        /// <param name="agent">the agent executing this node</param>
        /// <returns>an ActionResult</returns>
        public override ActionResult Start(Agent agent, float deltaTime)
        {
            // Clears the previous pick so a node with no children leaves nothing for Execute() to
            // run.
            _selectedNode = null;

            // With no children the node succeeds without evaluating the precondition.
            if (_children.Count == 0)
            {
                return ActionResult.SUCCESS;
            }
            else if (_children.Count == 1)
            {
                _selectedNode = _children[0];
            }
            else
            {
                // The int overload of Random.Range excludes the upper bound, so the index is
                // 0..Count-1; three children give 0, 1 or 2.
                int randomIndex = Random.Range(0, _children.Count);
                _selectedNode = _children[randomIndex];
            }

            // Checked after picking, so a failed precondition leaves the pick in place; Execute()
            // re-checks the precondition before using it.
            if (precondition != null && !precondition.Evaluate(deltaTime, actionContext))
            {
                return ActionResult.FAILURE;
            }

            return _selectedNode.Start(agent, deltaTime);
        }

        /// <summary>
        /// Override of Execute(), executes the selected node.
        /// </summary>
        /// <param name="agent">the agent executing this node</param>
        /// <returns>an ActionResult</returns>
        public override ActionResult Execute(Agent agent, float deltaTime)
        {
            if (precondition != null && !precondition.Evaluate(deltaTime, actionContext))
            {
                return ActionResult.FAILURE;
            }

            // No pick means Start() has not run since construction or the last Stop(), or found no
            // children; the node then succeeds at once.
            if (_selectedNode == null)
            {
                return ActionResult.SUCCESS;
            }
            else if (_children.Count == 0)
            {
                return ActionResult.SUCCESS;
            }

            // The child's result passes through unchanged; this node does not stop the child when
            // it finishes.
            return _selectedNode.Execute(agent, deltaTime);
        }

        /// <summary>
        /// Override of Stop(), stops the selected node.
        /// </summary>
        /// <param name="agent">the agent executing this node</param>
        /// <returns>ActionResult.SUCCESS</returns>
        public override ActionResult Stop(Agent agent, float deltaTime)
        {
            if (_selectedNode != null)
            {
                // Stop() is the only place here that stops the picked child.
                _selectedNode.Stop(agent, deltaTime);
            }
            _selectedNode = null;

            return ActionResult.SUCCESS;
        }
    }
}
