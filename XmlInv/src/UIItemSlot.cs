using UnityEngine;

/// <summary>
/// An inventory slot on the HUD: shows the stack of one storage slot, picks it up on click (or
/// half of it), drops or swaps the dragged stack into it, and drops it on the desktop.
/// </summary>
public class UIItemSlot : MonoBehaviour
{
	public ItemStorage storage;
	public int slot;
	public UISprite icon;
	public UILabel label;
	public AudioClip grabSound;
	public bool longHoldEnabled = true;

	public static InvGameItem mDraggedItem;
	public static UIItemSlot dragOrigin;
	public static UICamera.MouseOrTouch dragTouch;

	private InvGameItem shown;
	private int shownCount = -1;

	public static InvGameItem GetDraggedItem()
	{
		return mDraggedItem;
	}

	public virtual InvGameItem observedItem
	{
		get { return storage != null ? storage[slot].item : null; }
	}

	/// <summary>Puts the item into the slot and returns what was there.</summary>
	public virtual InvGameItem Replace(InvGameItem item)
	{
		InvGameItem old = observedItem;
		storage[slot].item = item;
		return old;
	}

	public virtual bool CanAccept(InvGameItem item)
	{
		return storage != null;
	}

	public virtual bool CanTake(InvGameItem item)
	{
		return true;
	}

	public virtual void Start()
	{
	}

	public virtual void OnPress(bool pressed)
	{
	}

	/// <summary>Picks the stack up, or puts the dragged stack down (adding to the same item, else swapping).</summary>
	public virtual void OnClick()
	{
		if (mDraggedItem != null) {
			DropAll(this);
			return;
		}
		InvGameItem item = observedItem;
		if (item != null && CanTake(item)) {
			mDraggedItem = Replace(null);
			dragOrigin = this;
			dragTouch = UICamera.currentTouch;
			NGUITools.PlaySound(grabSound);
			UpdateCursor();
		}
	}

	public virtual void DropAll(UIItemSlot go)
	{
		if (mDraggedItem == null || !CanAccept(mDraggedItem))
			return;
		InvGameItem here = observedItem;
		if (here != null && here.baseItem == mDraggedItem.baseItem && here.data == mDraggedItem.data) {
			int add = Mathf.Min(mDraggedItem.count, here.baseItem.maxUses - here.count);
			here.count += add;
			mDraggedItem.count -= add;
			storage[slot].Changed();
			if (mDraggedItem.count <= 0)
				ClearDrag();
		} else {
			mDraggedItem = Replace(mDraggedItem);
			if (mDraggedItem == null)
				ClearDrag();
		}
		UpdateCursor();
	}

	/// <summary>Takes half of the stack's items (rounded up, whole ones; a partly used one stays) into the hand.</summary>
	public virtual void DragHalf()
	{
		InvGameItem item = observedItem;
		if (mDraggedItem != null || item == null || item.stackCount < 2)
			return;
		InvGameItem half = item.Clone();
		half.count = (item.stackCount + 1) / 2 * item.durability;
		item.count -= half.count;
		storage[slot].Changed();
		mDraggedItem = half;
		dragOrigin = this;
	}

	public virtual void OnDrag(Vector2 delta)
	{
		if (mDraggedItem == null && observedItem != null && CanTake(observedItem)) {
			mDraggedItem = Replace(null);
			dragOrigin = this;
			dragTouch = UICamera.currentTouch;
			UpdateCursor();
		}
	}

	/// <summary>A drag let go on this slot (NGUI's OnDrop): the dragged stack is put down here, as by a click.</summary>
	public void OnDrop(GameObject go)
	{
		DropAll(this);
	}

	/// <summary>A drag let go nowhere: the stack goes back where it came from.</summary>
	public virtual void OnCancelDrag()
	{
		if (mDraggedItem != null && dragOrigin != null && dragOrigin.observedItem == null)
			dragOrigin.Replace(mDraggedItem);
		ClearDrag();
		UpdateCursor();
	}

	public void UpdateCursor()
	{
		Update();
	}

	public void ClearDrag()
	{
		mDraggedItem = null;
		dragOrigin = null;
		dragTouch = null;
	}

	/// <summary>The dragged stack was dropped into the world.</summary>
	public void DropOnDesktop()
	{
		ClearDrag();
		UpdateCursor();
	}

	protected virtual void Update()
	{
		InvGameItem item = observedItem;
		int count = item != null ? item.count : 0;
		if (item == shown && count == shownCount)
			return;
		shown = item;
		shownCount = count;
		if (icon != null) {
			icon.enabled = item != null;
			if (item != null) {
				icon.atlas = item.iconAtlas;
				icon.spriteName = item.iconName;
			}
		}
		if (label != null)
			label.text = item != null && item.stackCount > 1 ? item.stackCount.ToString() : string.Empty;
	}
}
