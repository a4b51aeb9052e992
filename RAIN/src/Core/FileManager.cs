using System;
using System.IO;
using UnityEngine;

namespace RAIN.Core
{
	// This is a convenience class to load a RAIN file from Resources rather than working with bytes directly
	public static class FileManager
	{
		#region Resource Folders

		public const string ACTIONS = "Assets/AI/Actions/";
		public const string MISCSCRIPTS = "Assets/AI/Scripts/";
		public const string RAINCACHE = "Assets/AI/Cache/";

		public const string NAVFILES = "Assets/AI/Resources/Navigation/";
		public const string BEHAVIORFILES = "Assets/AI/Resources/BehaviorTrees/";

		public const string GUITEXTURES = "";
		public const string BEHAVIORTREEGUITEXTURES = "behaviortree_";

		#endregion
		#region Public Interface

		// Open a RAIN file from either the path in the filesystem or if unsuccessful, in resources
		// It is the responsibility of the caller to close the stream
		public static Stream OpenFileOrResource(string aFilePath)
		{
			// Method #1 - open file from File system
			try
			{
				// File.OpenRead throws rather than returning null for a missing file, so the catch
				// is what falls through to Resources.
				Stream s = File.OpenRead(aFilePath);
				if(s != null)
				{
					return s;
				}
			}
			catch
			{}

			// Method #2 - search for bytes in Resources
			try
			{
				// see if this is a full path, e.g. in editor where we don't want the physical path for Resources
				int resoucesIndex = aFilePath.IndexOf("resources", StringComparison.OrdinalIgnoreCase);
				// Keeps what follows the first "resources" plus one separator, then drops the
				// extension: "Assets/AI/Resources/BehaviorTrees/x.xml" becomes "BehaviorTrees/x".
				if(resoucesIndex >= 0)
				{
					aFilePath = aFilePath.Substring(resoucesIndex + "resources/".Length);
				}

				// strip of any file extension
				string extension = System.IO.Path.GetExtension(aFilePath);
				if(extension.Length > 0)
				{
					aFilePath = aFilePath.Substring(0, aFilePath.Length-extension.Length);
				}

				// Resources.Load expects a path relative to a Resources folder with no extension.
				TextAsset theBytes = Resources.Load(aFilePath, typeof(TextAsset)) as TextAsset;
				if(theBytes == null)
				{
					return null;
				}
				return new MemoryStream(theBytes.bytes);
			}
			catch
			{		
			}
			
			// Every failure ends here, so callers must check for null.
			return null;
		}

		#endregion
	}
}
