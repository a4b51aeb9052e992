using UnityEngine;
using System;
using RAIN.Core;
using RAIN.Representation;
using RAIN.Serialization;

namespace RAIN.Core
{
	/// <summary>
	/// An object that represents the physical properties of either an agent's avator
	/// or another object in the environment.  It contains a Kinematic for describing
	/// motion and other physical properties when serialized into XML. It can represent
	/// both static and dynamic objects because it does not necessarily have a dynamic
	/// representation.
	/// </summary>
	/// <remarks>
	/// 	Use agent.Avatar.physicalDescription and
	/// 	target.physicalDescription.
	/// </remarks>
	[System.Serializable]
	public class PhysicalEntity
	{
		/// <summary>
		/// References the object's Kinematic, which stores the object's
		/// movement properties and orientation, and various constraints.
		/// </summary>
		protected Kinematic kinematic;
		/// <summary>
		/// A convenient reference handle to the object's collider, if
		/// it has one.  If either graphical or character representations
		/// are set, this would normally be whatever the collider is that
		/// matches those representations.
		/// </summary>
		protected Collider collider;
        /// <summary>
        /// The agent's avatar's minimum bounding sphere, for determining inside/outside
        /// quickly and for calculating some attraction and avoidance values quickly.
        /// Uses a box perimeter from the root transform position to calcualte.
        /// </summary>
        protected float radius;

        /// <summary>
        /// Initializes the PhysicalEntity to a no-labeled as the
        /// self entity, with a few arbitrary values that are generally
        /// updated after it is deserialized.
        /// </summary>
        public PhysicalEntity()
		{
			// Starts with an empty Kinematic so Kinematic is never null on a new instance;
			// collider stays null and radius stays 0 until set.
			kinematic = new Kinematic();
		}
		
		public Kinematic Kinematic
		{
			get { return kinematic; }
			set { kinematic = value; }
		}
		
		public Collider Collider
		{
			get { return collider; }
			set { collider = value; }
		}

		public float Radius
		{
			get { return radius; }
			set { radius = value; }
		}
	}
}
