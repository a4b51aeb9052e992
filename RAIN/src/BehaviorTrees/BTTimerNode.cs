using UnityEngine;

using RAIN.Core;

namespace RAIN.BehaviorTrees
{
    /// <summary>
    /// A node that keeps running until its wait time has passed, then succeeds.
    /// Node Xml Schema:
    /// <node type="timer" [name=""] ([waitFor|waitTime]="#.#") >
    /// </node>
    /// </summary>
    public class BTTimerNode : BTNode
    {
        /// <summary>
        /// The node type
        /// </summary>
        public const string NODETYPE = "timer";

        /// <summary>
        /// How long to yield
        /// </summary>
        public float waitTime = 0;

        /// <summary>
        /// The timer
        /// </summary>
        private float _delay = 0;

        /// <summary>
        /// Set after the first execution to count down the timer.
        /// </summary>
        private bool _started = false;

        /// <summary>
        /// Constructor - takes the node's name to pass to the parent type
        /// </summary>
        /// <param name="nodeName">name of the node</param>
        public BTTimerNode(string nodeName) : base(nodeName)
        {
        }

        /// <summary>
        /// Override of Start(), resets the timer
        /// </summary>
        /// <param name="agent">the agent executing this node</param>
        /// <returns>an ActionResult</returns>
        public override ActionResult Start(Agent agent, float deltaTime)
        {
            // The timer is reset before the precondition check, so even a failed start leaves a
            // full timer.
            _delay = waitTime;
            _started = false;

            if (precondition != null && !precondition.Evaluate(deltaTime, actionContext))
            {
                return ActionResult.FAILURE;
            }

            return ActionResult.SUCCESS;
        }

        /// <summary>
        /// Override of Execute(), counts down until waiting period is over.
        /// </summary>
        /// <param name="agent">the agent executing this node</param>
        /// <returns>an ActionResult</returns>
        public override ActionResult Execute(Agent agent, float deltaTime)
        {
            if (precondition != null && !precondition.Evaluate(deltaTime, actionContext))
            {
                return ActionResult.FAILURE;
            }

            // The first Execute() only marks the start, and time counts from the second call. With
            // waitTime 1.0 and deltaTime 0.5, the calls return RUNNING, RUNNING, SUCCESS.
            if ( !_started )
            {
                _started = true;
            }
            else
            {
                _delay -= deltaTime;
            }
            
            // A waitTime of zero or less succeeds on the first Execute(). Once done, later calls
            // keep succeeding until Start() or Stop() resets the timer.
            if (_delay <= 0)
            {
                return ActionResult.SUCCESS;
            }
            return ActionResult.RUNNING;
        }

        /// <summary>
        /// Override of Stop(), resets the timer.
        /// </summary>
        /// <param name="agent">the agent executing this node</param>
        /// <returns>ActionResult.SUCCESS</returns>
        public override ActionResult Stop(Agent agent, float deltaTime)
        {
            // Same reset as Start(), so a stopped timer waits the full time again.
            _started = false;
            _delay = waitTime;

            return ActionResult.SUCCESS;
        }
    }
}
