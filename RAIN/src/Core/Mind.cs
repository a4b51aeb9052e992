using UnityEngine;
using RAIN.Core;
using RAIN.Action;
using RAIN.Path;
using RAIN.Sensors;
using RAIN.Representation;
using RAIN.Navigation;
using RAIN.Ontology;

namespace RAIN.Core
{
	/// <summary>
	/// The part of a RAIN AI that decides what it should do and when to do it.  As such,
	/// every C# Mind implementation must implement an Think() and an Act() method.
	/// </summary>
	[System.Serializable]
	public abstract class Mind : RAINComponent
	{
        // The sensors attached to the avatar or an child sensor manager
        protected Sensor[] sensors = null;

        // Initialize the mind
        public abstract void Init(Agent agent);
        // Called at the beginning of the AI process, cannot affect actions.
        public abstract void StartAI(Agent agent);
        // Called to update action state and decision making.
        public abstract void Think(Agent agent, float deltaTime);
        // Called to react to the current action state.
        public abstract void Act(Agent agent, float deltaTime);
		
		/// <summary>
		/// Shared context handed to the mind's actions; created once per mind and never replaced
		/// here.
		/// </summary>
		public ActionContext actionContext = new ActionContext();
		
        // Load the sensors attached to the avatar or in the sensor manager.
        protected void LoadSensors(Agent agent)
        {
            if (agent == null || agent.Avatar == null) return;

            // Passing true includes inactive children, so disabled sensor objects are collected
            // too and can be enabled later without reloading.
            sensors = agent.Avatar.GetComponentsInChildren<Sensor>(true);
        }

        /// <summary>
        /// Matches on the sensor's GameObject name and returns the first match, so duplicate names
        /// shadow later sensors. Unlike the other helpers this one has no guard for sensors being
        /// unloaded.
        /// </summary>
        internal Sensor GetSensor(string name)
        {
            foreach (Sensor sensor in sensors)
            {
                if (sensor.gameObject.name == name) return sensor;
            }
            return null;
        }

        // Gain interest in a particular aspect.
        public virtual void GainInterestIn(string symbol)
        {
            // Sensors are only loaded by LoadSensors; until then every sensor helper silently does
            // nothing.
            if (sensors == null) return;

            for (int i = 0; i < sensors.Length; ++i)
            {
                Sensor sensor = sensors[i];
                if (sensor != null) sensor.AddFocus(symbol);
            }
        }

        // Lose interest in a particular aspect
        public virtual void LoseInterestIn(string symbol)
        {
            if (sensors == null) return;

            for (int i = 0; i < sensors.Length; ++i)
            {
                Sensor sensor = sensors[i];
                if (sensor != null) sensor.LoseFocus(symbol);
            }
        }

        // Focus on a particular aspect, and nothing else if already focused.
        public virtual void ConcentrateOn(string symbol)
        {
            if (sensors == null) return;

            for (int i = 0; i < sensors.Length; ++i)
            {
                Sensor sensor = sensors[i];
                if (sensor != null) sensor.FocusOn(symbol);
            }
        }

        // Run one sense cycle
        public virtual void Sense()
        {
            if (sensors == null) return;

            for (int i = 0; i < sensors.Length; ++i)
            {
                Sensor sensor = sensors[i];
                if (sensor != null) sensor.Sense();
            }
        }

        // Reset sensors before gathering new sense data
        public virtual void BeginSense()
        {
            // Public virtual entry point over the internal reset, so subclasses can override
            // BeginSense while internal callers still reach the base reset.
            this.PBeginSense();
        }

        // Reset sensors before gathering new sense data
        internal void PBeginSense()
        {
            if (sensors == null) return;

            for (int i = 0; i < sensors.Length; ++i)
            {
                Sensor sensor = sensors[i];
                if (sensor != null) sensor.Reset();
            }
        }

        // Find all align objects that are reporting a particular aspect in the current sensor data
        public virtual void GetAllObjectsWithAspect(string symbol, out GameObject[] aspects)
        {
            // The list is built before the null check, but aspects stays null, not empty, when no
            // sensors are loaded; callers must handle both null and a zero-length array.
            System.Collections.Generic.List<GameObject> objects = new System.Collections.Generic.List<GameObject>();

            aspects = null;

            if (sensors == null) return;

            for (int i = 0; i < sensors.Length; ++i)
            {
                Sensor sensor = sensors[i];
                // Disabled sensors are skipped here, although the interest and sense helpers above
                // still reach them.
                if (sensor == null || !sensor.enabled) continue;

                System.Collections.Generic.List<AlignBinding> bindings = sensor.GetData(symbol);
                if (bindings == null) continue;

                for (int j = 0; j < bindings.Count; ++j)
                {
                    AlignBinding binding = bindings[j];
                    if (binding == null) continue;

                    Entity entity = binding.GetBindingEntity();
                    if (entity == null) continue;

                    Decoration[] decorations = entity.GetAllDecorations();
                    if (decorations == null) continue;

                    for (int k = 0; k < decorations.Length; ++k)
                    {
                        Decoration decoration = decorations[k];
                        if (decoration == null) continue;

                        // Contains keeps each GameObject once even when several sensors or
                        // decorations report it; the check is linear, so the cost grows with the
                        // square of the result count.
                        if (decoration.aspect != null &&
                            decoration.aspect.aspectName == symbol &&
                            !objects.Contains(decoration.gameObject)) objects.Add(decoration.gameObject);
                    }
                }
            }

            aspects = objects.ToArray();
        }

        // Find the most recent align object that is reporting a particular aspect in the current sensor data
        public virtual void GetObjectWithAspect(string symbol, out GameObject aspectObject)
        {
            aspectObject = null;

            if (sensors == null) return;

            for (int i = 0; i < sensors.Length; ++i)
            {
                Sensor sensor = sensors[i];
                if (sensor == null || !sensor.enabled) continue;

                // Only the first binding from each sensor is examined, and the first matching
                // decoration in sensor order wins.
                System.Collections.Generic.List<AlignBinding> bindings = sensor.GetFirstData(symbol);
                if (bindings == null || bindings.Count == 0) continue;

                AlignBinding binding = bindings[0];
                if (binding == null) continue;

                Entity entity = binding.GetBindingEntity();
                if (entity == null) continue;

                Decoration[] decorations = entity.GetAllDecorations();
                if (decorations == null) continue;

                for (int j = 0; j < decorations.Length; ++j)
                {
                    Decoration decoration = decorations[j];
                    if (decoration == null) continue;

                    if (decoration.aspect != null && decoration.aspect.aspectName == symbol)
                    {
                        aspectObject = decoration.gameObject;
                        return;
                    }
                }
            }
        }
    }
}
