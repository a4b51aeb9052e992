// Stand-in for the split-test SDK: offline, every experiment is given its default variation, and the goals it is told are logged.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace UnitySplitForce
{
	public class SFManager
	{
		private static SFManager instance;
		public static SFManager Instance { get { return instance ?? (instance = new SFManager()); } }

		/// <summary>The default variation's data of each experiment (experiment name to datum), as the game ships them.</summary>
		public readonly Dictionary<string, string> defaults = new Dictionary<string, string>();

		public bool isInitialised { get; private set; }

		/// <summary>Starts the SDK; offline it is ready at once with the defaults it was given.</summary>
		public void init(Action<bool> done)
		{
			isInitialised = true;
			done(true);
		}

		/// <summary>The experiment's variation: its default one; null before init.</summary>
		public SFVariation initExperiment(string experiment)
		{
			if (!isInitialised)
				return null;
			string data;
			defaults.TryGetValue(experiment, out data);
			Debug.Log("SPLITFORCE SDK: " + experiment + " -> default variation");
			return new SFVariation(experiment, data);
		}
	}

	public class SFVariation
	{
		public readonly string experiment;
		private readonly string data;

		public SFVariation(string experiment, string data)
		{
			this.experiment = experiment;
			this.data = data;
		}

		/// <summary>The variation's datum of that name; the default variation carries one, named as its experiment.</summary>
		public SFVariationData VariationData(string name)
		{
			return new SFVariationData(name == experiment ? data : null);
		}

		public void endVariation()
		{
			Debug.Log("SPLITFORCE SDK: " + experiment + " ended");
		}

		public void trackGoal(string goal)
		{
			Debug.Log("SPLITFORCE SDK: goal " + experiment + " / " + goal);
		}

		public void trackQuantifiedGoal(string goal, int quantity)
		{
			Debug.Log("SPLITFORCE SDK: goal " + experiment + " / " + goal + " = " + quantity);
		}
	}

	public class SFVariationData
	{
		private readonly string data;

		public SFVariationData(string data)
		{
			this.data = data;
		}

		public string DataToString()
		{
			return data ?? string.Empty;
		}

		public float DataToFloat(float fallback)
		{
			float value;
			return float.TryParse(data, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : fallback;
		}
	}
}
