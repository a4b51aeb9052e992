/*
 * Drives the vehicles of the play scene as a player would, through OnClick messages, Input axes
 * and buttons, and EngineLoop time, then reads positions, HUD labels and world blocks. Play clears
 * the static mount and the preferences before loading a fresh world, and returns that world's
 * folder. A test can then quit and load the folder again to check what was kept. Rail objects are
 * found by block coordinates under Vehicles/Track, and the name of their model child shows which
 * piece was chosen. Ride and FlipSwitch must run after Play, because they look up scene objects by
 * path.
 */
using Blocksters.Terrain.chunk;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit runs the test classes of one collection one after another.
/// </summary>
[Collection("engine")]
public class VehiclesTests
{
	static string Play()
	{
		// The mounted vehicle is held in a static, which outlives the scene; without this reset a
		// test could start with a leftover mount.
		PlayerMounted.mounted = null;
		PlayerPrefs.DeleteAll();
		return PlayScene.Load();
	}

	/// <summary>The Minecart, from the backpack into the last hotbar slot, summoned on the first rail looked down at, mounted and moving.</summary>
	static Minecart Ride()
	{
		GameObject.Find("HUD/ButtonBackpack").SendMessage("OnClick");
		foreach (string slot in new[] { "Bag/Slot3", "Hotbar/Slot8", "Bag/Slot3", "Close" })
			GameObject.Find("Backpack/" + slot).SendMessage("OnClick");
		// Index 8 selects the hotbar slot the Minecart was just moved into.
		GameObject.Find("Inventory").GetComponent<InvEquipment>().Select(8);
		Host.AimCommand.Run(new[] { "1", "4", "-1" });
		EngineLoop.RunFrame();
		GameObject.Find("HUD/ButtonSummon").SendMessage("OnClick");
		// Two frames' worth of time at 30 per second passes before the clone is looked up by name.
		EngineLoop.RunSeconds(2f / 30f);
		var cart = GameObject.Find("Minecart(Clone)").GetComponent<Minecart>();
		cart.SendMessage("OnClick");
		Assert.True(cart.mounted);
		// Move forward is pressed once, and the callers' later RunSeconds calls count on the cart
		// going on by itself.
		GameObject.Find("HUD/Cart/MoveForward").SendMessage("OnClick");
		return cart;
	}

	/// <summary>Flips the switch at the end of the track, once the rails have their models.</summary>
	static void FlipSwitch()
	{
		EngineLoop.RunSeconds(2f / 30f);
		GameObject.Find("Vehicles/Track/Rail_13_4_-1/RailsT(Clone)").SendMessage("OnClick");
	}

	static string Text(string path) { return GameObject.Find(path).GetComponent<UILabel>().text; }

	[Fact]
	public void CarUsesOneFuelEvery10SecondsOfDrivingAndStopsWithoutFuel()
	{
		Play();
		var car = GameObject.Find("Vehicles/Car");
		var collector = GameObject.Find("Inventory").GetComponent<InventoryCollector>();
		var bar = GameObject.Find("HUD/FuelBar").GetComponent<UIFilledSprite>();
		car.SendMessage("OnClick");
		Input.SetAxis("Vertical", 1f);
		Input.SetAxis("Horizontal", 1f);
		EngineLoop.RunSeconds(10.5f);
		// After 10.5 s one fuel use has happened, so both the fuel durability and the bar read
		// 0.9. The HUD speed reads 60, and the car has left its start position.
		Assert.Equal(0.9f, collector.DurabilityFillAmount("Fuel", 0), 3);
		Assert.Equal(0.9f, bar.fillAmount, 3);
		Assert.Equal(Color.green, bar.color);
		Assert.Equal("60", Text("HUD/Speed"));
		Assert.NotEqual(new Vector3(4.5f, 4f, -8.5f), car.transform.position);

		// Getting off and on again leaves one fuel loop: still one use in the next 10 s.
		for (int i = 0; i < 2; i++) {
			Input.SetButton("Jump", true);
			EngineLoop.RunFrame();
			Input.SetButton("Jump", false);
			car.SendMessage("OnClick");
		}
		EngineLoop.RunSeconds(10f);
		Assert.Equal(0.8f, collector.DurabilityFillAmount("Fuel", 0), 3);

		// Not mounted: no fuel is used.
		Input.SetButton("Jump", true);
		EngineLoop.RunFrame();
		Input.SetButton("Jump", false);
		EngineLoop.RunSeconds(20f);
		Assert.Equal(0.8f, collector.DurabilityFillAmount("Fuel", 0), 3);

		// With all fuel removed, the car gets 2 s to stop and then must not move over the next
		// second. The HUD must show 0 fuel, the notice and a red bar.
		collector.Remove("Fuel", 0, collector.Count("Fuel", 0));
		car.SendMessage("OnClick");
		EngineLoop.RunSeconds(2f);
		Vector3 stopped = car.transform.position;
		EngineLoop.RunSeconds(1f);
		Assert.Equal(stopped, car.transform.position);
		Assert.Equal("0", Text("HUD/Fuel"));
		Assert.Equal("Not enough Fuel!", Text("HUD/Notice"));
		Assert.Equal(Color.red, bar.color);
	}

	[Fact]
	public void BoatFloatsMovesOnWaterAndStopsAtTheShore()
	{
		Play();
		var boat = GameObject.Find("Vehicles/Boat");
		var player = GameObject.FindWithTag("Player");
		boat.SendMessage("OnClick");
		Input.SetAxis("Vertical", 1f);
		EngineLoop.RunSeconds(0.5f);
		// After 0.5 s the boat is expected between z -10 and -7, at height 4. After 3 s more it is
		// expected to have stopped at the shore, between z -6 and -5.
		Assert.InRange(boat.transform.position.z, -10f, -7f);
		Assert.Equal(4f, boat.transform.position.y);
		EngineLoop.RunSeconds(3f);
		Assert.InRange(boat.transform.position.z, -6f, -5f);
		Input.SetButton("Jump", true);
		EngineLoop.RunFrame();
		// One frame with Jump held dismounts: no mount remains, and the player's CharacterMotor is
		// enabled again.
		Assert.Null(PlayerMounted.mounted);
		Assert.True(player.GetComponent<CharacterMotor>().enabled);
	}

	[Fact]
	public void MinecartIsSummonedRidesSpeedsUpTakesTheSwitchAndCrashesAtTheEnd()
	{
		Play();
		var cart = Ride();
		EngineLoop.RunSeconds(3f);
		// After 3 s the cart's maxSpeedModificator is expected at 1.5. Four seconds later it is
		// past z -4, the first animated wheel object is active, and the rider is off.
		Assert.Equal(1.5f, cart.maxSpeedModificator);
		EngineLoop.RunSeconds(4f);
		Assert.True(cart.transform.position.z < -4f);
		Assert.True(cart.wheelsAnimated[0].activeSelf);
		Assert.Null(PlayerMounted.mounted);

		// The switch turns to the left, in the world's block too.
		var t = GameObject.Find("Vehicles/Track/Rail_13_4_-1/RailsT(Clone)").GetComponent<RailsType>();
		t.SendMessage("OnClick");
		// One click turns the switch left and also writes data 6 into the world's block at 13, 4,
		// -1.
		Assert.Equal(RailsType.TRails.Left, t.tRailsType);
		Assert.Equal(6, TerrainLoader.instance.world[13, 4, -1].data);
	}

	[Fact]
	public void AClickOnAStraightRailLeavesItInTheWorld()
	{
		Play();
		EngineLoop.RunSeconds(2f / 30f);
		GameObject.Find("Vehicles/Track/Rail_6_4_-1/RailsDefault(Clone)").SendMessage("OnClick");
		// A click on a plain rail must leave its block in the world as Rails.
		Assert.Equal(BlockTypes.Rails, TerrainLoader.instance.world[6, 4, -1].type);
	}

	[Fact]
	public void ARiddenMinecartTakesTheFlippedSwitch()
	{
		// The cart's ray down starts inside its rider's box, which it must not hit, and finds the switch.
		Play();
		FlipSwitch();
		var cart = Ride();
		EngineLoop.RunSeconds(7f);
		// Being past z 2 after 7 s shows the cart took the flipped branch instead of the straight
		// end near z -4.
		Assert.True(cart.transform.position.z > 2f);
	}

	[Fact]
	public void RailsAreBuiltAgainFromTheSavedWorld()
	{
		string world = Play();
		FlipSwitch();
		// PlaceRails takes the block coordinates as one space-separated string.
		GameObject.Find("Vehicles").SendMessage("PlaceRails", "12 4 -2");
		EngineLoop.Quit();
		// Loading the same folder after Quit is expected to rebuild the flipped switch as
		// RailsTLeft and the new rail as Rails90.
		PlayScene.Load(world);
		EngineLoop.RunSeconds(2f / 30f);
		Assert.NotNull(GameObject.Find("Vehicles/Track/Rail_13_4_-1/RailsTLeft(Clone)"));
		Assert.NotNull(GameObject.Find("Vehicles/Track/Rail_12_4_-2/Rails90(Clone)"));
	}

	[Fact]
	public void ASavedLeftSwitchLeavesOneModelWhenItsRailIsRebuilt()
	{
		string world = Play();
		FlipSwitch();
		EngineLoop.Quit();
		PlayScene.Load(world);
		EngineLoop.RunSeconds(2f / 30f);
		// A rail placed next to the saved left switch makes it rebuild. After 1.5 s only the
		// RailsX model may stand there, with no RailsTLeft left behind.
		GameObject.Find("Vehicles").SendMessage("PlaceRails", "14 4 -1");
		EngineLoop.RunSeconds(1.5f);
		Assert.Null(GameObject.Find("Vehicles/Track/Rail_13_4_-1/RailsTLeft(Clone)"));
		Assert.NotNull(GameObject.Find("Vehicles/Track/Rail_13_4_-1/RailsX(Clone)"));
	}

	[Fact]
	public void RailsPickTheirModelFromTheirNeighbours()
	{
		Play();
		// After one frame the first models are in place, each picked from its neighbours: a plain
		// rail, a speed-up rail with its Right child, and a switch.
		EngineLoop.RunFrame();
		Assert.NotNull(GameObject.Find("Vehicles/Track/Rail_6_4_-1/RailsDefault(Clone)"));
		Assert.NotNull(GameObject.Find("Vehicles/Track/Rail_7_4_-1/RailsSpeedUp(Clone)/Right"));
		Assert.NotNull(GameObject.Find("Vehicles/Track/Rail_13_4_-1/RailsT(Clone)"));
		// Adding 12, 4, -2 beside the track makes the new piece a 90° bend and turns its neighbour
		// at 12, 4, -1 from a plain rail into a switch.
		GameObject.Find("Vehicles").SendMessage("PlaceRails", "12 4 -2");
		EngineLoop.RunSeconds(1.5f);
		Assert.NotNull(GameObject.Find("Vehicles/Track/Rail_12_4_-2/Rails90(Clone)"));
		Assert.NotNull(GameObject.Find("Vehicles/Track/Rail_12_4_-1/RailsT(Clone)"));
		Assert.Null(GameObject.Find("Vehicles/Track/Rail_12_4_-1/RailsDefault(Clone)"));
	}
}
