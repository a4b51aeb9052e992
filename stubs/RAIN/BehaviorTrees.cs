// Stand-in for RAIN's behaviour-tree pieces that part 012 uses and does not hold: the node that runs a plain Action, a concrete activation manager and BTLoader (reads the "Node Xml Schema" of the node classes).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using UnityEngine;
using RAIN.Action;
using RAIN.Belief;
using RAIN.Core;
using RAIN.GOB.GOBTree;

namespace RAIN.BehaviorTrees
{
    /// <summary>
    /// A leaf that runs a plain Action (DetectAction, MoveAction, ...) inside a tree.
    /// Node Xml Schema:
    /// <node type="action" class="MoveAction" [name=""] [field="value" ...] />
    /// </summary>
    public class BTActionNode : BTNode
    {
        public const string NODETYPE = "action";

        public RAIN.Action.Action action;

        public BTActionNode(string nodeName, RAIN.Action.Action action) : base(nodeName)
        {
            this.action = action;
        }

        public override void SetActionContext(ActionContext context)
        {
            base.SetActionContext(context);
            action.SetActionContext(actionContext);
        }

        public override ActionResult Start(Agent agent, float deltaTime)
        {
            if (precondition != null && !precondition.Evaluate(deltaTime, actionContext)) return ActionResult.FAILURE;
            if (debug) Debug.Log("bt start: " + actionName);
            return action.Start(agent, deltaTime);
        }

        public override ActionResult Execute(Agent agent, float deltaTime)
        {
            if (precondition != null && !precondition.Evaluate(deltaTime, actionContext)) return ActionResult.FAILURE;
            return action.Execute(agent, deltaTime);
        }

        public override ActionResult Stop(Agent agent, float deltaTime)
        {
            return action.Stop(agent, deltaTime);
        }
    }

    /// <summary>
    /// Runs the tree as it stands: nothing to prepare before each tick.
    /// </summary>
    public class BTDefaultActivationManager : BTActivationManager
    {
        protected override void PreAction(Agent agent, float deltaTime)
        {
        }
    }

    /// <summary>
    /// Reads a tree from XML: nested &lt;node type="..." name="..."&gt; elements as the node classes
    /// describe; other attributes set the node's (or its action's) public fields, "expression"
    /// calls SetExpression, "precondition" parses a condition.
    /// </summary>
    public static class BTLoader
    {
        // The node named rootName (the first top-level node when rootName is empty), or null when
        // the file is missing or holds an unknown node type or action class.
        public static BTNode Load(string filename, string rootName, ActionContext context)
        {
            try
            {
                Stream stream = FileManager.OpenFileOrResource(filename);
                if (stream == null) throw new FileNotFoundException(filename);
                XmlDocument document = new XmlDocument();
                using (stream) document.Load(stream);
                XmlElement rootElement = null;
                foreach (XmlElement element in document.GetElementsByTagName("node"))
                {
                    if (string.IsNullOrEmpty(rootName) || element.GetAttribute("name") == rootName) { rootElement = element; break; }
                }
                if (rootElement == null) throw new FormatException("no node named " + rootName);
                BTNode root = ReadNode(rootElement);
                root.SetActionContext(context);
                return root;
            }
            catch (Exception e)
            {
                Debug.Log("BTLoader: " + filename + ": " + e.Message);
                return null;
            }
        }

        static BTNode ReadNode(XmlElement element)
        {
            string type = element.GetAttribute("type");
            string name = element.HasAttribute("name") ? element.GetAttribute("name") : null;
            List<BTNode> children = new List<BTNode>();
            foreach (XmlNode child in element.ChildNodes)
            {
                if (child is XmlElement && child.Name == "node") children.Add(ReadNode((XmlElement)child));
            }
            BTNode node;
            RAIN.Action.Action action = null;
            switch (type)
            {
                case BTSelectorNode.NODETYPE: node = new BTSelectorNode(name); break;
                case BTSequencerNode.NODETYPE: node = new BTSequencerNode(name); break;
                case BTRandomNode.NODETYPE: node = new BTRandomNode(name); break;
                case BTTimerNode.NODETYPE: node = new BTTimerNode(name); break;
                case BTYieldNode.NODETYPE: node = new BTYieldNode(name); break;
                case BTConditionNode.NODETYPE: node = new BTConditionNode(name); break;
                case BTIteratorNode.NODETYPE: node = new BTIteratorNode(name); break;
                case GOBTreeNode.NODETYPE: node = new GOBTreeNode(name); break;
                case GOBActionNode.NODETYPE: node = new GOBActionNode(name); break;
                case GOBGoalNode.NODETYPE: node = new GOBGoalNode(name); break;
                case GOBInsistenceNode.NODETYPE: node = new GOBInsistenceNode(name); break;
                case GOBPersonalityInfluenceNode.NODETYPE: node = new GOBPersonalityInfluenceNode(name); break;
                case GOBUtilityNode.NODETYPE: node = new GOBUtilityNode(name); break;
                case BTRepeater.NODETYPE: node = new BTRepeater(TakeFirst(children, type)); break;
                case BTLastStateNode.NODETYPE: node = new BTLastStateNode(TakeFirst(children, type)); break;
                case BTActionNode.NODETYPE:
                    action = CreateAction(element.GetAttribute("class"));
                    node = new BTActionNode(name, action);
                    break;
                default: throw new FormatException("unknown node type \"" + type + "\"");
            }
            if (name != null) node.actionName = name;
            foreach (XmlAttribute attribute in element.Attributes)
            {
                if (attribute.Name == "type" || attribute.Name == "class" || attribute.Name == "name") continue;
                if (!SetMember(node, attribute.Name, attribute.Value) && action != null) SetMember(action, attribute.Name, attribute.Value);
            }
            foreach (BTNode child in children) node.AddChild(child);
            return node;
        }

        static BTNode TakeFirst(List<BTNode> children, string type)
        {
            if (children.Count == 0) throw new FormatException(type + " node without a child");
            BTNode first = children[0];
            children.RemoveAt(0);
            return first;
        }

        static RAIN.Action.Action CreateAction(string className)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = assembly.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                {
                    if (t != null && (t.Name == className || t.FullName == className) && typeof(RAIN.Action.Action).IsAssignableFrom(t) && !t.IsAbstract)
                    {
                        return (RAIN.Action.Action)Activator.CreateInstance(t);
                    }
                }
            }
            throw new FormatException("unknown action class \"" + className + "\"");
        }

        // Sets a public field from the attribute text; false when the target has no such member.
        static bool SetMember(object target, string name, string value)
        {
            Type type = target.GetType();
            if (name == "precondition" && target is BTNode)
            {
                ((BTNode)target).precondition = ConditionalExpressionParser.Parse(value);
                return true;
            }
            if (name == "expression")
            {
                MethodInfo setExpression = type.GetMethod("SetExpression", new Type[] { typeof(string) });
                if (setExpression == null) return false;
                setExpression.Invoke(target, new object[] { value });
                return true;
            }
            if (name == "waitFor") name = "waitTime";
            FieldInfo field = type.GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (field == null) return false;
            Type fieldType = field.FieldType;
            object converted;
            if (fieldType.IsEnum) converted = Enum.Parse(fieldType, value, true);
            else if (fieldType == typeof(bool)) converted = value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase);
            else converted = Convert.ChangeType(value, fieldType, System.Globalization.CultureInfo.InvariantCulture);
            field.SetValue(target, converted);
            return true;
        }
    }
}
