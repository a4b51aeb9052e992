/*
 * Keeps sensing records for objects that expire unless refreshed. Also holds a name/key pair that
 * matches keys by string equality, and a singleton that gives each agent a GUID-based byte id not
 * shared with any other loaded agent. It also declares the animation request kinds and handler,
 * the decoration accessor, and the path query contract.
 */
using System;
using UnityEngine;

namespace RAIN.Perception.Internal
{
    /// <summary>
    /// A record's clock starts when it is built, and each Refresh pushes its expiry a full timeout
    /// past the current time.
    /// </summary>
    internal class SensedObjectRecord
    {
        private float lastRefreshTime;

        private float timeout;

        public float Weight = 1f;

        public float Scale = 1f;

        public GameObject Target;

        /// <summary>
        /// Reset runs first so the refresh time is stamped with the current Time.time before the
        /// target and timeout are set.
        /// </summary>
        internal SensedObjectRecord(GameObject target, float timeout)
        {
            Reset();
            this.Target = target;
            this.timeout = timeout;
        }

        private void Reset()
        {
            this.Target = null;
            this.Weight = 1f;
            this.Scale = 1f;
            this.lastRefreshTime = Time.time;
            this.timeout = 0f;
        }

        internal RAIN.Ontology.Entity GetEntity()
        {
            return this.Target.GetComponent<RAIN.Ontology.Entity>();
        }

        internal void Refresh()
        {
            this.lastRefreshTime = Time.time;
        }

        internal bool IsExpired()
        {
            // A zero timeout means the record never expires, however long it goes without a
            // refresh.
            if (this.timeout == 0f)
            {
                return false;
            }
            // The comparison is strict. If the record was refreshed at 10 with a timeout of 2, it
            // is still live at exactly 12 and expired at 12.1.
            return Time.time > this.lastRefreshTime + this.timeout;
        }
    }
}

namespace RAIN.Ontology.Internal
{
    internal class NamedKey
    {
        private string name;

        private string key;

        public bool MatchesKey(string candidate)
        {
            return candidate == this.key;
        }

        public string Name
        {
            get
            {
                return this.name;
            }
        }
    }
}

namespace RAIN.Core.Internal
{
    internal class AgentIdAssigner
    {
        private static AgentIdAssigner instance = new AgentIdAssigner();

        private AgentIdAssigner()
        {
        }

        internal static AgentIdAssigner Instance
        {
            get
            {
                return AgentIdAssigner.instance;
            }
        }

        /// <summary>
        /// Returns the agent's id once it is set and not shared. An agent with a null or empty id
        /// gets a fresh one without any scan.
        /// </summary>
        internal byte[] EnsureUniqueId(RAIN.Core.RAINAgent agent)
        {
            if (agent.GetAgentId() == null || agent.GetAgentId().Length == 0)
            {
                agent.SetAgentId(NewId());
            }
            else
            {
                // Every loaded RAINAgent is checked, so the cost grows with the number of agents.
                RAIN.Core.RAINAgent[] agents = (RAIN.Core.RAINAgent[])UnityEngine.Object.FindObjectsOfType(typeof(RAIN.Core.RAINAgent));
                for (int i = 0; i < agents.Length; i++)
                {
                    // On a clash, this agent gets the new id and the other keeps its own. The loop
                    // then compares that new id against the remaining agents.
                    if (agents[i] != agent && IdsEqual(agents[i].GetAgentId(), agent.GetAgentId()))
                    {
                        agent.SetAgentId(NewId());
                    }
                }
            }
            return agent.GetAgentId();
        }

        private static bool IdsEqual(byte[] first, byte[] second)
        {
            // The same reference counts as equal, and that includes both arrays being null.
            if (first == second)
            {
                return true;
            }
            if (first == null || second == null || first.Length != second.Length)
            {
                return false;
            }
            for (int i = 0; i < first.Length; i++)
            {
                if (first[i] != second[i])
                {
                    return false;
                }
            }
            return true;
        }

        private byte[] NewId()
        {
            // A GUID gives a 16-byte id.
            return Guid.NewGuid().ToByteArray();
        }
    }
}

namespace RAIN.Animation
{
    public enum AnimationPlayRequest : int
    {
        START,
        STOP,
        FADEIN,
        FADEOUT,
        CROSSFADE
    }
    
    public interface IAnimationRequestHandler
    {
        void HandleAIAnimationStateTransition(AnimationParams animparams);
        void HandleAIAnimationStateMovementOverride(AnimationParams animparams);
        void AIRequest_StopAnimation();
    }
}

namespace RAIN.Ontology
{
    public interface Decorated
    {
        Decoration[] GetDecorations();

        Decoration[] GetAllDecorations();
    }
}

namespace RAIN.Path
{
    public interface PathBase
    {
        float GetLength();
        float GetDistanceFromStart(Vector3 position);
        float GetDistanceFromStart(Vector3 position, float startDistance);
        bool IsValid();
        Vector3 GetPositionOnPath(float distance);
        int GetWaypointCount();
        int GetGraphNodeIndexOfWaypoint(int waypointIndex);
    }
}
