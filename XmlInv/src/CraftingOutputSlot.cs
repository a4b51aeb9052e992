/*
 * Acts as the output slot of a crafting grid. It reads the grid slots into a row-by-column array,
 * shows the matched recipe's result as its item, and refuses every drop or take. A click crafts
 * once, and a drag crafts one item and starts dragging it. Holding a press starts a coroutine that
 * crafts repeatedly while the same touch stays on the slot. Start subscribes to each grid slot's
 * change event, so the shown result refreshes whenever the table changes, and OnEnable refreshes
 * it as well.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Output slot of the crafting table; it accepts no items.
/// </summary>

[AddComponentMenu("NGUI/Examples/Crafting Output Slot")]
public partial class CraftingOutputSlot : UIItemSlot
{
	public bool debug = false;
	public int maxRow = 2;
	public int maxCol = 2;

	public ItemStorage craftSlots;

	public int energyRow;
	public int energyCol;
	
	public RecipeManager recipeManager;
	public InventoryCollector inventoryCollector;
    public UICamera.MouseOrTouch pressTouch;
	public bool requireEnergy = false;

	protected InvGameItem[,] GetItemArray()
	{
		// Fills the array row by row from craftSlots, so craftSlots needs at least maxRow*maxCol
		// entries; with 2x2, slot index 3 lands in [1,1]. Stacks with a count of zero or below
		// become null, so they count as empty cells.
		InvGameItem[,] craftingItem = new InvGameItem[maxRow, maxCol];
		int i = 0;
		for(int row = 0; row < maxRow; row++)
		{
			for(int col = 0; col < maxCol; col++)
			{
				craftingItem[row, col] = craftSlots[i++].item;
				if(craftingItem[row, col] != null && craftingItem[row, col].count <= 0)
					craftingItem[row, col] = null;
			}
		}
		return craftingItem;
	}

    public override void OnPress(bool pressed)
    {
        base.OnPress(pressed);

        // Kept so the AutoCraft coroutine can check later whether this same touch is still pressed
        // on this slot.
        pressTouch = UICamera.currentTouch;
        if (pressed)
        {
            StartCoroutine(AutoCraft());
        }
    }

    IEnumerator AutoCraft()
    {
        // Auto crafting begins only after a one-second hold; after that it crafts every 0.3 s.
        yield return new WaitForSeconds(1f);
        // Every seven rounds the batch size doubles: rounds 1–7 craft 1 each, rounds 8–14 craft 2
        // each, then 4, and so on. The loop ends when the touch leaves or releases the slot, or
        // when DoCraft returns false.
        int craftCount = 1;
        int loopCount = 7;

        while (pressTouch.current == gameObject && pressTouch.pressed)
        {
            if(!DoCraft(craftCount))
            {
                yield break;
            }
            loopCount--;
            if (loopCount == 0)
            {
                loopCount = 7;
                craftCount *= 2;
            }

            yield return new WaitForSeconds(0.3f);
        }
    }
	

	public override void OnClick()
	{
        DoCraft(1);
	}

	public override void OnCancelDrag()
	{
		// Acts only while a drag is in progress. It hands this slot to the object tagged "Tools"
		// through its OnDrop message, then clears the drag.
		if(UIItemSlot.mDraggedItem == null)
			return;
		
		GameObject gameObject = GameObject.FindGameObjectWithTag("Tools");
		gameObject.SendMessage("OnDrop", this.gameObject);
		
		ClearDrag();
	}
    /// <summary>
    /// Convert item in slot to energy if this slot requires energy
    /// </summary>
    /// <param name="item"></param>
    protected void ConvertToEnergy(ref InvGameItem item)
    {
        // Through ref, the caller's item is replaced by a single "Energy" item when this slot
        // requires energy and the item's base has positive energy.
        if (requireEnergy && item != null && item.baseItem.energy > 0)
        {
            item = InvDatabase.CreateItem("Energy", 0, 1);
        }        
    }
    /// <summary>
    /// Craft one item and start dragging it
    /// </summary>
    /// <param name="delta"></param>
    public override void OnDrag(Vector2 delta)
    {
        // A second drag is ignored while an item is already being dragged.
        if(UIItemSlot.mDraggedItem != null)
            return;
        InvGameItem item = this.Craft( 1 );
        this.longHoldEnabled = false;
        UIItemSlot.mDraggedItem = item;
        UIItemSlot.dragOrigin = this;
        UIItemSlot.dragTouch = UICamera.currentTouch;
        NGUITools.PlaySound(grabSound);
        this.UpdateCursor();
    }
	public override void DragHalf() {}

    public override InvGameItem observedItem
    {
        get
        {
            // The recipe is matched again each time the property is read, so the shown result
            // always follows the current grid.
            var recipe = getRecipe();
            if (debug) UnityEngine.Debug.Log("Matched recipe " + (recipe == null ? "null" : recipe.name));
            return recipe == null ? null : recipe.result;
        }
    }

	public override InvGameItem Replace( InvGameItem item )
	{
        // prevent input drop on crafting output
        return item;
	}

	public override void DropAll( UIItemSlot go )
	{
	}

	public override void Start()
	{
		base.Start();
		// Subscribing to every grid slot means any change on the table triggers UpdateItem through
		// OnTableChanged.
		for(int i = 0; i < craftSlots.size; i++)
			craftSlots[i].OnItemChange += OnTableChanged;
		UpdateItem();
	}
	
	public void OnTableChanged( ItemSlot slot )
	{
		var item = slot.item;
		if(debug) UnityEngine.Debug.Log("Item changed " + (item == null ? string.Empty : item.baseItem.name));
		UpdateItem();
	}
	
	public override bool CanAccept(InvGameItem item)
	{
		// No dropping in output slots
		return false;
	}

	public override bool CanTake(InvGameItem item)
	{
		// No putting things into the crafting output slot
		return false;
	}

	public void OnEnable()
	{
		UpdateItem();
	}
}
