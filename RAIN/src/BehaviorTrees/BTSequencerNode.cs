using UnityEngine;

using RAIN.Action;
using RAIN.Core;

namespace RAIN.BehaviorTrees
{
    /// <summary>
    /// A Behavior Tree Sequencer Node can contain many children, and it will Start() and Execute()
    /// each child node, sequentially, until one of them returns FAILURE.
    /// Node Xml Schema:
    /// <node type="sequencer" [name=""] [windDown="0|1"] >
    ///     child nodes...
    /// </node>
    /// </summary>
    public class BTSequencerNode : BTNode
    {
        /// <summary>
        /// The node's type
        /// </summary>
        public const string NODETYPE = "sequencer";
        
        /// <summary>
        /// The index of the currently executing node
        /// </summary>
        private int _currentNodeIndex = -1;

        /// <summary>
        /// Constructor that sets the node's name
        /// </summary>
        /// <param name="nodeName">name of the node</param>
        public BTSequencerNode(string nodeName) : base(nodeName)
        {
        }

        /// <summary>
        /// Start override, starts the sequencer
        /// </summary>
        /// <param name="agent">the agent executing this node</param>
        /// <returns>an ActionResult</returns>
        public override ActionResult Start(Agent agent, float deltaTime)
        {
            // -1 makes the next Execute() begin at the first child and Start() it.
            _currentNodeIndex = -1;

            if (precondition != null && !precondition.Evaluate(deltaTime, actionContext))
            {
                return ActionResult.FAILURE;
            }

            if (debug)
            {
                Debug.Log("bt start: " + actionName);
            }

            return ActionResult.SUCCESS;
        }

        /// <summary>
        /// Execute override, executes all the child nodes until one fails.
        /// </summary>
        /// <param name="agent">the agent executing this node</param>
        /// <returns>an ActionResult</returns>
        public override ActionResult Execute(Agent agent, float deltaTime)
        {
            if (precondition != null && !precondition.Evaluate(deltaTime, actionContext))
            {
                return ActionResult.FAILURE;
            }

            // No children counts as success.
            if (_children.Count == 0)
            {
                return ActionResult.SUCCESS;
            }

            ActionResult result = ActionResult.FAILURE;
            // Resumes at the child left RUNNING last tick; -1 is mapped to 0 on the first pass.
            for (int i = _currentNodeIndex; i < _children.Count; ++i)
            {
                if (_currentNodeIndex < 0)
                {
                    i = 0;
                }

                // Children already started this round are not restarted.
                if (i > _currentNodeIndex)
                {
                    _children[i].Start(agent, deltaTime);
                }
                _currentNodeIndex = i;

                result = _children[i].Execute(agent, deltaTime);

                // Finished children are stopped at once; a RUNNING child stays active.
                if (result != ActionResult.RUNNING)
                {
                    _children[i].Stop(agent, deltaTime);
                }

                // SUCCESS moves on to the next child, while FAILURE or RUNNING ends the scan. If
                // every child succeeds, the last child's SUCCESS is returned; if A succeeds and B
                // runs, the result is RUNNING with the index at 1.
                if (result != ActionResult.SUCCESS)
                {
                    break;
                }
            }

            // The index is not cleared here on a finished result; Start() or Stop() sets it back
            // to -1.
            return result;
        }

        /// <summary>
        /// Stop node - stops executing the current node, if there is one
        /// </summary>
        /// <param name="agent">the agent executing this node</param>
        /// <returns>an ActionResult</returns>
        public override ActionResult Stop(Agent agent, float deltaTime)
        {
            // The bounds check covers -1 and a list that has shrunk since the index was stored.
            if (_currentNodeIndex >= 0 && _currentNodeIndex < _children.Count)
            {
                _children[_currentNodeIndex].Stop(agent, deltaTime);
            }
            _currentNodeIndex = -1;

            return ActionResult.SUCCESS;
        }
    }
}
