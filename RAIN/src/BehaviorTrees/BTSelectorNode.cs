using UnityEngine;

using RAIN.Action;
using RAIN.Core;

namespace RAIN.BehaviorTrees
{
    /// <summary>
    /// A BT selector node can contain many children, and it will start and execute each child node,
    /// sequentially, until one returns SUCCESS.
    /// Node Xml Schema:
    /// <node type="selector" [name=""] [windUp="0|1"] >
    ///     child nodes...
    /// </node>
    /// </summary>
    public class BTSelectorNode : BTNode
    {
        /// <summary>
        /// The node's type
        /// </summary>
        public const string NODETYPE = "selector";

        /// <summary>
        /// The index of the currently executing node
        /// </summary>
        private int _currentNodeIndex = -1;

        /// <summary>
        /// Constructor that sets the node's name
        /// </summary>
        /// <param name="nodeName">name of the node</param>
        public BTSelectorNode(string nodeName) : base(nodeName)
        {
        }

        /// <summary>
        /// Start override, starts the selector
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
        /// Execute override, executes all the child nodes until
        /// one succeeds.
        /// </summary>
        /// <param name="agent">the agent executing this node</param>
        /// <returns>an ActionResult</returns>
        public override ActionResult Execute(Agent agent, float deltaTime)
        {
            if (precondition != null && !precondition.Evaluate(deltaTime, actionContext))
            {
                return ActionResult.FAILURE;
            }

            // early out if no nodes
            if (_children.Count == 0)
            {
                return ActionResult.SUCCESS;
            }

            // otherwise, execute until one succeeds
            ActionResult result = ActionResult.FAILURE;
            // Resumes at the child left RUNNING last tick; -1 is mapped to 0 on the first pass.
            for ( int i = _currentNodeIndex; i < _children.Count; ++i )
            {
                if ( _currentNodeIndex < 0 )
                {
                    i = 0;
                }

                // Only children not yet started this round get Start(); a resumed RUNNING child is
                // not restarted.
                if ( i > _currentNodeIndex )
                {
                    _children[i].Start( agent, deltaTime );
                }
                _currentNodeIndex = i;

                result = _children[i].Execute( agent, deltaTime );

                // Finished children are stopped at once; a RUNNING child stays active until Stop()
                // or the next tick.
                if ( result != ActionResult.RUNNING )
                {
                    _children[i].Stop( agent, deltaTime );
                }

                // SUCCESS or RUNNING ends the scan and FAILURE moves on; if every child fails, the
                // result is FAILURE.
                if ( result != ActionResult.FAILURE )
                {
                    break;
                }
            }

            // A finished result resets the index so the next Execute() starts over; RUNNING keeps
            // it. If A fails and B runs, the index is 1; next tick B resumes without Start(), and
            // if B succeeds the node returns SUCCESS with the index back at -1.
            if ( result != ActionResult.RUNNING )
            {
                _currentNodeIndex = -1;
            }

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
