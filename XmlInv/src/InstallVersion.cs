using UnityEngine;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Linq;

public class InstallVersion : MonoBehaviour {

	public TextAsset version;
	public WorldManager worldManager;

	private static string versionText;
	private static WorldManager _worldManager;

	public void Awake() {
		versionText = version.text;
		_worldManager = worldManager;
	}

	/// <summary>
	/// Keeps only the leading "major.minor" part, so "1.9.2 beta" parses as 1.9. The invariant
	/// culture keeps the dot as the decimal separator on every device locale.
	/// </summary>
	private static float parse(string version) {
		string pattern = "(\\d+\\.\\d*).*";

		Match m = Regex.Match(version, pattern);
		if (m.Success) {
			return float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
		}

		// Default value to 8 since: 
		// 1: we dont know so the best guess is default
		// 2: default is probably the most common version - right?

		return 8f;
	}

	/// <summary>
	/// The first call works out a value and saves it under "Inst Version"; every later call returns
	/// that stored float unchanged.
	/// </summary>
	public static float Get() {
		// Return installed version from storage
		if (PlayerPrefs.HasKey ("Inst Version")) {
			return PlayerPrefs.GetFloat ("Inst Version");
		}

		float installVersion;

		// Otherwise, guess it

		string[] chars = CharPrefs.GetCharacters().ToArray();

		// Run through each logic block, picking the first that applies

		if (PlayerPrefs.HasKey ("Install Version")) {
			// A stored "Install Version" string wins over the character and world checks that
			// follow.
			string install_version = PlayerPrefs.GetString ("Install Version");
			installVersion = parse(install_version);
		}
		// Someone with .9 install has custom characters, while a .8 install should have none
		else if (chars.Count() > 0) {
			installVersion = 9f;
		}

		// Or count worlds
		else if (_worldManager.List() != null && _worldManager.List().Count > 0) {
			// This needs Awake to have run, because _worldManager is static and is set only there.
			installVersion = 8f;
		}

		// Else, just return the version of the app
		else {
			// This falls back to the bundled version text, so a fresh install records the current
			// app version.
			installVersion = parse (versionText);
		}

		Debug.Log ("Install version is " + installVersion);

		// Lock in version number
		// Note: this could cause problems if they change/submit a new update
		PlayerPrefs.SetFloat ("Inst Version", installVersion);
		PlayerPrefs.Save ();

		return installVersion;

	}

}
