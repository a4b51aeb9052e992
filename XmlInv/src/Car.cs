/*
 * Drives a mountable car's wheels, speed readout, engine sound, idle animation and fuel use, with
 * fuel read from the "Fuel" entry of a tagged inventory object. Start finds the inventory and
 * fills the fuel UI. OnMount starts a fuel loop, and LateUpdate spins the wheels only while
 * mounted. The overridden UpdateAudio coroutine works out canDrive about once a second.
 * ConsumeFuel reads that flag, so fuel is only used when the audio loop has last found the car
 * drivable. The two warning messages are static, so every car shares them.
 */
using System;
using System.Linq;
using System.Collections;
using UnityEngine;

public class Car : Vehicle 
{
    public GameObject[] wheels;
    public float wheelRotation = 100f;

    public new Animation animation;
    public string idleAnimationName;
    public string idleWipersAnimationName;

    public UIFilledSprite filledBar;
    public UILabel countLabel;
    public UILabel speedLabel;

    public GameObject audioSource;

    public CharacterController controller;

    private float wheelRotationSpeed;

    private AudioSource sound;

    private Coroutine fuelLoop;

    public bool canDrive;

    public InventoryCollector inventory { get; protected set; }

    /// <summary>
    /// Read from the inventory on every access, so it needs the inventory that Start assigns and
    /// always shows the current count.
    /// </summary>
    private int fuelCount {
        get { return inventory.Count("Fuel", 0); }
    }

    private float fuelDurabilityFillAmount {
        get { return inventory.DurabilityFillAmount("Fuel", 0); }
    }

    /// <summary>
    /// Static and shared by all cars, so one car's repeated warnings and another's go through the
    /// same timed message objects.
    /// </summary>
    private static Notify.TimedMessage fuelWarning;
    private static Notify.TimedMessage waterWarning;

    protected override void Start() {
        base.Start ();

        sound = audioSource.GetComponent<AudioSource> ();

        // This is a bit of a hack. We need a refernce to the inventory, 
        //so we'll grab it off the tagged object from the prefab.
        GameObject inventoryObject = GameObject.FindWithTag("Inventory");
        inventory = inventoryObject.GetComponent<InventoryCollector>();

        // The ?? keeps the message objects made by the first car to start; later cars reuse them
        // instead of making new ones.
        fuelWarning = fuelWarning ?? new Notify.TimedMessage(T.UI("Not enough Fuel!"), Color.red, 2f);
        waterWarning = waterWarning ?? new Notify.TimedMessage(T.UI("Can't drive in water!"), Color.red, 2f);
        
        speedLabel.color = Color.red;
        
        // Fills the fuel label and bar right away, before the first pass of the audio loop.
        UpdateFuelCount ();
    }

    protected override void OnMount() {
        // A second mount while already mounted returns here, so it neither remounts nor restarts
        // the fuel loop.
        if (mounted) {
            return;
        }

        base.OnMount ();
        // UnMount does not stop fuelLoop, so a loop from an earlier mount may still be running and
        // is stopped before a new one starts.
        if (fuelLoop != null) StopCoroutine(fuelLoop);
        fuelLoop = StartCoroutine(ConsumeFuel());

        UpdateFuelCount ();
    }

    protected override void UnMount() {
        if (!mounted) {
            return;
        }

        base.UnMount ();
        // Sound and animation keep running for 10 s after the driver leaves; StopDelay then stops
        // them unless the car was mounted again.
        StartCoroutine (StopDelay ());
    }

    private IEnumerator StopDelay() {
        yield return new WaitForSeconds(10f);

        // A remount within the 10 s leaves sound, animation and the label colour as the audio loop
        // set them.
        if (mounted) {
            yield break;
        }

        if (sound.isPlaying) sound.Stop ();
        if (animation.isPlaying) animation.Stop ();

        speedLabel.color = Color.red;
    }

    protected override void LateUpdate() {
        // An unmounted car also skips the base LateUpdate.
        if (!mounted) {
            return;
        }

        base.LateUpdate ();

        // Converting to local space makes z the forward speed. For example, z = 3 shows "30" on
        // the label, and with wheelRotation 100 and a 0.02 s frame it turns each wheel 6 degrees.
        Vector3 velocity = transform.InverseTransformDirection(vehicleMotor.GetDirection());
        
        foreach (var wheel in wheels)
        {
            wheel.transform.Rotate(0, 0, velocity.z * Time.deltaTime * wheelRotation);
        }

        if (speedLabel != null) {
            speedLabel.text = (velocity.z * 10).ToString("f0");
        }
    }

    private void UpdateFuelCount() {
        if (countLabel != null) {
            countLabel.text = fuelCount.ToString ();
        }

        if (filledBar != null) {
            filledBar.fillAmount = fuelDurabilityFillAmount;

            // Bands: above 0.6 is green, above 0.3 up to 0.6 is yellow, and 0.3 or less is red.
            // For example, exactly 0.6 is yellow.
            if (fuelDurabilityFillAmount > 0.6f) {
                filledBar.color = Color.green;
            }
            else if (fuelDurabilityFillAmount > 0.3f) {
                filledBar.color = Color.yellow;
            }
            else {
                filledBar.color = Color.red;
            }
        }
    }

    protected override IEnumerator UpdateAudio()
    {
        while (true) {
            yield return new WaitForEndOfFrame();

            int count = fuelCount;
            // This flag is the only gate ConsumeFuel checks; it needs fuel, dry ground and a
            // driver.
            canDrive = count > 0 && !vehicleMotor.swimming.swimming && mounted;

            if (count <= 0) {
                // Sent on every pass with no fuel, whether or not anyone is mounted.
                fuelWarning.Send();
            }

            if (vehicleMotor.swimming.swimming && mounted) {
                waterWarning.Send();
            }

            if (canDrive) {
                // Mute only silences the engine; the animation and the green label still follow
                // canDrive.
                if (!NGUITools.mute) {
                    if (!sound.isPlaying) {
                        sound.Play ();
                    }
                }
                else {
                    if (sound.isPlaying) {
                        sound.Stop ();
                    }
                }

                if (!animation.isPlaying) {
                    animation.Play ();
                }

                // Crossfades to the idle clip only when there is no weather and the default clip
                // is not already the idle one; every other case crossfades to the wipers clip over
                // 0.3 s.
                if (!WeatherController.isWeather && animation.clip.name != idleAnimationName)
                {
                    animation.CrossFade(idleAnimationName, 0.3f);
                }
                else
                {
                    animation.CrossFade(idleWipersAnimationName, 0.3f);
                }
                
                speedLabel.color = Color.green;
            }
            else {
                if (sound.isPlaying) {
                    sound.Stop ();
                }

                if (animation.isPlaying) {
                    animation.Stop ();
                }

                speedLabel.color = Color.red;
            }

            // Refreshes the fuel UI on each pass, whether or not the car can drive.
            UpdateFuelCount ();

            yield return new WaitForSeconds(1f);
        }
    }

    /// <summary>
    /// One fuel unit is used every 10 s while the car can be driven. A mount replaces the loop
    /// of the mount before, so only one runs.
    /// </summary>
    private IEnumerator ConsumeFuel() {
        while (true) {
            yield return new WaitForSeconds(10f);

            // Fuel drops only while canDrive is true. For example, 10 units last at least 100 s of
            // drivable time.
            if (canDrive) {
                inventory.Consume("Fuel", 0, 1);
                UpdateFuelCount();
            }
        }
    }
}
