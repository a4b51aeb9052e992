/*
 * Drives the PlayingMobile and Menu scenes through EngineLoop and checks what the built interface
 * shows: the held block mesh, the tutorial quest flow, the lantern rope, ambience, store and HUD
 * wiring, a mesh report on the O key and the recorded install version. Load resets the engine,
 * points TerrainLoader at a fresh temporary world folder, registers and loads the scene and runs
 * one frame, so each test begins on a new scene. The tests share the engine collection, so xUnit
 * runs them one after another over this static engine state.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class InterfaceTests
{
	static void Load(string scene, System.Action build)
	{
		EngineLoop.Reset();
		// A new Guid folder per call keeps worlds from earlier tests out of this one.
		TerrainLoader.GlobalPersistence = new WorldPersistence(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "interfacetests-" + System.Guid.NewGuid()));
		EngineLoop.RegisterScene(scene, build);
		EngineLoop.LoadScene(scene);
		EngineLoop.RunFrame();
	}

	[Fact]
	public void HeldBlockIsBuiltAsACubeInTheHand()
	{
		Load("PlayingMobile", PlayingMobile.Build);
		// Slot 2 is selected by message; the following frame builds the hand block under the Dirt
		// tool.
		GameObject.Find("Inventory").SendMessage("Select", 2);
		EngineLoop.RunFrame();
		var mesh = GameObject.Find("Input/Tools/Dirt/HandBlock").GetComponent<MeshFilter>().mesh;
		// 24 vertices is four per face for six faces, so each face carries its own normals; the
		// first one points up.
		Assert.Equal(24, mesh.vertexCount);
		Assert.Equal(new Vector3(0f, 1f, 0f), mesh.normals[0]);
	}

	[Fact]
	public void TutorialQuestStartsCompletesAndMovesOn()
	{
		// With no saved prefs the first quest is active and its step shown as the hint.
		PlayerPrefs.DeleteAll();
		Load("PlayingMobile", PlayingMobile.Build);
		var controller = Object.FindObjectOfType<QuestsController>();
		Assert.True(controller.quests[0].activeSelf);
		Assert.Equal("Keyboard", controller.quests[0].GetComponent<Quest>().StepID);
		Assert.Equal("Keyboard", controller.hints.text);
		var button = GameObject.Find("HUD/ButtonQuests");
		Vector3 before = button.transform.localPosition;
		EngineLoop.RunFrame();
		Assert.NotEqual(before, button.transform.localPosition);

		// Completing hides the quest, disables the button and names the completed quest by index;
		// NextQuest then shows quest 1 and enables the button again.
		controller.QuestComplete();
		Assert.False(controller.quests[0].activeSelf);
		Assert.False(controller.questButton.enabled);
		Assert.Equal("Quest 0 Completed...", GameObject.Find("HUD/QuestComplete").GetComponent<UILabel>().text);
		controller.NextQuest();
		Assert.True(controller.quests[1].activeSelf);
		Assert.True(controller.questButton.enabled);
	}

	[Fact]
	public void RopeHangsTheLanternFromAChainOfJoints()
	{
		Load("PlayingMobile", PlayingMobile.Build);
		Vector3 top = GameObject.Find("Rope").transform.position, end = GameObject.Find("Lantern").transform.position;
		// BuildRope with 6 yields five joint links; the first sits a fifth of the way from the
		// rope's top toward the lantern, and the lantern's own joint connects to the last link's
		// body.
		GameObject.Find("Rope").SendMessage("BuildRope", 6);
		var joints = GameObject.Find("Rope").GetComponentsInChildren<CharacterJoint>();
		Assert.Equal(5, joints.Length);
		Assert.Equal(top.y + (end.y - top.y) / 5f, joints[0].transform.position.y, 3);
		Assert.Same(joints[4].GetComponent<Rigidbody>(), GameObject.Find("Lantern").GetComponent<CharacterJoint>().connectedBody);
	}

	[Fact]
	public void LanternHueSoundWipersStoreAndPlayCheckbox()
	{
		Load("PlayingMobile", PlayingMobile.Build);
		var glass = GameObject.Find("Lantern").renderer.material;
		Assert.Equal(2f, GameObject.Find("Vehicles/Car").animation["IdleWipers"].speed);
		var sound = GameObject.Find("Ambience").audio;
		Assert.False(sound.isPlaying);
		// The ambience is silent at load and playing after 1.1 seconds, and by then the lantern
		// glass is tinted away from white.
		EngineLoop.RunSeconds(1.1f);
		Assert.True(sound.isPlaying);
		Assert.NotEqual(Color.white, glass.color);

		// Opening the store also shows the Diamonds panel; PlayMode closes both.
		GameObject.Find("HUD/ButtonStore").SendMessage("OnClick");
		Assert.True(GameObject.Find("Diamonds") != null);
		GameObject.Find("HUD/PlayMode").SendMessage("OnClick");
		Assert.Null(GameObject.Find("Store"));
		Assert.Null(GameObject.Find("Diamonds"));
		// FindDeepChild finds Thumb below HUD at any depth, here two levels down.
		Assert.Same(GameObject.Find("HUD/Joystick/Thumb").transform, GameObject.Find("HUD").transform.FindDeepChild("Thumb"));
	}

	[Fact]
	public void KeyOListsTheEmptyMeshes()
	{
		Load("PlayingMobile", PlayingMobile.Build);
		var log = new System.IO.StringWriter();
		var console = System.Console.Out;
		// Console output is captured while O is held for one frame and released on the next; the
		// standard writer is put back before asserting.
		System.Console.SetOut(log);
		Input.SetKey(KeyCode.O, true);
		EngineLoop.RunFrame();
		Input.SetKey(KeyCode.O, false);
		EngineLoop.RunFrame();
		System.Console.SetOut(console);
		Assert.Contains("Found 1 meshes", log.ToString());
		Assert.Contains("Found empty mesh", log.ToString());
	}

	[Fact]
	public void FreshInstallRecordsTheAppVersion()
	{
		PlayerPrefs.DeleteAll();
		// Loading the Menu on cleared prefs records 9 both as what InstallVersion returns and
		// under the "Inst Version" key.
		Load("Menu", Host.Scenes.Menu.Build);
		Assert.Equal(9f, InstallVersion.Get());
		Assert.Equal(9f, PlayerPrefs.GetFloat("Inst Version"));
	}
}
