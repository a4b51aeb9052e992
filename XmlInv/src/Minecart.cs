/*
 * Drives a rideable cart along rail blocks in a voxel world, with the player mounting it and
 * steering it through forward, backward and stop commands. A coroutine keeps polling while the
 * cart has no target cell. Each poll reads the block type names in the grid cells ahead, to the
 * sides, and above and below them, picks one next cell centre as a waypoint and turns the
 * transform toward it. Update ramps a speed multiplier up or down, moves the cart toward that
 * waypoint, clears it on arrival and then recomputes the probe points, which lets the next poll
 * run. Generator blocks beside the track raise the top speed for a while. Running off the rails
 * makes the cart either jump under its ItemMotor or be wrecked, and wrecking unmounts the player.
 */
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using com.quavarex.i18n;
using com.welteria.Helpers;
using static Notify;
using Blocksters.MathLib;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Unity component on the cart object; it expects its ItemMotor, wheels, childCart, saddlePivot,
/// animation and audio sources to be assigned, and scene objects tagged Settings, Player,
/// PlayerHealth and Terrain to exist when Start runs.
/// </summary>
public class Minecart : MonoBehaviour
{
    /// <summary>
    /// Inventory found on the object tagged Settings; it owns the jump, fly and elevator buttons
    /// and the flight controller that are switched when mounting and unmounting.
    /// </summary>
    private Inventory settings;
    public Transform saddlePivot;
    public Transform childCart;
    /// <summary>
    /// Speed multiplier that Update eases toward maxSpeedModificator while a move is commanded and
    /// back toward zero when stopped; it also drives the animation speed and the sound pitch and
    /// volume.
    /// </summary>
    private float speedModificator = 0;
    /// <summary>
    /// Distance in world units covered this frame, recomputed every Update as deltaTime times
    /// movementSpeed times speedModificator.
    /// </summary>
    private float actualSpeed = 0;
    public Transform[] wheels;
    public GameObject[] wheelsAnimated;
    public Animation animation;

    /// <summary>
    /// Target cell positions; Update steers only toward the first entry and clears the whole list
    /// once it is reached, and every accepted command also clears it so the next search uses the
    /// new heading.
    /// </summary>
    public List<Vector3> waypoints = new List<Vector3>();

    /// <summary>
    /// Set by DestroyMinecart; it blocks mounting, stops FindWay from searching and switches Update
    /// to the crash slide.
    /// </summary>
    private bool destroyed;
    /// <summary>
    /// True while the cart is airborne after IsJumping; any CurrentNormilized* call clears it
    /// again, which is how the cart lands back on rails.
    /// </summary>
    private bool jumped;
    public AudioSource sound;
    public AudioSource crashSound;
    /// <summary>
    /// Motion component kept disabled while the cart follows rails; it is enabled for jumps and
    /// crashes, and IsJumping gives it a launch velocity.
    /// </summary>
    private ItemMotor itemMotor;
    /// <summary>
    /// Copy of the waypoint being approached in Update; Start seeds it with the spawn position.
    /// </summary>
    private Vector3 targetPosition;
    /// <summary>
    /// Local offset of the visible cart body on flat rails; slope waypoints use the raised offset
    /// on the next line.
    /// </summary>
    private Vector3 defaultChildOffset = new Vector3(0, -0.1f, 0);
    private Vector3 defaultChildOffsetStairs = new Vector3(0, 0.05f, 0);
    /// <summary>
    /// Command states; Stop is also the starting value of all three state fields.
    /// </summary>
    public enum Moving
    {
        Forward,
        Backward,
        Stop
    }

    /// <summary>
    /// Currently commanded direction; Update accelerates whenever it is not Stop.
    /// </summary>
    public Moving moving = Moving.Stop;
    /// <summary>
    /// Last command that was accepted; each Ask* method ignores a request equal to it, so pressing
    /// the same button twice does nothing.
    /// </summary>
    private Moving movingLastState = Moving.Stop;
    /// <summary>
    /// Which way the transform was last turned by a command (forward or backward); it survives
    /// Stop, so a later reverse knows whether a 180 degree turn is needed.
    /// </summary>
    private Moving movingLastStateRotation = Moving.Stop;

    /// <summary>
    /// World units per second at a speed multiplier of 1.
    /// </summary>
    public float movementSpeed = 5;
    public float speedUpSpeed = 1;
    public float movementLerpSpeed = 0.5f;
    /// <summary>
    /// Deceleration of the multiplier per second after a Stop command; for example, at 1 a cart at
    /// multiplier 1 needs one second to come to rest.
    /// </summary>
    public float brakingLerpSpeed = 1f;
    /// <summary>
    /// Faster deceleration per second used while the cart is wrecked or airborne.
    /// </summary>
    public float crashLerpSpeed = 3f;
    /// <summary>
    /// Forward launch speed handed to ItemMotor when the track ends in the air.
    /// </summary>
    public float jumpVelocity = 5f;

    /// <summary>
    /// Ceiling the multiplier is driven toward; SpeedUpGenerator sets it to 1 for plain track and
    /// above 1 next to generators.
    /// </summary>
    public float maxSpeedModificator = 1;
    public float speedUpTimeSec = 3;
    /// <summary>
    /// Seconds left in the current generator boost; Update counts it down only while speedUp is
    /// true.
    /// </summary>
    private float t = 3;

    private int currentWaypoint;
    /// <summary>
    /// True while Update is moving toward a waypoint; FindWay searches for the next cell only when
    /// it is false.
    /// </summary>
    private bool inMove;
    /// <summary>
    /// Set by the slope waypoint helpers and cleared by the flat one; while true, every Ask* method
    /// refuses with a message, so direction can change only on flat rails.
    /// </summary>
    private bool cantStop = false;
    /// <summary>
    /// True while a generator boost is running; callers of SpeedUpGenerator skip it while this is
    /// set, so a boost is neither renewed nor downgraded until its time runs out.
    /// </summary>
    public bool speedUp;

    /// <summary>
    /// Vertical camera offset applied while riding; UnMount restores a fixed offset instead of the
    /// earlier value.
    /// </summary>
    public float headOffset = -0.5f;
    /// <summary>
    /// Scale factor for how many degrees the wheel transforms turn each frame.
    /// </summary>
    public float wheelRotation = 50f;

    public string animationName = "Ride";
    public string destroyAnimationName = "Destroy";

    /// <summary>
    /// Static so that all carts share one message object of each kind; the first Start to run
    /// creates them and later ones keep them.
    /// </summary>
    private static Notify.TimedMessage cantChangeDirection;
    private static Notify.TimedMessage needStop;

    private GameObject player;
    private CharacterAttributeScaled health;
    private CharacterMotor playerMotor;
    private CameraEffect effect;

    /// <summary>
    /// True only when the global mounted object is this cart's GameObject, so at most one cart
    /// counts as mounted at a time.
    /// </summary>
    public bool mounted
    {
        get { return PlayerMounted.mounted == this.gameObject; }
    }

    private bool isMoving = false;

    /// <summary>
    /// Keeps FindWay idle until the first accepted command, so a newly placed cart does not roll
    /// off on its own.
    /// </summary>
    private bool justInstalled = true;
    /// <summary>
    /// Lets the very first backward command turn the cart round even though no forward command has
    /// set the rotation state yet.
    /// </summary>
    private bool firstMove = true;
    /// <summary>
    /// Block lookup indexed by integer cell, taken from the TerrainLoader and fetched again after a
    /// teleport.
    /// </summary>
    private IWorld world;
    private Inventory inventory;

    /// <summary>
    /// Caches scene references and resets the ride state. The order matters: UpdateDir must have
    /// filled the probe points before the FindWay coroutine starts reading cells with them.
    /// </summary>
    public void Start()
    {
        settings = GameObject.FindGameObjectWithTag("Settings").GetComponent<Inventory>();
        // The ?? keeps a reference that was already set; otherwise it is the same Settings
        // Inventory as the previous line, whose open window pauses Update.
        inventory = inventory ?? GameObject.FindGameObjectWithTag("Settings").GetComponent<Inventory>();
        player = GameObject.FindGameObjectWithTag("Player");
        health = GameObject.FindGameObjectWithTag("PlayerHealth").GetComponent<CharacterAttributeScaled>();
        world = GameObject.FindGameObjectWithTag("Terrain").GetComponent<TerrainLoader>().world;

        cantChangeDirection = cantChangeDirection ?? new Notify.TimedMessage(T.UI("Can stop or change direction only on flat rails"), Color.green, 2);
        needStop = needStop ?? new Notify.TimedMessage(T.UI("Need to stop before reverse"), Color.green, 2);

        playerMotor = player.GetComponent<CharacterMotor>();
        effect = Camera.main.GetComponent<CameraEffect>();
        itemMotor = GetComponent<ItemMotor>();
        // Disabled so the motion component does not move the cart while it is on rails.
        itemMotor.enabled = false;

        // Playing the ride clip at speed 0 holds it on its first pose; Update later sets the clip
        // speed to speedModificator.
        animation.Play(animationName);
        animation[animationName].speed = 0;
        targetPosition = transform.position;

        movingLastState = Moving.Stop;
        movingLastStateRotation = Moving.Stop;
        firstMove = true;
        cantStop = false;
        destroyed = false;
        t = speedUpTimeSec;
        // Copies the full rotation of whatever collider is straight below, such as the rail piece,
        // so the cart faces along the track before the first probe points are computed.
        RaycastHit hit;
        if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
        {
            transform.rotation = hit.transform.rotation;
        }
        // Subscribed here and removed in OnDisable, so a disabled cart no longer reacts to
        // teleports.
        TeleportEffect.OnTeleport += ReloadWorldManager;

        // Probe points must exist before the first CheckForRails, because the coroutine reads them
        // as soon as a command clears justInstalled.
        UpdateDir();
        StartCoroutine(FindWay());
    }

    /// <summary>
    /// Called on teleport. It zeroes both speeds and re-fetches the world, because the old world
    /// reference may no longer hold the loaded terrain. Stop can still be refused while cantStop is
    /// set, and in that case only the speeds are reset.
    /// </summary>
    public void ReloadWorldManager()
    {
        Stop();
        speedModificator = 0;
        actualSpeed = 0;
        world = GameObject.FindGameObjectWithTag("Terrain").GetComponent<TerrainLoader>().world;
    }

    /// <summary>
    /// Undoes the subscription made in Start so the static event does not call a disabled cart.
    /// </summary>
    public void OnDisable()
    {
        TeleportEffect.OnTeleport -= ReloadWorldManager;
    }

    private void OnClick()
    {
        OnMount();
    }

    /// <summary>
    /// Puts the player in the cart. It returns without effect when this cart is already mounted,
    /// when any other mount is active, or when the cart is wrecked.
    /// </summary>
    public void OnMount()
    {
        if (mounted)
        {
            return;
        }
        if (PlayerMounted.isMounted)
        {
            return;
        }
        if (destroyed)
        {
            return;
        }

        // The player's own motor is turned off; from now on LateUpdate positions the player on the
        // saddle every frame.
        playerMotor.enabled = false;
        PlayerMounted.mounted = gameObject;

        // Lowers the camera by headOffset, and RefreshSettings applies the change.
        effect.PositionOffset = new Vector3(0, headOffset, 0);
        effect.RefreshSettings();

        // From here on, a health drop to zero or below unmounts the player; UnMount removes this
        // handler again.
        health.OnValueChanged += CheckHealth;
        settings.JumpButton.SetActive(false);
        settings.FlyButton.SetActive(false);
        settings.flight.StopFlying();
        settings.ElevatorButtons.gameObject.SetActive(true);
        settings.ElevatorButtons.activatedMinecart = this;

        // Hides the block selector while riding; UnMount sets it back.
        EventFallthrough.hideSelector = true;

        // Only takes effect if the last accepted command was not already Stop and the cart is not
        // on a slope.
        Stop();
    }

    /// <summary>
    /// Reverses every change made by OnMount and then places the player one unit above the saddle
    /// pivot, so they do not end up inside the cart.
    /// </summary>
    public void UnMount()
    {
        if (!mounted)
        {
            return;
        }

        playerMotor.enabled = true;
        PlayerMounted.mounted = null;

        // A fixed offset is restored rather than the value that was in place before mounting.
        effect.PositionOffset = new Vector3(0, 0.05f, 0);
        effect.RefreshSettings();

        health.OnValueChanged -= CheckHealth;
        settings.FlyButton.SetActive(true);
        settings.JumpButton.SetActive(true);
        settings.ElevatorButtons.gameObject.SetActive(false);
        settings.ElevatorButtons.activatedMinecart = null;

        EventFallthrough.hideSelector = false;

        Vector3 pos = Vector3.zero;
        pos.x = saddlePivot.position.x;
        pos.y = saddlePivot.position.y + 1f;
        pos.z = saddlePivot.position.z;
        player.transform.position = pos;
    }

    /// <summary>
    /// The amount of change is not used; only the resulting health value is checked.
    /// </summary>
    private void CheckHealth(float adj)
    {
        if (health.value <= 0)
        {
            UnMount();
        }
    }

    /// <summary>
    /// MoveForward, MoveBackward and Stop are the public entry points that the elevator buttons and
    /// OnMount call. They pass the matching state into the Ask* checks.
    /// </summary>
    public void MoveForward()
    {
        AskMoveForward(Moving.Forward);
    }

    public void MoveBackward()
    {
        AskMoveBackward(Moving.Backward);
    }

    public void Stop()
    {
        AskStop(Moving.Stop);
    }

    /// <summary>
    /// Accepts a forward command only if it differs from the last accepted one. It is refused on
    /// slopes and while the cart is still rolling. When the cart faces backward it is turned 180
    /// degrees. Pending waypoints are dropped so the next search starts from the new heading.
    /// </summary>
    public void AskMoveForward(Moving desiredMove)
    {
        if (movingLastState != desiredMove)
        {
            // Slope waypoints set cantStop, so a command given mid-ramp only shows the flat-rails
            // message and leaves the state unchanged.
            if (cantStop)
            {
                cantChangeDirection.Send();
                return;
            }
            // Any remaining speed blocks the change. For example, a cart going forward at
            // multiplier 0.6 must first be stopped; with brakingLerpSpeed 1 it reaches zero about
            // 0.6 seconds later, and then the new direction is accepted.
            if (speedModificator > 0)
            {
                needStop.Send();
                return;
            }
            // RotateBack also refreshes the probe points, so the search after this command already
            // looks along the new facing.
            if (movingLastStateRotation == Moving.Backward)
            {
                RotateBack();
            }
            moving = Moving.Forward;
            movingLastState = Moving.Forward;
            movingLastStateRotation = Moving.Forward;
            // Dropping the target makes Update clear inMove on its next frame, which lets FindWay
            // search again from the current position.
            if (waypoints.Count > 0)
            {
                waypoints.Clear();
            }
            // From now on FindWay is allowed to search for rails.
            justInstalled = false;
        }
    }
    /// <summary>
    /// Same checks as AskMoveForward. It also turns the cart when the current rotation state is
    /// Forward, or when no direction has been commanded yet, because the initial facing counts as
    /// forward.
    /// </summary>
    public void AskMoveBackward(Moving desiredMove)
    {
        if (movingLastState != desiredMove)
        {
            if (cantStop)
            {
                cantChangeDirection.Send();
                return;
            }
            if (speedModificator > 0)
            {
                needStop.Send();
                return;
            }
            // Example: a cart that was only ever stopped has movingLastStateRotation Stop, so
            // firstMove is what makes its first backward command turn it round.
            if (movingLastStateRotation == Moving.Forward || firstMove)
            {
                RotateBack();
            }
            moving = Moving.Backward;
            movingLastState = Moving.Backward;
            movingLastStateRotation = Moving.Backward;
            // Cleared only here, so after the first backward command only the rotation state
            // decides later turns.
            firstMove = false;
            if (waypoints.Count > 0)
            {
                waypoints.Clear();
            }
            justInstalled = false;
        }
    }
    /// <summary>
    /// Records the stop but does not touch the speed; Update then brakes the multiplier toward
    /// zero.
    /// </summary>
    public void AskStop(Moving desiredMove)
    {
        if (movingLastState != desiredMove)
        {
            if (cantStop)
            {
                cantChangeDirection.Send();
                return;
            }
            // FindWay keeps searching while stopped, because it checks only inMove, destroyed and
            // justInstalled. So the cart can coast into further cells while the multiplier decays,
            // and it stays put once the multiplier reaches zero.
            inMove = false;
            moving = Moving.Stop;
            movingLastState = Moving.Stop;
            if (waypoints.Count > 0)
            {
                waypoints.Clear();
            }
            justInstalled = false;
        }
    }

    /// <summary>
    /// Polling loop that runs for as long as the coroutine lives. A new search happens only while
    /// no waypoint is being approached, the cart is not wrecked, and some command has been
    /// accepted.
    /// </summary>
    IEnumerator FindWay()
    {
        while (true)
        {
            if (!inMove && !destroyed && !justInstalled)
            {
                CheckForRails();
            }
            // Waits at least 0.01 seconds, which in practice means a check at most once per frame.
            yield return new WaitForSeconds(0.01f);
        }
    }
    /// <summary>
    /// Block type found directly above the cell ahead; its solid flag decides whether a dead end
    /// crashes the cart and whether one generator branch applies.
    /// </summary>
    private BlockType forwardUpType;
    /// <summary>
    /// Names of the block types at the probe cells. Each Up name is two cells out and one up, and
    /// each Down name is one cell out and one down.
    /// </summary>
    private string forward;
    private string forwardUp;
    private string forwardDown;
    private string left;
    private string leftUp;
    private string leftDown;
    private string right;
    private string rightUp;
    private string rightDown;

    /// <summary>
    /// Reads the ten probe cells and picks the next waypoint. The branches are tried in order and
    /// the first match wins. The early ones are junctions where rails lie ahead and to one side;
    /// there a T_Rails piece under the cart decides the branch, and other pieces keep going
    /// straight. After them come straight track with generator boosts, then single turns to the
    /// right before the left, and last the off-track cases of crash, jump or wreck.
    /// </summary>
    private void CheckForRails()
    {
        // Each probe point is floored to an integer cell before indexing the world, so only whole
        // cells are compared.
        forwardUpType = world[Current(forwardTypeUp)].type;
        forward = world[Current(forwardDir)].type.name;
        forwardUp = world[Current(forwardDirUp)].type.name;
        forwardDown = world[Current(forwardDirDown)].type.name;
        right = world[Current(rightDir)].type.name;
        rightUp = world[Current(rightDirUp)].type.name;
        rightDown = world[Current(rightDirDown)].type.name;
        left = world[Current(leftDir)].type.name;
        leftUp = world[Current(leftDirUp)].type.name;
        leftDown = world[Current(leftDirDown)].type.name;

        // When the cell ahead reports the type name "Unknown", the cart is only asked to stop and
        // no waypoint is added.
        if (forward == "Unknown")
        {
            Stop();
        }
        else if
        (forward == "Rails" && forwardUp != "Rails" && forwardDown != "Rails" && right != "Rails" && rightUp == "Rails" && rightDown != "Rails" && left == "Rails" && leftUp != "Rails" && leftDown != "Rails")
        {
            // Junction with flat rails ahead and to the left, where the right side rises away. A
            // downward ray finds the piece under the cart. A T_Rails piece of type Left keeps the
            // cart straight and any other type turns it left; a non-junction piece keeps it
            // straight; with no hit at all, only a warning is logged and the search repeats on the
            // next poll.
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    // The RailsType is read from a child of the hit collider's object; a T_Rails
                    // piece without one would make this line fail.
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Left)
                    {
                        AddWaypoint(CurrentNormilized(forwardDir));
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilized(leftDir));
                        RotateLeft();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilized(forwardDir));
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward == "Rails" && forwardUp != "Rails" && forwardDown != "Rails" && right != "Rails" && rightUp != "Rails" && rightDown != "Rails" && left == "Rails" && leftUp != "Rails" && leftDown != "Rails")
        {
            // Same choice as the previous branch, for flat rails ahead and left with nothing on
            // the right.
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Left)
                    {
                        AddWaypoint(CurrentNormilized(forwardDir));
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilized(leftDir));
                        RotateLeft();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilized(forwardDir));
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward == "Rails" && forwardUp != "Rails" && forwardDown != "Rails" && right != "Rails" && rightUp != "Rails" && rightDown != "Rails" && left == "Rails" && leftUp == "Rails" && leftDown != "Rails")
        {
            // The left side climbs here, so the left turn uses the upward-slope target and pose.
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Left)
                    {
                        AddWaypoint(CurrentNormilized(forwardDir));
                    }
                    else
                    {
                        // The upstairs target sits one full unit above the floored y. For example,
                        // from y 5.5 it lands at y 6, so the next probes start one level higher.
                        AddWaypoint(CurrentNormilizedUpstears(leftDir));
                        RotateLeft();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilized(forwardDir));
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward == "Rails" && forwardUp != "Rails" && forwardDown != "Rails" && right != "Rails" && rightUp != "Rails" && rightDown != "Rails" && left != "Rails" && leftUp != "Rails" && leftDown == "Rails")
        {
            // The left side drops here, so the left turn uses the downward-slope target.
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Left)
                    {
                        AddWaypoint(CurrentNormilized(forwardDir));
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilizedDownstears(leftDir));
                        RotateLeft();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilized(forwardDir));
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward == "Rails" && forwardUp == "Rails" && forwardDown != "Rails" && right != "Rails" && rightUp == "Rails" && rightDown != "Rails" && left == "Rails" && leftUp != "Rails" && leftDown != "Rails")
        {
            // The next eight branches repeat the left-side junction choice for a rising track
            // ahead (the first four) and a falling track ahead (the last four). Only the slope
            // helper used for the straight-on target changes.
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Left)
                    {
                        // The track ahead climbs, so going straight takes the upstairs target and
                        // marks the cart as unable to stop.
                        AddWaypoint(CurrentNormilizedUpstears(forwardDir));
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilized(leftDir));
                        RotateLeft();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward == "Rails" && forwardUp == "Rails" && forwardDown != "Rails" && right != "Rails" && rightUp != "Rails" && rightDown != "Rails" && left == "Rails" && leftUp != "Rails" && leftDown != "Rails")
        {
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Left)
                    {
                        AddWaypoint(CurrentNormilizedUpstears(forwardDir));
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilized(leftDir));
                        RotateLeft();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward == "Rails" && forwardUp == "Rails" && forwardDown != "Rails" && right != "Rails" && rightUp != "Rails" && rightDown != "Rails" && left == "Rails" && leftUp == "Rails" && leftDown != "Rails")
        {
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Left)
                    {
                        AddWaypoint(CurrentNormilizedUpstears(forwardDir));
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilizedUpstears(leftDir));
                        RotateLeft();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward == "Rails" && forwardUp == "Rails" && forwardDown != "Rails" && right != "Rails" && rightUp != "Rails" && rightDown != "Rails" && left != "Rails" && leftUp != "Rails" && leftDown == "Rails")
        {
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Left)
                    {
                        AddWaypoint(CurrentNormilizedUpstears(forwardDir));
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilizedDownstears(leftDir));
                        RotateLeft();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward != "Rails" && forwardUp != "Rails" && forwardDown == "Rails" && right != "Rails" && rightUp == "Rails" && rightDown != "Rails" && left == "Rails" && leftUp != "Rails" && leftDown != "Rails")
        {
            // forward is not rails here but the cell below it is, so the straight-on direction is
            // a descent.
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Left)
                    {
                        // The downstairs target is 0.1 below the floored y. From y 5.5 it gives
                        // 4.9, which floors to the cell one level lower on the next search.
                        AddWaypoint(CurrentNormilizedDownstears(forwardDir));
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilized(leftDir));
                        RotateLeft();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilizedDownstears(forwardDir));
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward != "Rails" && forwardUp != "Rails" && forwardDown == "Rails" && right != "Rails" && rightUp != "Rails" && rightDown != "Rails" && left == "Rails" && leftUp != "Rails" && leftDown != "Rails")
        {
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Left)
                    {
                        AddWaypoint(CurrentNormilizedDownstears(forwardDir));
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilized(leftDir));
                        RotateLeft();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilizedDownstears(forwardDir));
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward != "Rails" && forwardUp != "Rails" && forwardDown == "Rails" && right != "Rails" && rightUp != "Rails" && rightDown != "Rails" && left == "Rails" && leftUp == "Rails" && leftDown != "Rails")
        {
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Left)
                    {
                        AddWaypoint(CurrentNormilizedDownstears(forwardDir));
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilizedUpstears(leftDir));
                        RotateLeft();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilizedDownstears(forwardDir));
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward != "Rails" && forwardUp != "Rails" && forwardDown == "Rails" && right != "Rails" && rightUp != "Rails" && rightDown != "Rails" && left != "Rails" && leftUp != "Rails" && leftDown == "Rails")
        {
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Left)
                    {
                        AddWaypoint(CurrentNormilizedDownstears(forwardDir));
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilizedDownstears(leftDir));
                        RotateLeft();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilizedDownstears(forwardDir));
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward == "Rails" && forwardUp != "Rails" && forwardDown != "Rails" && right == "Rails" && rightUp != "Rails" && rightDown != "Rails" && left != "Rails" && leftUp == "Rails" && leftDown != "Rails")
        {
            // The right-side junction group mirrors the left one. A T_Rails piece of type Right
            // keeps the cart straight and any other type turns it right.
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    // Unlike the left group, this compares against the Right type.
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
                    {
                        AddWaypoint(CurrentNormilized(forwardDir));
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilized(rightDir));
                        RotateRight();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilized(forwardDir));
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward == "Rails" && forwardUp != "Rails" && forwardDown != "Rails" && right == "Rails" && rightUp != "Rails" && rightDown != "Rails" && left != "Rails" && leftUp != "Rails" && leftDown != "Rails")
        {
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
                    {
                        AddWaypoint(CurrentNormilized(forwardDir));
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilized(rightDir));
                        RotateRight();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilized(forwardDir));
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward == "Rails" && forwardUp != "Rails" && forwardDown != "Rails" && right == "Rails" && rightUp == "Rails" && rightDown != "Rails" && left != "Rails" && leftUp != "Rails" && leftDown != "Rails")
        {
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
                    {
                        AddWaypoint(CurrentNormilized(forwardDir));
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilizedUpstears(rightDir));
                        RotateRight();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilized(forwardDir));
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward == "Rails" && forwardUp != "Rails" && forwardDown != "Rails" && right != "Rails" && rightUp != "Rails" && rightDown == "Rails" && left != "Rails" && leftUp != "Rails" && leftDown != "Rails")
        {
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
                    {
                        AddWaypoint(CurrentNormilized(forwardDir));
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilizedDownstears(rightDir));
                        RotateRight();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilized(forwardDir));
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward == "Rails" && forwardUp == "Rails" && forwardDown != "Rails" && right == "Rails" && rightUp != "Rails" && rightDown != "Rails" && left != "Rails" && leftUp == "Rails" && leftDown != "Rails")
        {
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
                    {
                        AddWaypoint(CurrentNormilizedUpstears(forwardDir));
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilized(rightDir));
                        RotateRight();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward == "Rails" && forwardUp == "Rails" && forwardDown != "Rails" && right == "Rails" && rightUp != "Rails" && rightDown != "Rails" && left != "Rails" && leftUp != "Rails" && leftDown != "Rails")
        {
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
                    {
                        AddWaypoint(CurrentNormilizedUpstears(forwardDir));
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilized(rightDir));
                        RotateRight();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward == "Rails" && forwardUp == "Rails" && forwardDown != "Rails" && right == "Rails" && rightUp == "Rails" && rightDown != "Rails" && left != "Rails" && leftUp != "Rails" && leftDown != "Rails")
        {
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
                    {
                        AddWaypoint(CurrentNormilizedUpstears(forwardDir));
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilizedUpstears(rightDir));
                        RotateRight();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward == "Rails" && forwardUp == "Rails" && forwardDown != "Rails" && right != "Rails" && rightUp != "Rails" && rightDown == "Rails" && left != "Rails" && leftUp != "Rails" && leftDown != "Rails")
        {
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
                    {
                        AddWaypoint(CurrentNormilizedUpstears(forwardDir));
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilizedDownstears(rightDir));
                        RotateRight();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilizedUpstears(forwardDir));
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward != "Rails" && forwardUp != "Rails" && forwardDown == "Rails" && right == "Rails" && rightUp != "Rails" && rightDown != "Rails" && left != "Rails" && leftUp == "Rails" && leftDown != "Rails")
        {
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
                    {
                        AddWaypoint(CurrentNormilizedDownstears(forwardDir));
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilized(rightDir));
                        RotateRight();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilizedDownstears(forwardDir));
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward != "Rails" && forwardUp != "Rails" && forwardDown == "Rails" && right == "Rails" && rightUp != "Rails" && rightDown != "Rails" && left != "Rails" && leftUp != "Rails" && leftDown != "Rails")
        {
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
                    {
                        AddWaypoint(CurrentNormilizedDownstears(forwardDir));
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilized(rightDir));
                        RotateRight();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilizedDownstears(forwardDir));
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward != "Rails" && forwardUp != "Rails" && forwardDown == "Rails" && right == "Rails" && rightUp == "Rails" && rightDown != "Rails" && left != "Rails" && leftUp != "Rails" && leftDown != "Rails")
        {
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
                    {
                        AddWaypoint(CurrentNormilizedDownstears(forwardDir));
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilizedUpstears(rightDir));
                        RotateRight();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilizedDownstears(forwardDir));
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward != "Rails" && forwardUp != "Rails" && forwardDown == "Rails" && right != "Rails" && rightUp != "Rails" && rightDown == "Rails" && left != "Rails" && leftUp != "Rails" && leftDown != "Rails")
        {
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
                    {
                        AddWaypoint(CurrentNormilizedDownstears(forwardDir));
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilizedDownstears(rightDir));
                        RotateRight();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilizedDownstears(forwardDir));
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward != "Rails" && forwardDown != "Rails" && right == "Rails" && rightUp != "Rails" && rightDown != "Rails" && left == "Rails" && leftUp != "Rails" && leftDown != "Rails")
        {
            // No rail ahead, but rails on both sides form a T across the cart's path. A T_Rails
            // piece of type Right sends the cart right and other types send it left; when the
            // piece under the cart is not a T_Rails, right is chosen.
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    // Here the type chooses between two turns rather than between straight and a
                    // turn.
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
                    {
                        AddWaypoint(CurrentNormilized(rightDir));
                        RotateRight();
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilized(leftDir));
                        RotateLeft();
                    }

                }
                else
                {
                    // Without a junction piece, the right side is preferred.
                    AddWaypoint(CurrentNormilized(rightDir));
                    RotateRight();
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward != "Rails" && forwardDown != "Rails" && right == "Rails" && rightUp == "Rails" && rightDown != "Rails" && left == "Rails" && leftUp != "Rails" && leftDown != "Rails")
        {
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
                    {
                        AddWaypoint(CurrentNormilizedUpstears(rightDir));
                        RotateRight();
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilized(leftDir));
                        RotateLeft();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilizedUpstears(rightDir));
                    RotateRight();
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward != "Rails" && forwardDown != "Rails" && right != "Rails" && rightUp != "Rails" && rightDown == "Rails" && left == "Rails" && leftUp != "Rails" && leftDown != "Rails")
        {
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
                    {
                        AddWaypoint(CurrentNormilizedDownstears(rightDir));
                        RotateRight();
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilized(leftDir));
                        RotateLeft();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilizedDownstears(rightDir));
                    RotateRight();
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward != "Rails" && forwardDown != "Rails" && right == "Rails" && rightUp != "Rails" && rightDown != "Rails" && left == "Rails" && leftUp == "Rails" && leftDown != "Rails")
        {
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
                    {
                        AddWaypoint(CurrentNormilized(rightDir));
                        RotateRight();
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilizedUpstears(leftDir));
                        RotateLeft();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilized(rightDir));
                    RotateRight();
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward != "Rails" && forwardDown != "Rails" && right == "Rails" && rightUp != "Rails" && rightDown != "Rails" && left != "Rails" && leftUp != "Rails" && leftDown == "Rails")
        {
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
                    {
                        AddWaypoint(CurrentNormilized(rightDir));
                        RotateRight();
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilizedDownstears(leftDir));
                        RotateLeft();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilized(rightDir));
                    RotateRight();
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward != "Rails" && forwardDown != "Rails" && right == "Rails" && rightUp == "Rails" && rightDown != "Rails" && left == "Rails" && leftUp == "Rails" && leftDown != "Rails")
        {
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
                    {
                        AddWaypoint(CurrentNormilizedUpstears(rightDir));
                        RotateRight();
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilizedUpstears(leftDir));
                        RotateLeft();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilizedUpstears(rightDir));
                    RotateRight();
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward != "Rails" && forwardDown != "Rails" && right != "Rails" && rightUp != "Rails" && rightDown == "Rails" && left != "Rails" && leftUp != "Rails" && leftDown == "Rails")
        {
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
                    {
                        AddWaypoint(CurrentNormilizedDownstears(rightDir));
                        RotateRight();
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilizedDownstears(leftDir));
                        RotateLeft();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilizedDownstears(rightDir));
                    RotateRight();
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward != "Rails" && forwardDown != "Rails" && right != "Rails" && rightUp != "Rails" && rightDown == "Rails" && left == "Rails" && leftUp == "Rails" && leftDown != "Rails")
        {
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down), out hit))
            {
                if (hit.collider.gameObject.CompareTag("T_Rails"))
                {
                    if (hit.collider.gameObject.transform.GetComponentInChildren<RailsType>().tRailsType == RailsType.TRails.Right)
                    {
                        AddWaypoint(CurrentNormilizedDownstears(rightDir));
                        RotateRight();
                    }
                    else
                    {
                        AddWaypoint(CurrentNormilizedUpstears(leftDir));
                        RotateLeft();
                    }

                }
                else
                {
                    AddWaypoint(CurrentNormilizedDownstears(rightDir));
                    RotateRight();
                }
            }
            else
            {
                Debug.LogWarning("I'm stuck");
            }
        }
        else if
        (forward == "Rails" && forwardUp != "Rails" && right != "Generator" && left != "Generator")
        {
            // Straight flat track with no generator on either side. It resets the top speed to 1,
            // but only once an active boost has run out.
            AddWaypoint(CurrentNormilized(forwardDir));
            // Mode 1 does not set speedUp, so plain track keeps re-arming this call. While a boost
            // is running it is skipped, which keeps the boost in effect.
            if (!speedUp)
            {
                SpeedUpGenerator(1);
            }
        }
        else if
        (forward == "Rails" && forwardUp == "Rails" && right != "Generator" && left != "Generator")
        {
            AddWaypoint(CurrentNormilizedUpstears(forwardDir));
            if (!speedUp)
            {
                SpeedUpGenerator(1);
            }
        }
        else if
        (forwardDown == "Rails" && right != "Generator" && left != "Generator")
        {
            AddWaypoint(CurrentNormilizedDownstears(forwardDir));
            if (!speedUp)
            {
                SpeedUpGenerator(1);
            }
        }
        else if
        (forward == "Rails" && forwardUp != "Rails" && right == "Generator" && left != "Generator")
        {
            // One generator beside the track gives mode 2; generators on both sides give mode 3
            // further down.
            AddWaypoint(CurrentNormilized(forwardDir));
            if (!speedUp)
            {
                SpeedUpGenerator(2);
            }
        }
        else if
        (forward == "Rails" && forwardUp == "Rails" && right == "Generator" && left != "Generator")
        {
            AddWaypoint(CurrentNormilizedUpstears(forwardDir));
            if (!speedUp)
            {
                SpeedUpGenerator(2);
            }
        }
        else if
        (forwardDown == "Rails" && right == "Generator" && left != "Generator")
        {
            AddWaypoint(CurrentNormilizedDownstears(forwardDir));
            if (!speedUp)
            {
                SpeedUpGenerator(2);
            }
        }
        else if
        (forward == "Rails" && forwardUp != "Rails" && right != "Generator" && left == "Generator")
        {
            AddWaypoint(CurrentNormilized(forwardDir));
            if (!speedUp)
            {
                SpeedUpGenerator(2);
            }
        }
        else if
        (forward == "Rails" && forwardUp == "Rails" && right != "Generator" && left == "Generator")
        {
            AddWaypoint(CurrentNormilizedUpstears(forwardDir));
            if (!speedUp)
            {
                SpeedUpGenerator(2);
            }
        }
        else if
        (forwardDown == "Rails" && right != "Generator" && left == "Generator")
        {
            AddWaypoint(CurrentNormilizedDownstears(forwardDir));
            if (!speedUp)
            {
                SpeedUpGenerator(2);
            }
        }
        else if
        (forward == "Rails" && forwardUp != "Rails" && right == "Generator" && left == "Generator" && !forwardUpType.solid)
        {
            // Both sides hold generators and the block above the next cell is not solid. If that
            // block is solid, later checks decide, and with no other rails around, the solid-block
            // crash branch wrecks the cart.
            AddWaypoint(CurrentNormilized(forwardDir));
            if (!speedUp)
            {
                SpeedUpGenerator(3);
            }
        }
        else if
        (forward == "Rails" && forwardUp == "Rails" && right == "Generator" && left == "Generator")
        {
            AddWaypoint(CurrentNormilizedUpstears(forwardDir));
            if (!speedUp)
            {
                SpeedUpGenerator(3);
            }
        }
        else if
        (forwardDown == "Rails" && right == "Generator" && left == "Generator")
        {
            AddWaypoint(CurrentNormilizedDownstears(forwardDir));
            if (!speedUp)
            {
                SpeedUpGenerator(3);
            }
        }
        else if
        (right == "Rails" && rightUp != "Rails")
        {
            // Single curves with no junction. Right is checked before left, and each side tries
            // flat, then rising, then falling rails.
            AddWaypoint(CurrentNormilized(rightDir));
            RotateRight();
        }
        else if
        (right == "Rails" && rightUp == "Rails")
        {
            AddWaypoint(CurrentNormilizedUpstears(rightDir));
            RotateRight();
        }
        else if
        (rightDown == "Rails")
        {
            AddWaypoint(CurrentNormilizedDownstears(rightDir));
            RotateRight();
        }
        else if
        (left == "Rails" && leftUp != "Rails")
        {
            AddWaypoint(CurrentNormilized(leftDir));
            RotateLeft();
        }
        else if
        (left == "Rails" && leftUp == "Rails")
        {
            AddWaypoint(CurrentNormilizedUpstears(leftDir));
            RotateLeft();
        }
        else if
        (leftDown == "Rails")
        {
            AddWaypoint(CurrentNormilizedDownstears(leftDir));
            RotateLeft();
        }
        else if
        (forwardUp != "Rails" && forwardUpType.solid)
        {
            // No rail continues in any direction and the block above the next cell is solid and is
            // not a rail, so the cart is wrecked as if it had hit a wall.
            DestroyMinecart();
        }
        else if
        (moving != Moving.Stop && !itemMotor.grounded && !jumped)
        {
            // The track ended in mid-air while a direction is commanded, so the cart is launched
            // once. jumped keeps this branch from firing again until a landing clears it.
            IsJumping();
        }
        else if
        (itemMotor.grounded && !destroyed)
        {
            // The track ended on the ground, or the cart is stopped at a dead end and grounded, so
            // it is wrecked.
            DestroyMinecart();
        }
    }
    /// <summary>
    /// Hands the cart to ItemMotor for a jump. Update then stops following waypoints and slides
    /// toward forwardDir with crash deceleration. FindWay keeps running, and the first rail found
    /// resets jumped and turns ItemMotor off again.
    /// </summary>
    private void IsJumping()
    {
        // Rolling sound is silenced and its pitch and volume are reset to the values Update uses
        // at rest.
        jumped = true;
        if (sound.isPlaying)
        {
            sound.pitch = 0.5f;
            sound.volume = 0.2f;
            sound.Stop();
        }
        itemMotor.enabled = true;
        // Example: with jumpVelocity 5 the launch velocity is 5 along the cart's facing plus 0.5
        // upward.
        itemMotor.velocity = transform.forward * jumpVelocity + transform.up * 0.5f;
    }

    /// <summary>
    /// Wrecks the cart. It swaps the static wheels for the animated ones, plays the destroy clip
    /// and the crash sound unless audio is muted, gives control to ItemMotor, and unmounts the
    /// player. The cart object itself is kept.
    /// </summary>
    private void DestroyMinecart()
    {
        // Set first, so that FindWay stops searching and OnMount refuses the cart from here on.
        destroyed = true;
        foreach (Transform wheel in wheels)
        {
            wheel.gameObject.SetActive(false);
        }
        foreach (GameObject wheel in wheelsAnimated)
        {
            wheel.SetActive(true);
        }

        if (sound.isPlaying)
        {
            sound.pitch = 0.5f;
            sound.volume = 0.2f;
            sound.Stop();
        }

        animation.Play(destroyAnimationName);
        if (!NGUITools.mute)
        {
            crashSound.Play();
        }
        itemMotor.enabled = true;
        // Stop is refused if the last waypoint was a slope, but destroyed already makes Update
        // brake at the crash rate either way.
        Stop();
        // UnMount does nothing when nobody is riding this cart.
        UnMount();
    }

    /// <summary>
    /// World-space probe points that UpdateDir fills from the current position and facing; Current
    /// floors them into cells for the world lookup.
    /// </summary>
    Vector3 forwardDir;
    Vector3 forwardDirUp;
    /// <summary>
    /// One cell ahead and one up, which differs from forwardDirUp's two ahead and one up; its
    /// block's solid flag is read through forwardUpType.
    /// </summary>
    Vector3 forwardTypeUp;
    Vector3 forwardDirDown;
    Vector3 leftDir;
    Vector3 leftDirUp;
    Vector3 leftDirDown;
    Vector3 rightDir;
    Vector3 rightDirUp;
    Vector3 rightDirDown;

    /// <summary>
    /// Editor-only markers for the three forward probes.
    /// </summary>
    private void OnDrawGizmos()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawSphere(forwardDir, 0.1f);
        Gizmos.DrawSphere(forwardDirUp, 0.1f);
        Gizmos.DrawSphere(forwardDirDown, 0.1f);
    }

    /// <summary>
    /// Sets the top speed for the current cell. Example with speedUpSpeed 1: mode 3 gives a ceiling
    /// of 2, mode 2 gives 1.5 and mode 1 gives 1. Update then eases the multiplier toward the
    /// ceiling at movementLerpSpeed per second, in either direction.
    /// </summary>
    private void SpeedUpGenerator(int mode)
    {
        // Only the generator modes start a boost; mode 1 merely restores the normal ceiling.
        if (mode != 1)
        {
            speedUp = true;
        }
        if (mode == 3)
        {
            maxSpeedModificator = 1 + speedUpSpeed;
        }
        else if (mode == 2)
        {
            maxSpeedModificator = 1 + (speedUpSpeed * 0.5f);
        }
        else if (mode == 1)
        {
            maxSpeedModificator = 1;
        }
        // The timer is refilled on every call, but Update counts it down only while speedUp is
        // set. A boost therefore lasts speedUpTimeSec after the generator that started it, since
        // callers skip further generators while it runs.
        t = speedUpTimeSec;
    }

    /// <summary>
    /// Half turn used when the commanded direction reverses. It refreshes the probe points at once
    /// because the cart is standing still and no arrival will do it.
    /// </summary>
    private void RotateBack()
    {
        transform.Rotate(new Vector3(0, 180f, 0));
        UpdateDir();
    }
    /// <summary>
    /// Quarter turns are applied when a side waypoint is chosen, so the cart faces the new
    /// direction before it moves. The probe points are refreshed in Update only after the waypoint
    /// is reached.
    /// </summary>
    private void RotateLeft()
    {
        transform.Rotate(new Vector3(0, -90f, 0));
    }
    private void RotateRight()
    {
        transform.Rotate(new Vector3(0, 90f, 0));
    }

    /// <summary>
    /// Sets the visual tilt of the cart body only; the parent transform, which the probes use,
    /// stays level.
    /// </summary>
    private void RotateChild(Vector3 rot)
    {
        childCart.localEulerAngles = rot;
    }

    private void MoveChild(Vector3 pos)
    {
        childCart.localPosition = pos;
    }

    /// <summary>
    /// Floors each component to the integer cell that contains the point, which is the key the
    /// world indexer takes.
    /// </summary>
    private Vector3i Current(Vector3 pos)
    {
        return Vector3i.Floor(pos);
    }

    /// <summary>
    /// Returns the centre of the cell containing pos and sets up the flat-track state: stopping is
    /// allowed again, ItemMotor is off, a jump counts as landed, and the body is level. Example:
    /// pos (10.7, 5.2, 4.9) gives (10.5, 5.5, 4.5).
    /// </summary>
    private Vector3 CurrentNormilized(Vector3 pos)
    {
        cantStop = false;
        itemMotor.enabled = false;
        jumped = false;
        RotateChild(new Vector3(0, 90f, 0));
        MoveChild(defaultChildOffset);
        Vector3i newPos = Vector3i.Floor(pos);
        Vector3 returnPos = new Vector3(newPos.X + 0.5f, newPos.Y + 0.5f, newPos.Z + 0.5f);
        return returnPos;
    }
    /// <summary>
    /// Climbing target: the cell's x and z centre at the floored y plus 1, with the body tilted -45
    /// degrees about z and raised. cantStop is set, so commands are refused until a flat cell is
    /// chosen again.
    /// </summary>
    private Vector3 CurrentNormilizedUpstears(Vector3 pos)
    {
        cantStop = true;
        itemMotor.enabled = false;
        jumped = false;
        RotateChild(new Vector3(0, 90f, -45f));
        MoveChild(defaultChildOffsetStairs);
        Vector3i newPos = Vector3i.Floor(pos);
        Vector3 returnPos = new Vector3(newPos.X + 0.5f, newPos.Y + 1f, newPos.Z + 0.5f);
        return returnPos;
    }
    /// <summary>
    /// Descending target: the cell's x and z centre at the floored y minus 0.1, so the cart drops
    /// into the cell below, with the body tilted +45 degrees and stopping blocked as on climbs.
    /// </summary>
    private Vector3 CurrentNormilizedDownstears(Vector3 pos)
    {
        cantStop = true;
        itemMotor.enabled = false;
        jumped = false;
        RotateChild(new Vector3(0, 90f, 45f));
        MoveChild(defaultChildOffsetStairs);
        Vector3i newPos = Vector3i.Floor(pos);
        Vector3 returnPos = new Vector3(newPos.X + 0.5f, newPos.Y - 0.1f, newPos.Z + 0.5f);
        return returnPos;
    }

    /// <summary>
    /// Computes the probe points from the cart's own axes. Example: at (10.5, 5.5, 3.5) facing +z
    /// with right along +x, the points floor to ahead (10,5,4), forwardDirUp (10,6,5),
    /// forwardTypeUp (10,6,4), forwardDirDown (10,4,4), right (11,5,3), rightUp (12,6,3) and left
    /// (9,5,3).
    /// </summary>
    private void UpdateDir()
    {
        forwardDir = transform.forward + transform.position;
        // The Up probes look two cells out because a climbing rail is detected in the cell beyond
        // the ramp, one level higher.
        forwardDirUp = transform.forward * 2 + transform.position + new Vector3(0, 1, 0);
        forwardTypeUp = transform.forward + transform.position + new Vector3(0, 1, 0);
        forwardDirDown = transform.forward + transform.position + new Vector3(0, -1, 0);
        leftDir = -transform.right + transform.position;
        leftDirUp = -transform.right * 2 + transform.position + new Vector3(0, 1, 0);
        leftDirDown = -transform.right + transform.position + new Vector3(0, -1, 0);
        rightDir = transform.right + transform.position;
        rightDirUp = transform.right * 2 + transform.position + new Vector3(0, 1, 0);
        rightDirDown = transform.right + transform.position + new Vector3(0, -1, 0);
    }

    /// <summary>
    /// Per-frame motion. It eases the multiplier, moves toward the current waypoint, refreshes the
    /// probes whenever no waypoint is pending, and then updates the wheels, animation, sound and
    /// boost timer. Everything freezes while an inventory window is open, including the boost
    /// countdown.
    /// </summary>
    public void Update()
    {
        if (inventory.isWindowOpen())
        {
            return;
        }
        // While stopped, normal braking applies on the rails and the faster crash rate applies
        // when wrecked or airborne; the last branch pins the multiplier at zero once braking has
        // brought it down.
        if (moving == Moving.Stop)
        {
            if (speedModificator > 0 && !destroyed && !jumped)
            {
                speedModificator -= Time.deltaTime * brakingLerpSpeed;
            }
            else if (speedModificator > 0 && (destroyed || jumped))
            {
                speedModificator -= Time.deltaTime * crashLerpSpeed;
            } else if (speedModificator <= 0)
            {
                speedModificator = 0;
            }
        }
        else
        {
            // While moving, the multiplier climbs toward the ceiling. With movementLerpSpeed 0.5,
            // going from 0 to 1 takes two seconds, and after a boost to 2 ends it takes two more
            // seconds to settle back to 1.
            if (speedModificator < maxSpeedModificator && !destroyed && !jumped)
            {
                speedModificator += Time.deltaTime * movementLerpSpeed;
            }
            else if (speedModificator > maxSpeedModificator && !destroyed && !jumped)
            {
                // Slows the cart back down after a generator boost lowers maxSpeedModificator.
                speedModificator -= Time.deltaTime * movementLerpSpeed;
            }
            else if (speedModificator > 0 && (destroyed || jumped))
            {
                speedModificator -= Time.deltaTime * crashLerpSpeed;
                if (speedModificator <= 0)
                {
                    speedModificator = 0;
                }
            }
        }
        // Example: movementSpeed 5, multiplier 1 and a 0.02 second frame give 0.1 units per frame,
        // so one cell takes 0.2 seconds.
        actualSpeed = Time.deltaTime * movementSpeed * speedModificator;
        // While wrecked or airborne, waypoints are ignored and the else branch keeps refreshing
        // the probes from the drifting position.
        if (waypoints.Count > 0 && !destroyed && !jumped)
        {
            inMove = true;
            targetPosition = waypoints[0];
            transform.position = Vector3.MoveTowards(transform.position, targetPosition, actualSpeed);
            // MoveTowards returns the target exactly once it is within one step, so this equality
            // test does succeed on arrival.
            if (transform.position == targetPosition)
            {
                // Clearing the target makes the next frame take the else branch, which refreshes
                // the probes and clears inMove so FindWay picks the next cell.
                waypoints.Clear();
            }
        }
        else
        {
            UpdateDir();
            inMove = false;
        }

        // With no rail to follow, the cart slides toward a point one unit ahead, recomputed every
        // frame, until the crash deceleration brings actualSpeed to zero. The wheel, sound and
        // boost updates below are skipped.
        if (destroyed || jumped)
        {
            transform.position = Vector3.MoveTowards(transform.position, forwardDir, actualSpeed);
            return;
        }
        else
        {
            foreach (Transform wheel in wheels)
            {
                // Each wheel turns about its local z axis by actualSpeed times deltaTime times
                // wheelRotation degrees.
                wheel.Rotate(0f, 0f, actualSpeed * Time.deltaTime * wheelRotation);
            }
            animation.Play(animationName);
            // Clip speed follows the multiplier, so the ride animation stops when the cart is at
            // rest.
            animation[animationName].speed = speedModificator;

            if (!NGUITools.mute && actualSpeed > 0)
            {
                // Mathf.Lerp clamps its factor to 0..1, so pitch rises from 0.5 to 1 and volume
                // from 0.2 to 0.5 as the multiplier goes from 0 to 1, and boosted speeds keep the
                // top values.
                sound.pitch = Mathf.Lerp(0.5f, 1f, speedModificator);
                sound.volume = Mathf.Lerp(0.2f, 0.5f, speedModificator);
                if (!sound.isPlaying)
                {
                    sound.Play();
                }
            }
            else if (sound.isPlaying)
            {
                sound.pitch = 0.5f;
                sound.volume = 0.2f;
                sound.Stop();
            }
        }
        // Counts down the boost; once t reaches zero, speedUp clears and the next plain-track cell
        // resets the ceiling to 1.
        if (speedUp)
        {
            if (t > 0)
            {
                t -= Time.deltaTime;
            }
            else if (t <= 0)
            {
                speedUp = false;
            }
        }
    }

    /// <summary>
    /// Runs after every Update has moved the cart, so the player is placed on the saddle's final
    /// position for the frame.
    /// </summary>
    public void LateUpdate()
    {
        if (!mounted)
        {
            return;
        }
        Vector3 pos = Vector3.zero;
        pos.x = saddlePivot.position.x;
        pos.y = saddlePivot.position.y;
        pos.z = saddlePivot.position.z;
        // Vector3.Slerp clamps its factor to 0..1, and Time.time exceeds 1 after the first second,
        // so in practice the player is set exactly on the saddle each frame.
        player.transform.position = Vector3.Slerp(player.transform.position, pos, Time.time);
    }
    /// <summary>
    /// The only place waypoints are added; CheckForRails calls it at most once per search.
    /// </summary>
    private void AddWaypoint(Vector3 position)
    {
        waypoints.Add(position);
    }
}
