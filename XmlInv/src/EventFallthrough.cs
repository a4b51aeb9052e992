/*
 * Turns input that no UI widget caught into messages broadcast to the tool components under this
 * object. Start registers this object as NGUI's fall-through and generic event handler, so
 * unhandled clicks, drags, presses and drops arrive here. OnPress handles touches from NGUI, while
 * Update polls mouse, Xbox trigger and Moga buttons each frame. Update compares them with the
 * previous frame to send Pressed, Releasing, Placed and Placing on edges, and sends Firing or
 * Looking every frame. On multi-touch devices a press moves through a small state machine that
 * decides whether it aims or fires. OnDrop spawns loot in front of the player when an inventory
 * item is dropped outside the UI.
 */
using UnityEngine;

using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;
using Blocksters.MathLib;

public class EventFallthrough : MonoBehaviour {

	public GameObject lootObj;
	public Transform player;

	// Set while the player rides (Minecart): the tools get no Looking, so no block selection shows.
	public static bool hideSelector;
	
	/// <summary>
	/// Starts as none. OnPress sets it to started on a press and back to none on release. Update
	/// moves started to Looking or Firing only once per press.
	/// </summary>
	private enum TouchState {
		none,
		started,
		Looking,
		Firing
	}
	public Inventory inventory;
	public InventoryCollector collector;
	public MogaManager moga;
	
	/// <summary>
	/// Mirrors the last OnPress value that got past its guards; Update only sends Firing for a
	/// touch while this is true.
	/// </summary>
	private bool isPressed = false;
	
	private TouchState touchState = TouchState.none;
	
	private Ray touchRay;
	
	/// <summary>
	/// Compared against the squared drag distance, so 40 means a totalDelta whose squared length is
	/// above 1600.
	/// </summary>
	public float touchDragThreshold = 40f;
	/// <summary>
	/// Seconds a touch must be held without passing the drag threshold before it becomes Firing.
	/// </summary>
	public float firingTimeout = 0.5f;
	private UICamera.MouseOrTouch touch = null;
	

	// Layer that we place doors on.
	public const int DoorLayer = 29;


	void Start () {
		// Without this registration, OnClick, OnDrag, OnPress and OnDrop on this object would not
		// receive NGUI's unhandled events.
		UICamera.fallThrough = gameObject;
		
		UICamera.genericEventHandler = gameObject;
		
		if (player == null) {
			player = GameObject.FindGameObjectWithTag("Player").transform;
		}
	}
	
	public void OnClick () { 
		BroadcastMessage("ClickedBlock", SendMessageOptions.DontRequireReceiver);
	}
	
	public void OnDrag () {
		BroadcastMessage("Dragged", SendMessageOptions.DontRequireReceiver);
	}
	
	public void OnPress(bool pressed){
		if (!Inventory.allowInput) return;
		
		// Ignores press events whose pressed target is some other object.
		if (UICamera.currentTouch.pressed != gameObject) {
			return;
		}
		// Clearing touch makes Update's touch branch return early while a window is open.
		if (inventory != null && inventory.isWindowOpen()) {
			touch = null;
			return;	
		}
		// While the cursor is unlocked, a press is swallowed and the release switches the
		// inventory back to game mode.
		if (!UICustomCursor.current.Locked) {
			if(!pressed) {
				inventory.GameMode();
			}
			return;
		}
		isPressed = pressed;
		
		if(pressed){
			touch = UICamera.currentTouch;
			Ray ray;
			// With direct multi-touch the ray goes through the finger's screen position; split
			// touch controls and mouse input use Helper.GetCameraRay.
			if ( Input.multiTouchEnabled && Input.touchCount > 0 && !GameSettings.SplitTouchControls) {
				ray = Camera.main.ScreenPointToRay(new Vector3(touch.pos.x, touch.pos.y, 0f));
			} else {
				ray = Helper.GetCameraRay();
			}
			BroadcastMessage("Pressed", ray, SendMessageOptions.DontRequireReceiver);
			touchState = TouchState.started;
		}else{
			BroadcastMessage("Releasing", SendMessageOptions.DontRequireReceiver);
			touch = null;
			touchState = TouchState.none;
		}
	}
	bool prevIsFiring;
	bool prevIsPlacing;
	
	
	public void Update() {
		if (!UICustomCursor.current.Locked || !Inventory.allowInput)
			return;
		
	
		touchRay = Helper.GetCameraRay();
		
		// && binds tighter than ||, so Moga L2 counts only on version 1 and L1 only on version 0.
		// Placing is suppressed entirely while the gun or bow button is shown.
		bool isPlacing = (Input.GetButton("Fire2") || XboxController.TriggerLeftHeld || (moga.GetButton(MogaController.Button.BUTTON_L2) && moga.version == 1 || moga.GetButton(MogaController.Button.BUTTON_L1) && moga.version == 0)) && !inventory.GunButton.activeInHierarchy && !inventory.BowButton.activeInHierarchy;
		bool isFiring = (Input.GetButton("Fire1") || XboxController.TriggerRightHeld || (moga.GetButton(MogaController.Button.BUTTON_R2) && moga.version == 1 || moga.GetButton(MogaController.Button.BUTTON_R1) && moga.version == 0)) && !inventory.GunButton.activeInHierarchy && !inventory.BowButton.activeInHierarchy;

		// The bow takes priority over the gun if both are active.
		if(Input.GetButtonDown("Fire1") || XboxController.TriggerRightDown || (moga.GetButton(MogaController.Button.BUTTON_R2) && moga.version == 1 || moga.GetButton(MogaController.Button.BUTTON_R1) && moga.version == 0)) {
			if(bow.gameObject.activeInHierarchy) {
				bow.Shoot();
			} else if (gun.gameObject.activeInHierarchy) {
				gun.Shoot();
			}
		}
		
		// Edge detection against last frame's values: Pressed on the first frame of firing,
		// Releasing on the first frame after it.
		if(isFiring && !prevIsFiring) {
			BroadcastMessage("Pressed", touchRay, SendMessageOptions.DontRequireReceiver);
		}
		if(!isFiring && prevIsFiring) {
			BroadcastMessage("Releasing", SendMessageOptions.DontRequireReceiver);
		}
		// Placed is sent on the frame placing input begins, Placing on the frame it ends.
		if(isPlacing && !prevIsPlacing) {
			BroadcastMessage("Placed", touchRay, SendMessageOptions.DontRequireReceiver);
		}
		if(!isPlacing && prevIsPlacing) {
			BroadcastMessage("Placing", touchRay, SendMessageOptions.DontRequireReceiver);
		}
				
		// These must be stored after the edge checks above, or every edge would be missed.
		prevIsFiring = isFiring;
		prevIsPlacing = isPlacing;

		
		if(isFiring) {
			BroadcastMessage("Firing", touchRay, SendMessageOptions.DontRequireReceiver);
		} else if (Input.touchCount == 0 && !hideSelector) {
			BroadcastMessage("Looking", touchRay, SendMessageOptions.DontRequireReceiver);		
		}
		if (Input.touchCount > 0 && Input.multiTouchEnabled) {
			if (touch == null)
				return;
			if (!GameSettings.SplitTouchControls) {
				// Overrides the per-frame camera ray with one through the finger.
				touchRay = Camera.main.ScreenPointToRay(new Vector3(touch.pos.x, touch.pos.y, 0f));
			}

			// Example: after 0.6 s with 30 px of drag, 900 < 1600 and 0.6 > 0.5 gives Firing. With
			// 50 px of drag, 2500 > 1600 gives Looking regardless of time.
			if(touchState == TouchState.started){
				if(touch.totalDelta.SqrMagnitude() > touchDragThreshold*touchDragThreshold) {
					touchState = TouchState.Looking;
				}else if(Time.time - touch.startTime > firingTimeout) {
					touchState = TouchState.Firing;
				}
			}

			if(isPressed && touchState == TouchState.Firing){
				BroadcastMessage("Firing", touchRay, SendMessageOptions.DontRequireReceiver);
			}else if (!hideSelector) {
				BroadcastMessage("Looking", touchRay, SendMessageOptions.DontRequireReceiver);
			}
			
			
		}
		
	}

	public Bow bow;


	public GunInput gun;

	void OnDrop (GameObject go){
		UIItemSlot obj = go.GetComponent<UIItemSlot>();
		if (obj != null){
			InvGameItem draggedItem = UIItemSlot.GetDraggedItem();
			if (draggedItem != null){
				// Starts 0.9 units in front of the player, shifted by -0.5 on x and z before
				// flooring to a voxel. If that voxel is solid, the loot drops one more unit
				// forward.
				Vector3 start = player.position + player.forward*0.9f - new Vector3(0.5f, 0f, 0.5f);
				if(!MasterDatabase.instance.terrain.world[new Vector3i(Mathf.FloorToInt(start.x), Mathf.FloorToInt(start.y), Mathf.FloorToInt(start.z))].IsSolid) {
					collector.DropLoot(start, draggedItem, false);
				} else {
					collector.DropLoot(start+ player.forward, draggedItem, false);
				}
				obj.DropOnDesktop();
			}
		}
	}

}
