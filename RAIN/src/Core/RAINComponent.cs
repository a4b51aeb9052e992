using System;
using UnityEngine;

namespace RAIN.Core
{
	/// <summary>
	/// An Unity MonoBehavior to allow display of version numbers in the Unity IDE
	/// </summary>
	public abstract class RAINComponent : MonoBehaviour
	{
		/// <summary>
		/// A version string that allows us to check version numbers from the inspector
		/// while looking at components in the scene.
		/// </summary>
		[HideInInspector]
		public string rainVersionString;
		
		/// <summary>
		/// Initializes a new instance of RAINComponent and sets up it up to keep track of
		/// the RAIN version number, which can be useful for debugging.
		/// </summary>
		public RAINComponent()
		{
			// Runs in the constructor, which Unity also calls during serialization, so it uses
			// only reflection and no Unity API. The text is the concrete type name, a space, and
			// the assembly version.
			rainVersionString = this.GetType().ToString() + " " + typeof(RAINComponent).Assembly.GetName().Version.ToString();
		}
	}
}
