/*
 * Keeps sign texts keyed by block position in a static list stored in the world's persistence
 * under "Sign". Load waits until the world exists, then replaces the list with the stored one or
 * an empty list; Reload does the same a frame later. Editing a sign removes any entry at its
 * position, adds the new text, updates the Sign object, saves, and returns to game mode.
 */
using System.Collections;
using System.Collections.Generic;
using Blocksters.MathLib;
using UnityEngine;

public class SignNames : MonoBehaviour
{
	[System.Serializable]
	public class SignData
	{
		public Vector3i position;
		public string text = "...";
	}

	/// <summary>
	/// Being static, the list is shared by every SignNames instance and by the static RemoveSign
	/// and Save methods.
	/// </summary>
	public static List<SignData> signs = new List<SignData>();
	
	public UILabel signInputLabel;
	
	public Sign currentSign;
	public Vector3i currentSignPosition;
	public SignData signData;
	
	public void OnReloadWorld ()
	{
		StartCoroutine(Reload());
	}

	public IEnumerator Reload ()
	{
        yield return new WaitForEndOfFrame();

        StartCoroutine(Load ());
	}

	void Start ()
	{
		StartCoroutine(Load ());
	}
	
	public void OnChangeSignText ()
	{
		// Removing first keeps at most one entry per position when a sign is edited again.
		RemoveSign(currentSignPosition);
		
		SignData s = new SignData();
		s.position = currentSignPosition;
		s.text = signInputLabel.text;
		
		signs.Add(s);
		
		currentSign.ChangeText(signInputLabel.text);
		
		Save ();
		
		Inventory.Instance.GameMode();
	}
	
	public static void RemoveSign (Vector3i location)
	{
		if(signs != null && signs.Count > 0)
		{
			// The loop stops right after the first match, because changing the list while a
			// foreach is still walking it would throw.
			foreach(SignData s in signs)
			{
				if(s.position == location)
				{
					signs.Remove(s);
					break;
				}
			}
		}
		Save ();
	}
	
	public static void Save ()
	{
		// The list object itself is handed to persistence under the key "Sign", which Load reads
		// back.
		TerrainLoader.instance.world.persistence.SetData("Sign", signs);
	}
	
	public IEnumerator Load ()
	{
        while (TerrainLoader.instance.world == null)
            yield return new WaitForEndOfFrame();

		try 
		{
			object data = TerrainLoader.instance.world.persistence.GetData("Sign");

			// If the stored data is not a List<SignData>, the as cast gives null and the list
			// starts empty instead.
			var tmp = (data != null) ? data as List<SignData> : new List<SignData>();

			signs = tmp ?? new List<SignData>();
		}
		catch (System.Exception e)
		{
			Debug.LogWarning(e.ToString());
		}
	}
}
