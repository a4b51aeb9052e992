using UnityEngine;
using System.Collections.Generic;

using RAIN.Action;
using RAIN.Belief;
using RAIN.Core;

namespace RAIN.BehaviorTrees
{
    /// <summary>
    /// Abstract class for all Behavior Tree nodes
    /// </summary>
    public abstract class BTNode : Action.Action
    {
        /// <summary>
        /// Checked by most node types here in Start() and/or Execute(); a false result makes them
        /// return FAILURE. Null means no condition.
        /// </summary>
        public ConditionalExpression precondition;

        /// <summary>
        /// Whether or not we're debugging this node
        /// </summary>
        public bool debug = false;

        /// <summary>
        /// The child nodes.
        /// </summary>
        [SerializeField]
        protected List<BTNode> _children = null;

        /// <summary>
        /// Constructor - sets the node's name, or if null, sets the node's name to "__unnamed"
        /// and ensures that this node has a list of children.
        /// </summary>
        /// <param name="nodeName">name of node</param>
        public BTNode(string nodeName)
        {
            if (nodeName == null)
            {
                nodeName = "__unnamed";
            }
            actionName = nodeName;
            _children = new List<BTNode>();
        }
        
        /// <summary>
        /// Function for the Priority of this node (lower numbers first)
        /// </summary>
        /// <returns>The priority value</returns>
        public virtual float Priority()
        {
            // Every node defaults to 0, so with no overrides Sort() keeps children in the order
            // they were added.
            return 0;
        }

        /// <summary>
        /// Sets the action context for this node.
        /// </summary>
        /// <param name="context">ActionContext</param>
        public override void SetActionContext(ActionContext context)
        {
            actionContext = context;

            // A null context is replaced for this node only; children receive the argument exactly
            // as passed.
            if (actionContext == null)
            {
                actionContext = new ActionContext();
            }

            foreach (BTNode child in _children)
            {
                child.SetActionContext(context);
            }
        }

        /// <summary>
        /// Adds a child node, sorts all nodes by their Priority().  Use only
        /// during initialization or testing - primarily used by the ai config
        /// file loading routines.
        /// </summary>
        /// <param name="child">BTNode to add as a child</param>
        public virtual void AddChild( BTNode child )
        {
            if (child == null)
            {
                return;
            }

            _children.Add( child );
            // Children share this node's context, and a later SetActionContext() call reaches them
            // too.
            child.SetActionContext( actionContext );

            // Sorting on every add costs a full pass over the list each time.
            Sort();
        }

        /// <summary>
        /// Sorts the node list by Priority().  Call after modifications to children to
        /// ensure that list is kept up to date for Priority().
        /// </summary>
        public virtual void Sort()
        {
            // Bubble sort that repeats passes until one makes no swap; the flag is true only after
            // a pass without swaps.
            bool didSwap = false;

            while ( !didSwap )
            {
                didSwap = true;
                for ( int i = 0; i < _children.Count - 1; ++i )
                {
                    // Strict less-than keeps children of equal priority in insertion order.
                    // Priorities [2,0,1] become [0,1,2] in one swapping pass plus one clean pass.
                    if ( _children[i + 1].Priority() < _children[i].Priority() )
                    {
                        BTNode temp = _children[i];
                        _children[i] = _children[i + 1];
                        _children[i + 1] = temp;
                        didSwap = false;
                    }
                }
            }
        }
    }
}
