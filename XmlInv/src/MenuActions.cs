/*
 * Handles main-menu actions: exiting, showing errors, creating and loading worlds, loading the
 * play scene with a fade and a hint, and yes/no or OK confirmations. Creating a world reads the
 * mode checkboxes and the name and seed labels, then asks the WorldManager to create it. The
 * returned persistence is stored as TerrainLoader's global persistence, the menu returns to the
 * profile screen, and each target object is notified through SendMessage with targetMethod.
 * Confirm hides the three menu panels, remembers which were active, and restores them before
 * running the chosen callback.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Diagnostics;
using System;
using Blocksters.Terrain.chunk;

public class MenuActions : MonoBehaviour
{
	// Game Panels
	public GameObject mainGamePanel;
	public GameObject settingsGamePanel;
	public GameObject profilesGamePanel;
	public GameObject profileNameGamePanel;
	public GameObject loadingScreen;
	public GameObject backSound;
	
	// Dialogs
	public UILabel worldName;
	public UILabel worldSeed;
	public UICheckbox worldTypeStory;
	public UICheckbox worldTypeCreative;
	public UICheckbox worldTypeHardcore;
	
	public GameObject exeption;
	public UILabel exeptionMessage;
		
	// Environment
	public WorldManager worldManager;	
	
	// Unlocks
	public GameObject unlockWindow;
	
	// Worlds	
	public UIWorldStorage worldList;	
	
	// Confirmations
	public GameObject[] target;
	public string targetMethod;
	public UIConfirm question;
	public GameObject progressBar;

	// Hints
	public GameObject hintPrefab;
	public GameObject tweenWorld;

	#region Action triggers
	public void Exit()
	{
		mainGamePanel.SetActive(false);
		PlayerPrefs.Save();
		// Prefs are saved first because killing the process ends the program at once, and nothing
		// after this line runs.
		Process.GetCurrentProcess().Kill();
	}

	#region Confirmation
	private bool loading = false;
	#endregion
	#endregion
	
	private WorldManager.WorldDescription desc;
	
	public void ShowError( string text )
	{
		unlockWindow.SetActive(false);
		exeption.SetActive( true );
		exeptionMessage.text = text;
	}

	public void LoadPlayScene()
	{
		profilesGamePanel.SetActive(false);
		profileNameGamePanel.SetActive(false);
		// Removes the menu audio clip before the play scene starts loading.
		backSound.GetComponent<AudioSource>().clip = null;
		
		LevelLoadFade.FadeAndLoadLevel( "PlayingMobile", Color.black, 2f, 2f, progressBar);
		Instantiate(hintPrefab, transform.position, transform.rotation);
		Hashtable iTweenArgs = new Hashtable();
		iTweenArgs.Add("alpha",0);
		iTweenArgs.Add("time",2f);
		iTweenArgs.Add("delay", 0);
		// Fades the loading screen in from alpha 0 over 2 seconds, with no delay.
		iTween.FadeFrom(loadingScreen, iTweenArgs);
		loadingScreen.SetActive(true);
	}
	
	#region Worlds

	// wrapper to call ok on the question
	private void NewWorld()
	{
		createWorld();
	}
	
	void createWorld()
	{
		try
		{
			// Story is the default when no box is checked; it also wins when several boxes are
			// checked, because it is tested first.
			WorldMode worldMode = WorldMode.Story;
			if( worldTypeStory.isChecked ) worldMode = WorldMode.Story;
			else if( worldTypeCreative.isChecked ) worldMode = WorldMode.Creative;
			else if( worldTypeHardcore.isChecked ) worldMode = WorldMode.Hardcore;
						
			var pers = worldManager.Create( worldName.text, worldSeed.text, worldMode );			
			// Every new world's persistence gets a "version" entry of "2".
			pers.Save( "version", "2" );
			
			TerrainLoader.GlobalPersistence = pers;

			// get back to the profile screen when world is created
			tweenWorld.SetActive(true);
			tweenWorld.SendMessage("OnActivate", true);
			profilesGamePanel.SetActive(true);
			profilesGamePanel.SendMessage("OnActivate", true);
		} 		
		catch( Exception e )
		{
			UnityEngine.Debug.LogError( e );
			exeption.SetActive( true );
			exeptionMessage.text = e.Message;
			// Returning here means the target objects are notified only after a successful
			// creation.
			return;
		}
        // Let's notify caller that the world has been created
        if (target != null)
        {
            foreach (var t in target)
            {
                if (t != null)
                {
                    // DontRequireReceiver lets targets without a matching method be skipped
                    // without an error.
                    t.SendMessage(targetMethod, SendMessageOptions.DontRequireReceiver);
                }
            }
        }
    }

	private void DisableTweenWorld()
	{
		tweenWorld.SetActive(false);
		return;
	}

	public void LoadWorld( string worldName )
	{
		try
		{
			var pers = worldManager.Load( worldName );
			// Loading only sets the global persistence; no scene change happens here.
			TerrainLoader.GlobalPersistence = pers;
		} 		
		catch( Exception e )
		{
			UnityEngine.Debug.LogError( e );
			exeption.SetActive( true );
			exeptionMessage.text = e.Message;
			return;
		}		
	}
	#endregion
		
	public void Ok()
	{
		exeption.SetActive( false );
		return;
	}

	// overload without no button
	public void Confirm( string message, Action okMethod )
	{
		// The three-argument overload turns the yes and no buttons on, so they must be turned off
		// after it returns, leaving only OK visible.
		Confirm( message, okMethod, ()=>
		{
			return;
		} );
		question.noButton.gameObject.SetActive( false );
		question.yesButton.gameObject.SetActive( false );
		question.okButton.gameObject.SetActive( true );
	}

	public void Confirm( string message, Action yesMethod, Action noMethod )
	{
		// Panel states are captured before hiding, so each answer can put the menu back as it was.
		bool mainActive = mainGamePanel.activeSelf;
		bool profilesActive = profilesGamePanel.activeSelf;
		bool settingsActive = settingsGamePanel.activeSelf;
		
		mainGamePanel.SetActive( false );
		profilesGamePanel.SetActive( false );
		settingsGamePanel.SetActive( false );

		// display the confirmation
		question.gameObject.SetActive( true );
		question.label.text = message;
		question.noButton.gameObject.SetActive( true );
		question.yesButton.gameObject.SetActive( true );
		question.okButton.gameObject.SetActive( false );
		
		// configure the confirmation
		question.OnNo = ()=>
		{
			mainGamePanel.SetActive( mainActive );
			profilesGamePanel.SetActive( profilesActive );
			settingsGamePanel.SetActive( settingsActive );

			question.gameObject.SetActive( false );
			noMethod();
			return;
		};
		question.OnYes = ()=>
		{
			mainGamePanel.SetActive( mainActive );
			profilesGamePanel.SetActive( profilesActive );
			settingsGamePanel.SetActive( settingsActive );
			
			question.gameObject.SetActive( false );
			yesMethod();
			return;
		};
	}
	
	
	void ShowResetQuestion()
	{
		var msg = T.UI("Are you sure you want to reset all\nPlayer progress and settings?\n\nThis cannot be undone!!!");		
		// Answering no does nothing; only yes erases the prefs.
		Confirm( msg, DoReset, ()=>{return;} );
	}
	
	void DoReset()
	{
		UnityEngine.Debug.LogWarning("Deleting Player Prefs");
		// Deletes every saved preference, including progress and settings.
		PlayerPrefs.DeleteAll();
	}
}
