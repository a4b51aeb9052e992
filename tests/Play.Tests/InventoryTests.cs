/*
 * Builds an inventory object by hand, with a one-slot hotbar, a bag of the given slot count,
 * equipment tied to the hotbar and a collector over hotbar then bag, and checks stacking,
 * consumption by uses, removal and tools whose uses are counted as items.
 */
using UnityEngine;
using Xunit;

public class InventoryTests
{
	static InventoryCollector Make(int slots)
	{
		var go = new GameObject("Inventory");
		var bag = go.AddComponent<InventoryStorage>();
		bag.size = slots;
		bag.unlocked = slots;
		var hotbar = go.AddComponent<ItemStorage>();
		hotbar.size = 1;
		var equipment = go.AddComponent<InvEquipment>();
		equipment.hotbar = hotbar;
		var collector = go.AddComponent<InventoryCollector>();
		// storages[1] is the bag, which a later test reads directly.
		collector.storages = new ItemStorage[] { hotbar, bag };
		collector.equipment = equipment;
		return collector;
	}

	[Fact]
	public void CollectStacksAndStopsWhenFull()
	{
		var c = Make(1);
		// Collect returns what did not fit. With two slots 100 Bait fit, 29 more cannot, and of 33
		// only 28 fit, leaving 5 and a total of 128; with both slots then taken, an Apple comes
		// back whole.
		Assert.Equal(0, c.Collect("Bait", 0, 100));
		Assert.Equal(100, c.Count("Bait", 0));
		Assert.False(c.CanCollect("Bait", 0, 29));
		Assert.Equal(5, c.Collect("Bait", 0, 33));
		Assert.Equal(128, c.Count("Bait", 0));
		Assert.False(c.CanCollect("Apple", 0, 1));
		Assert.Equal(1, c.Collect("Apple", 0, 1));
		Assert.Equal(0, c.Count("Apple", 0));
	}

	[Fact]
	public void ConsumeAndRemoveTakeUses()
	{
		var c = Make(2);
		c.Collect("Fuel", 0, 20);
		// The fill follows the uses left in the current item: at 17 it shows 0.7, and at 10 it
		// shows 1.
		c.Consume("Fuel", 0, 3);
		Assert.Equal(17, c.Count("Fuel", 0));
		Assert.Equal(0.7f, c.DurabilityFillAmount("Fuel", 0), 3);
		c.Consume("Fuel", 0, 7);
		Assert.Equal(10, c.Count("Fuel", 0));
		Assert.Equal(1f, c.DurabilityFillAmount("Fuel", 0));

		// The bare Consume takes one use from the equipped item, 10 to 9, so the fill shows 0.9.
		c.Consume();
		Assert.Equal(0.9f, c.DurabilityFillAmount("Fuel", 0), 3);
		// Removing more than is held is refused; removing all 9 empties the stack and unequips it.
		Assert.False(c.CanRemove("Fuel", 0, 10));
		c.Remove("Fuel", 0, 9);
		Assert.Equal(0, c.Count("Fuel", 0));
		Assert.Null(c.equipment.equipped);
	}

	[Fact]
	public void AToolCollectedWithItsUsesIsOneItemWhoseUsesRunDown()
	{
		var c = Make(1);
		int uses = InvDatabase.FindByName("Fishing Rod").durability;
		// A tool collected as its durability in uses is one item; Consume lowers Count by one use
		// while stackCount stays 1, and 25 Fuel then lands in the bag as a stack of 3.
		Assert.Equal(0, c.Collect("Fishing Rod", 0, 1 * uses));
		InvGameItem rod = c.equipment.equipped;
		Assert.Equal(1, rod.stackCount);
		c.Consume();
		Assert.Equal(uses - 1, c.Count("Fishing Rod", 0));
		Assert.Equal(1, rod.stackCount);
		c.Collect("Fuel", 0, 25);
		Assert.Equal(3, c.storages[1][0].item.stackCount);
	}
}
