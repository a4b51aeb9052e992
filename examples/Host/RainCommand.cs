// The host's `rain TICKS` command: part 012's RAINAgent guarding with a behaviour tree read from Resources, then an agent with a simple mind.
extern alias rain;
using System;
using UnityEngine;
using rain::RAIN.BehaviorTrees;
using rain::RAIN.Core;
using rain::RAIN.Minds;
using rain::RAIN.Motion;
using rain::RAIN.Ontology;
using rain::RAIN.Path;
using rain::RAIN.Sensors;

static class RainCommand
{
    /// <summary>
    /// With no argument each scenario runs 60 frames. A word that is not an integer throws
    /// FormatException, which the host's command loop reports. The three scenarios run one after
    /// another, each in a freshly reset scene.
    /// </summary>
    public static void Run(string[] args)
    {
        int ticks = args.Length > 0 ? int.Parse(args[0]) : 60;
        Console.WriteLine("rain: guard (behaviour tree guard.xml, waypoint graph guard), enemy in sensor range");
        // The guard starts at the origin, and Child places its sensor there too. Against a sensor
        // box of at most 20 by 4 by 20, (4, 0, 5) lies within 10 units on x and z, and (30, 0, 30)
        // does not.
        RunGuard(ticks, new Vector3(4, 0, 5));
        Console.WriteLine("rain: guard, enemy out of sensor range");
        RunGuard(ticks, new Vector3(30, 0, 30));
        Console.WriteLine("rain: agent with a simple mind, moving to the enemy");
        RunSimple(ticks, new Vector3(3, 0, 4));
    }

    static void RunGuard(int ticks, Vector3 enemyAt)
    {
        // Resetting first keeps the previous scenario's objects out of this one. The enemy exists
        // before the guard is created.
        EngineLoop.Reset();
        CreateEnemy(enemyAt);
        GameObject guard = CreateAgent("Guard", 8f);
        GameObject mindObject = Child(guard, "Mind");
        // The mind lives on a child object, and its activation manager is a second component on
        // that same child. The tree is named by file name and root node name.
        BehaviorTreeMind mind = mindObject.AddComponent<BehaviorTreeMind>();
        mind.activationManager = mindObject.AddComponent<BTDefaultActivationManager>();
        mind.behaviorTreeFilename = "guard.xml";
        mind.rootName = "root";
        RAINPathManager paths = Child(guard, "Path Manager").AddComponent<RAINPathManager>();
        paths.useWaypointFile = true;
        paths.waypointFilename = "guard";
        Run(guard, mind, ticks);
    }

    static void RunSimple(int ticks, Vector3 enemyAt)
    {
        EngineLoop.Reset();
        GameObject enemy = CreateEnemy(enemyAt);
        GameObject walker = CreateAgent("Walker", 2f);
        SimpleMind mind = Child(walker, "Mind").AddComponent<SimpleMind>();
        // Instead of a behaviour tree, the walker's path manager gets the enemy's transform as its
        // move target.
        Child(walker, "Path Manager").AddComponent<RAINPathManager>().moveTarget.TransformTarget = enemy.transform;
        Run(walker, mind, ticks);
    }

    static GameObject CreateEnemy(Vector3 position)
    {
        GameObject enemy = new GameObject("Enemy");
        enemy.transform.position = position;
        enemy.AddComponent<BoxCollider>();
        enemy.AddComponent<Entity>();
        enemy.AddComponent<Decoration>().aspect = new Aspect("enemy");
        return enemy;
    }

    // An avatar that is its own RAINAgent, moved by the kinematic controller, with a growing box sensor.
    static GameObject CreateAgent(string name, float maxSpeed)
    {
        GameObject avatar = new GameObject(name);
        // The avatar stays inactive while its components are added and configured. Run activates
        // it only after the mind has been assigned.
        avatar.SetActive(false);
        avatar.AddComponent<AIKinematicController>();
        RAINAgent agent = avatar.AddComponent<RAINAgent>();
        agent.avatar = avatar;
        agent.maxSpeed = maxSpeed;
        agent.maxRotationRate = 360;
        GameObject sensorObject = Child(avatar, "Sensor");
        BoxCollider box = sensorObject.AddComponent<BoxCollider>();
        // A trigger box starting at 1 by 1 by 1, the same as the sensor's minSize.
        box.isTrigger = true;
        box.size = Vector3.one;
        ExpandingBoxSensor sensor = sensorObject.AddComponent<ExpandingBoxSensor>();
        sensor.minSize = Vector3.one;
        sensor.maxSize = new Vector3(20, 4, 20);
        sensor.expandRate = new Vector3(60, 10, 60);
        sensor.persistenceTime = 0.5f;
        return avatar;
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        // Setting the position after the parent puts each child exactly on its parent, so sensor,
        // mind and path manager all start where the avatar stands.
        child.transform.position = parent.transform.position;
        return child;
    }

    static void Run(GameObject avatar, Mind mind, int ticks)
    {
        RAINAgent agent = avatar.GetComponent<RAINAgent>();
        agent.mind = mind;
        avatar.SetActive(true);
        for (int frame = 1; frame <= ticks; frame++)
        {
            EngineLoop.RunFrame(Host.Commands.Frame);
            // Only every tenth frame and the last one are reported; with 25 ticks, frames 10, 20
            // and 25 print.
            if (frame % 10 != 0 && frame != ticks) continue;
            GameObject sensed;
            // The aspect lookup runs only on reported frames, and a null result prints as nothing.
            agent.Agent.GetObjectWithAspect("enemy", out sensed);
            Vector3 p = avatar.transform.position;
            Console.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "frame {0}: {1} at ({2:F2}, {3:F2}, {4:F2}), senses {5}", frame, avatar.name, p.x, p.y, p.z, sensed != null ? sensed.name : "nothing"));
        }
    }
}
