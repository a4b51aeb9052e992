/*
 * Runs the shared vehicle start-up, then points its BoatMotor component back at this boat.
 */
using UnityEngine;

public class Boat : Vehicle
{
    protected override void Start()
    {
        base.Start();

        this.GetComponent<BoatMotor>().boat = this;
    }
}
