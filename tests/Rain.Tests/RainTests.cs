/*
 * Exercises the RAIN pieces one at a time. The expression parsers and behaviour-tree nodes run
 * against the ActionContext that Context builds, BTLoader reads XML trees, and FindPathToTarget
 * searches a waypoint graph read from a binary file. RainAgentTests drives agent components
 * through EngineLoop frames. Context fixes health at 50, x at 3 and speed at 2, and every expected
 * number below is traced from those values. Each RainAgentTests test resets EngineLoop first, so
 * objects left from an earlier test do not run in its frames.
 */
using System.Linq;
using System.IO;
using UnityEngine;
using Xunit;
using RAIN.Action;
using RAIN.Belief;
using RAIN.BehaviorTrees;
using RAIN.Core;
using RAIN.Path;
using RAIN.Primitives;
using Result = RAIN.Action.Action.ActionResult;

public class RainTests
{
    static ActionContext Context()
    {
        ActionContext context = new ActionContext();
        context.AddContextItem<float>("health", 50f);
        context.AddContextItem<float>("x", 3f);
        context.AddContextItem<float>("speed", 2f);
        return context;
    }

    [Fact]
    public void AssignmentsUpdateTheContext()
    {
        ActionContext context = Context();
        // health -= x * 2 gives 50 - 3 * 2 = 44. An unknown name on the left, hp, is expected to
        // be created from t, which reads the first Evaluate argument, 0.5. A literal on the left
        // is expected to assign nothing, so x stays at 3.
        AssignmentExpressionParser.Parse("health -= x * 2").Evaluate(0.5f, 0f, 100f, context, context);
        AssignmentExpressionParser.Parse("hp = t").Evaluate(0.5f, 0f, 100f, context, context);
        AssignmentExpressionParser.Parse("5 = x").Evaluate(0.5f, 0f, 100f, context, context);
        Assert.Equal(44f, context.GetContextItem<float>("health"));
        Assert.Equal(0.5f, context.GetContextItem<float>("hp"));
        Assert.Equal(3f, context.GetContextItem<float>("x"));
    }

    [Fact]
    public void ConditionsCompareBothSides()
    {
        ActionContext context = Context();
        // Both sides are evaluated before they are compared: x + 1 = 4 and speed * 2 = 4, so >=
        // holds. x < 3 fails with x at 3, and a single = is expected to give false even though x
        // is 3.
        Assert.True(ConditionalExpressionParser.Parse("x + 1 >= speed * 2").Evaluate(0.5f, context));
        Assert.False(ConditionalExpressionParser.Parse("x < 3").Evaluate(0.5f, context));
        Assert.False(ConditionalExpressionParser.Parse("x = 3").Evaluate(0.5f, context));
    }

    /// <summary>
    /// The cases pin the rank of * and / over + and -, and left-to-right order among equal ranks:
    /// 10 - 6 - 1 = 3, 8 / 4 / 2 = 1 rather than 4, 6 / 2 * 3 = 9 rather than 1, and (1 + 2) * x =
    /// 3 * 3 = 9.
    /// </summary>
    [Theory]
    [InlineData("2 + 3 * 4", 14f)]
    [InlineData("10 - 2 * 3 - 1", 3f)]
    [InlineData("8 / 4 / 2", 1f)]
    [InlineData("6 / 2 * 3", 9f)]
    [InlineData("(1 + 2) * x", 9f)]
    public void ArithmeticKeepsPrecedenceAndOrder(string text, float expected)
    {
        Assert.Equal(expected, ExpressionParser.Parse(text).Evaluate(0.5f, Context()));
    }

    /// <summary>
    /// A stray closing bracket, two operands with no operator and a leading minus are each expected
    /// to make Evaluate return NaN rather than Parse throwing.
    /// </summary>
    [Theory]
    [InlineData("1 + 2)")]
    [InlineData("x y")]
    [InlineData("-x")]
    public void InvalidExpressionsEvaluateToNaN(string text)
    {
        Assert.True(float.IsNaN(ExpressionParser.Parse(text).Evaluate(0.5f, Context())));
    }

    static BTNode Say(string name, Result result)
    {
        // DebugAction answers with returnValue, so the test fixes the result of this node.
        return new BTActionNode(name, new DebugAction { returnValue = result });
    }

    static Result Tick(BTNode node, float deltaTime)
    {
        // Ticks with a null agent; the tests that use this helper expect these nodes to need no
        // agent.
        return node.Execute(null, deltaTime);
    }

    static Result Composite(BTNode node, Result first, Result second)
    {
        node.AddChild(Say("first", first));
        node.AddChild(Say("second", second));
        node.SetActionContext(Context());
        node.Start(null, 0);
        // A single tick is expected to settle the node, since neither child is set to return
        // RUNNING.
        return Tick(node, 0);
    }

    [Fact]
    public void NodeKindsAnswerAsTheirRulesSay()
    {
        // The selector passes over its failing first child to the succeeding second. The sequencer
        // ends in FAILURE when its second child fails after the first succeeds.
        Assert.Equal(Result.SUCCESS, Composite(new BTSelectorNode("selector"), Result.FAILURE, Result.SUCCESS));
        Assert.Equal(Result.FAILURE, Composite(new BTSequencerNode("sequencer"), Result.SUCCESS, Result.FAILURE));

        BTTimerNode timer = new BTTimerNode("timer") { waitTime = 1f };
        timer.SetActionContext(Context());
        timer.Start(null, 0.5f);
        // With waitTime 1 and ticks of 0.5 s, the timer is expected to answer RUNNING twice and to
        // finish with SUCCESS on the third tick.
        Assert.Equal(new[] { Result.RUNNING, Result.RUNNING, Result.SUCCESS }, new[] { Tick(timer, 0.5f), Tick(timer, 0.5f), Tick(timer, 0.5f) });

        BTConditionNode condition = new BTConditionNode("condition");
        condition.SetExpression("health > 60");
        condition.SetActionContext(Context());
        // health 50 is not above 60, so the condition node fails.
        Assert.Equal(Result.FAILURE, Tick(condition, 0));
    }

    [Fact]
    public void LoaderReadsTheGuardTree()
    {
        // The tree file is read from the test output folder. The name passed in is expected back
        // as the root's actionName, on a selector.
        BTNode root = BTLoader.Load(Path.Combine(System.AppContext.BaseDirectory, "Resources/BehaviorTrees/guard.xml"), "root", new ActionContext());
        Assert.IsType<BTSelectorNode>(root);
        Assert.Equal("root", root.actionName);
    }

    [Fact]
    public void LoaderRefusesAnUnknownNodeType()
    {
        string file = Path.GetTempFileName();
        // An unknown node type nested under a valid root makes Load return null for the whole
        // file, not a tree that skips that node.
        File.WriteAllText(file, "<behaviortree><node type=\"selector\" name=\"root\"><node type=\"dance\" /></node></behaviortree>");
        Assert.Null(BTLoader.Load(file, "root", new ActionContext()));
        File.Delete(file);
    }

    [Fact]
    public void PathSearchFollowsTheGraphEdges()
    {
        WaypointPathGraph graph;
        using (Stream stream = File.OpenRead(Path.Combine(System.AppContext.BaseDirectory, "Resources/Navigation/guard.bytes")))
            graph = new WaypointPathGraph(new BinaryReader(stream));
        Agent agent = new Agent(null, null, null);
        Kinematic target = new Kinematic();
        target.Position = new Vector3(4, 0, 5);
        // maxIterationsPerFrame 1 spreads the search over several Execute calls. The first call is
        // therefore expected to still be RUNNING, and the loop then runs the search to its end.
        FindPathToTarget search = new FindPathToTarget { pathGraph = graph, pathTarget = target, maxIterationsPerFrame = 1 };
        search.Start(agent, 0);
        Assert.Equal(Result.RUNNING, search.Execute(agent, 0));
        while (search.Execute(agent, 0) == Result.RUNNING) { }
        // Waypoints 0 to 2 of the found path map to graph nodes 0, 1 and 2, and index 3 maps to
        // -1. So the path is expected to hold exactly three waypoints, with a length of 9 to three
        // decimals.
        Assert.Equal(new[] { 0, 1, 2, -1 }, new[] { 0, 1, 2, 3 }.Select(search.foundPath.GetGraphNodeIndexOfWaypoint));
        Assert.Equal(9f, search.foundPath.GetLength(), 3);
    }
}

public class RainAgentTests
{
    [Fact]
    public void AgentFromTheRAINAgentLifecycleReachesItsTarget()
    {
        EngineLoop.Reset();
        GameObject avatar = new GameObject("Walker");
        // The avatar stays inactive until its mind and path manager hang under it, so both are in
        // place when activation starts the agent.
        avatar.SetActive(false);
        avatar.AddComponent<RAIN.Motion.AIKinematicController>();
        RAINAgent agent = avatar.AddComponent<RAINAgent>();
        agent.avatar = avatar;
        agent.maxSpeed = 2;
        GameObject mind = new GameObject("Mind");
        mind.transform.parent = avatar.transform;
        agent.mind = mind.AddComponent<RAIN.Minds.SimpleMind>();
        GameObject paths = new GameObject("Path Manager");
        paths.transform.parent = avatar.transform;
        paths.AddComponent<RAINPathManager>().moveTarget.VectorTarget = new Vector3(3, 0, 4);
        avatar.SetActive(true);
        // 90 frames of 1/30 s make 3 s. The target lies sqrt(3² + 4²) = 5 away, which takes 2.5 s
        // at maxSpeed 2, so the agent has half a second to spare within the 0.1 tolerance.
        for (int frame = 0; frame < 90; frame++) EngineLoop.RunFrame(1f / 30f);
        Assert.True((avatar.transform.position - new Vector3(3, 0, 4)).magnitude <= 0.1f);
    }

    [Fact]
    public void AgentAdaptedToItsParentRunsTheMindItAdds()
    {
        EngineLoop.Reset();
        GameObject avatar = new GameObject("Walker");
        avatar.AddComponent<RAIN.Motion.AIKinematicController>();
        RAINAgent agent = avatar.AddComponent<RAINAgent>();
        agent.avatar = avatar;
        agent.maxSpeed = 2;
        avatar.AddComponent<RAINPathManager>().moveTarget.VectorTarget = new Vector3(3, 0, 4);
        // No Mind child is made in this test. AdaptToParent with "simple" is expected to add the
        // mind, and the path manager sits on the avatar itself.
        agent.AdaptToParent("simple");
        for (int frame = 0; frame < 90; frame++) EngineLoop.RunFrame(1f / 30f);
        Assert.True((avatar.transform.position - new Vector3(3, 0, 4)).magnitude <= 0.1f);
    }

    [Fact]
    public void CustomControllerWaitsForTheAvatarBeforeTakingItsCollider()
    {
        EngineLoop.Reset();
        GameObject avatar = new GameObject("Walker");
        // The trigger box is added before the solid one, so the expected collider is the first
        // non-trigger box rather than the first box found.
        avatar.AddComponent<BoxCollider>().isTrigger = true;
        BoxCollider body = avatar.AddComponent<BoxCollider>();
        RAIN.Motion.AICustomController controller = avatar.AddComponent<RAIN.Motion.AICustomController>();
        // With an agent that has no avatar, the controller must neither fail nor settle on a
        // collider. The second call, which has the avatar, is the one expected to set
        // agent.Collider.
        controller.UpdateFromAvatar(new Agent(null, null, null), 0.1f);
        Agent agent = new Agent(avatar, null, null);
        controller.UpdateFromAvatar(agent, 0.1f);
        Assert.Same(body, agent.Collider);
    }

    [Fact]
    public void PrePathWithoutAGraphFindsNoPath()
    {
        EngineLoop.Reset();
        GameObject avatar = new GameObject("Walker");
        RAIN.Minds.SimpleMind mind = avatar.AddComponent<RAIN.Minds.SimpleMind>();
        RAINPathManager paths = avatar.AddComponent<RAINPathManager>();
        paths.moveTarget.VectorTarget = new Vector3(3, 0, 4);
        Agent agent = new Agent(avatar, mind, null);
        mind.Init(agent);
        PathBase path;
        // With no waypoint graph, PrePath still reports true but hands back no path.
        Assert.True(paths.PrePath(agent, 0, out path));
        Assert.Null(path);
    }

    [Fact]
    public void WaypointGraphLoadsFromTheFileNamed()
    {
        EngineLoop.Reset();
        RAINPathManager paths = new GameObject("Path Manager").AddComponent<RAINPathManager>();
        // The loaded graph is expected both on the manager and under its file name for
        // RetrieveGraph, as one and the same instance.
        paths.LoadWaypointGraphFromFile("guard", true);
        Assert.NotNull(paths.waypointPathGraph);
        Assert.Same(paths.waypointPathGraph, RAINPathManager.RetrieveGraph("guard"));
    }

    [Fact]
    public void WaypointGraphLinksOnlyTheWaypointsOfItsCollection()
    {
        EngineLoop.Reset();
        GameObject collection = new GameObject("Waypoints");
        RAIN.Path.Waypoints.Waypoint[] waypoints = new RAIN.Path.Waypoints.Waypoint[3];
        for (int i = 0; i < 3; i++)
        {
            waypoints[i] = new GameObject("Waypoint" + i).AddComponent<RAIN.Path.Waypoints.Waypoint>();
            // Waypoint2 stays outside the collection, so the edge from 1 to 2 must be dropped.
            // Node 0 keeps its edge to 1, and node 1 is left with none.
            if (i < 2) waypoints[i].transform.parent = collection.transform;
        }
        waypoints[0].neighbors.Add(waypoints[1].gameObject);
        waypoints[1].neighbors.Add(waypoints[2].gameObject);
        WaypointPathGraph graph = WaypointPathGraph.Create(collection);
        Assert.Equal(new[] { 1 }, graph.GetNode(0).edges);
        Assert.Empty(graph.GetNode(1).edges);
    }
}
