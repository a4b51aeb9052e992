/*
 * A graph node that adds a name and a look-ahead distance to a position, with binary save and
 * load. The base class handles its own fields first. This class then appends the position as three
 * floats, the name and the look-ahead, and the reading constructor must read them back in that
 * order.
 */
using System.IO;
using UnityEngine;

namespace RAIN.Path
{
    public class WaypointPathNode : VectorPathNode
    {
        public string nodeid;
        public float lookAheadDistance;

        public WaypointPathNode(int nodeIndex, Vector3 position, float lookahead, string id) : base(nodeIndex, position)
        {
            nodeid = id;
            lookAheadDistance = lookahead;
        }

        public WaypointPathNode(BinaryReader reader) : base(reader)
        {
            position = new Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
            nodeid = reader.ReadString();
            lookAheadDistance = reader.ReadSingle();
        }

        public override void Save(BinaryWriter writer)
        {
            base.Save(writer);

            writer.Write((float)position.x);
            writer.Write((float)position.y);
            writer.Write((float)position.z);

            // nodeid must not be null here, since BinaryWriter.Write(string) throws on null; it is
            // written length-prefixed so ReadString can read it back.
            writer.Write(nodeid);
            writer.Write(lookAheadDistance);
        }
    }
}
