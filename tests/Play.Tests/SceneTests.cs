/*
 * Loads the play scene through PlayScene and checks input handling and hunger drain over engine
 * time; each test clears TerrainLoader's global world at the end so later tests do not inherit it.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class SceneTests
{
	[Fact]
	public void Fire1ReachesTheHeldItemAndHungerDrains()
	{
		PlayScene.Load();
		var hand = GameObject.Find("Input/Tools/Hand").GetComponent<Use>();
		Input.SetButton("Fire1", true);
		EngineLoop.RunFrame();
		Assert.True(hand.pressed);
		// Holding Fire1 a further 5/30 of a second still counts as a single press.
		EngineLoop.RunSeconds(5f / 30f);
		Assert.Equal(1, hand.presses);
		Input.SetButton("Fire1", false);
		EngineLoop.RunFrame();
		Assert.False(hand.pressed);

		var food = GameObject.Find("Player/Hunger").GetComponent<CharacterAttributeScaled>();
		EngineLoop.RunSeconds(120f);
		// Two minutes of engine time drains food to about 94.
		Assert.InRange(food.value, 93.9f, 94.1f);
		TerrainLoader.GlobalPersistence = null;
	}

	[Fact]
	public void ATouchReleasedOnTheWorldReleasesTheHeldItem()
	{
		PlayScene.Load();
		var hand = GameObject.Find("Input/Tools/Hand").GetComponent<Use>();
		// A press and release on the Input object through Commands reach the held item as Fire1
		// does.
		Host.Commands.Run("press Input", System.IO.TextWriter.Null);
		Assert.True(hand.pressed);
		Host.Commands.Run("release Input", System.IO.TextWriter.Null);
		Assert.False(hand.pressed);
		TerrainLoader.GlobalPersistence = null;
	}
}
