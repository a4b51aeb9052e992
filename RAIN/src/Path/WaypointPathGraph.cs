/*
 * Builds a navigation graph from Waypoint components in a scene, and saves it to or loads it from
 * a binary stream. InitGraph makes one node per array slot and stamps each waypoint with its slot
 * index. It then walks every waypoint's neighbor objects and adds an edge wherever the neighbor is
 * a Waypoint sitting at that same index. Create gathers the waypoints under a parent object and
 * runs InitGraph. Save writes the node count, each node and the minimum edge cost; the reading
 * constructor consumes the same fields in the same order, so the two must change together.
 */
using System;
using System.IO;
using UnityEngine;
using RAIN.Core;
using RAIN.Path.Waypoints;

namespace RAIN.Path
{
    public class WaypointPathGraph : VectorPathGraph
    {
        public WaypointPathGraph() { }

        /// <summary>
        /// Reads the layout Save(BinaryWriter) writes: an int count, then that many nodes, then
        /// MinEdgeCost as a float.
        /// </summary>
        public WaypointPathGraph(BinaryReader reader)
        {
            _nodeCount = reader.ReadInt32();

            _pathNodes = new WaypointPathNode[_nodeCount];
            for (int i = 0; i < _nodeCount; i++)
            {
                _pathNodes[i] = new WaypointPathNode(reader);
            }

            MinEdgeCost = reader.ReadSingle();
        }

        public void InitGraph(Waypoint[] waypoints, bool setYZero = false)
        {
            // A null or empty array defers to the parameterless InitGraph and builds no waypoint
            // nodes here.
            if (waypoints == null || waypoints.Length == 0) 
            {
                InitGraph();
                return;
            }

            _nodeCount = waypoints.Length;
            _pathNodes = new WaypointPathNode[_nodeCount];
            // A null entry leaves its node slot null, yet it is still counted in _nodeCount.
            for (int i = 0; i < waypoints.Length; i++)
            {
                Waypoint waypoint = waypoints[i];
                if (waypoint != null)
                {
                    Vector3 position = waypoints[i].gameObject.transform.position;
                    // Flattens the node onto the y = 0 plane, e.g. (3, 2, 5) becomes (3, 0, 5).
                    if (setYZero) position.y = 0;
                    // The stored index lets the edge pass below map a neighbor object straight to
                    // its node.
                    waypoint.GraphIndex = i;
                    _pathNodes[i] = new WaypointPathNode(i, position, waypoint.lookAheadDistance, waypoint.gameObject.name);
                }
            }

            // Edges are added in a second pass so every waypoint, including ones later in the
            // array, already carries its index.
            for (int waypointIndex = 0; waypointIndex < waypoints.Length; waypointIndex++)
            {
                Waypoint waypoint = waypoints[waypointIndex];
                if (waypoint != null)
                {
                    foreach (GameObject gameObject in waypoint.neighbors)
                    {
                        Waypoint waypointNeighbor = gameObject.GetComponent<Waypoint>();
                        // Rejects neighbors whose GraphIndex is stale. For example, one stamped 7
                        // by an earlier graph fails the bound test against a 5-element array, and
                        // one within range but pointing at another slot fails the identity test.
                        if (waypointNeighbor != null && waypointNeighbor.GraphIndex >= 0 && waypointNeighbor.GraphIndex < waypoints.Length && waypoints[waypointNeighbor.GraphIndex] == waypointNeighbor)
                        {
                            AddEdge(waypoint.GraphIndex, waypointNeighbor.GraphIndex);
                        }
                    }
                }
            }
        }

        public static WaypointPathGraph Create(GameObject waypointsCollection, bool setYZero = false)
        {
            // Searches the collection object itself as well as its children.
            Waypoint[] waypoints = waypointsCollection.GetComponentsInChildren<Waypoint>();
            if (waypoints == null) return null;

            WaypointPathGraph graph = new WaypointPathGraph();
            graph.InitGraph(waypoints, setYZero);
            return graph;
        }

        public void Save(BinaryWriter writer)
        {
            writer.Write(_nodeCount);

            for (int nodeIndex = 0; nodeIndex < _nodeCount; nodeIndex++)
            {
                _pathNodes[nodeIndex].Save(writer);
            }

            // Cast to float to match the ReadSingle in the reading constructor.
            writer.Write((float)MinEdgeCost);
        }

        /// <summary>
        /// Creates or overwrites the file. Errors while writing are logged with their message and
        /// the stream is still closed; errors opening the file are logged with a fixed message.
        /// </summary>
        public void Save(string filename)
        {
            try
            {
                Stream stream = File.Open(filename, FileMode.Create);
                BinaryWriter writer = new BinaryWriter(stream);
                try
                {
                    Save(writer);
                }
                catch(Exception e)
                {
                    Logger.Instance.Log(e.Message);
                }
                finally
                {
                    stream.Close();
                }
            }
            catch
            {
                Logger.Instance.Log("Error saving WaypointPathGraph");
            }
        }

        /// <summary>
        /// Returns null if the file cannot be opened or read, after logging the error.
        /// </summary>
        public static WaypointPathGraph Load(string filename)
        {
            WaypointPathGraph pathGraph = null;

            try
            {
                Stream stream = FileManager.OpenFileOrResource(filename);
                BinaryReader reader = new BinaryReader(stream);

                try
                {
                    pathGraph = new WaypointPathGraph(reader);
                }
                catch(Exception e)
                {
                    Logger.Instance.Log(e.Message);
                }
                finally
                {
                    stream.Close();
                }
            }
            catch
            {
                Logger.Instance.Log("Error loading WaypointPathGraph");
            }

            return pathGraph;
        }
    }
}
