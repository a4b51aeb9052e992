using System;
using UnityEngine;

namespace RAIN.Core
{
	/// <summary>
	/// Motion state plus per-frame accumulators. Forces and velocity overrides gathered during a
	/// frame are applied by Update and then cleared.
	/// </summary>
	public class Kinematic
	{
		// current motion state
		private Vector3	_position;
		private Vector3	_orientation;
		private Vector3	_velocity;
		private Vector3	_rotation;
		private Vector3	_acceleration;
		private Vector3	_angularAcceleration;

		// hard maximums, you can change them anywhere safely
		private float _maxSpeed				= 1;
		private float _maxRotationRate		= 360;
		private float _maxAcceleration		= 0.5f;
		private float _maxAngularAcceleration = 180;

		private float _stepUpHeight;

		// these record whether we need to set these overrides in the update loop
		private bool			_setVelocity;

		// these are totaled up each frame from separate forces and overrided in the update loop
		private Vector3			_linearForces;
		private Vector3			_linearVelocityForces;
		private Vector3			_angularForces;
		private Vector3			_angularVelocityForces;
		private bool			_maxAppliesToY; // depends on whether we are 2d or 3d

		// Provides a new empty Kinematic
		public Kinematic()
		{
			_position			= new Vector3();	
			_orientation		= new Vector3();
			_velocity			= new Vector3();
			_rotation			= new Vector3();
			_acceleration		= new Vector3();
			_angularAcceleration = new Vector3();		
		}

		// Copy Kinematic
		public Kinematic(Kinematic kcopy)
		{
			// _maxAppliesToY is not copied, so the copy clamps only in the xz plane until
			// MaxAppliesToY is set.
			_position			= kcopy._position;
			_orientation		= kcopy._orientation;
			_velocity			= kcopy._velocity;
			_rotation			= kcopy._rotation;
			_acceleration		= kcopy._acceleration;
			_angularAcceleration = kcopy._angularAcceleration;
			_maxSpeed			= kcopy._maxSpeed;
			_maxRotationRate	= kcopy._maxRotationRate;
			_maxAcceleration	= kcopy._maxAcceleration;
			_maxAngularAcceleration = kcopy._maxAngularAcceleration;
			_stepUpHeight		= kcopy._stepUpHeight;

			_linearForces		= kcopy._linearForces;
			_angularForces		= kcopy._angularForces;
			_linearVelocityForces	= kcopy._linearVelocityForces;
			_angularVelocityForces	= kcopy._angularVelocityForces;
			_setVelocity		= kcopy._setVelocity;
		}

		// Position
		public Vector3 Position
		{ 
			get { return _position; } 
			set { _position = value; } 
		}

		// Orientation
		public Vector3 Orientation
		{ 
			get { return _orientation; } 
			set { _orientation = MathUtils.WrapAngles(value); } 
		}

		// Velocity
		public Vector3 Velocity
		{ 
			get { return _velocity; } 
			set 
			{ 
				_velocity = value; 
				// Clamping happens only on set, so lowering MaxSpeed does not shrink a stored
				// velocity until the next set. Without MaxAppliesToY only xz is limited and y is
				// kept. With max 1, (3,5,4) becomes (0.6,5,0.8).
				if(_velocity.magnitude > _maxSpeed)
				{
					if(_maxAppliesToY)
					{
						_velocity.Normalize();
						_velocity *= _maxSpeed;
					}
					else
					{
						Vector3 newVelocity = new Vector3(_velocity.x, 0, _velocity.z);
						if(newVelocity.magnitude > _maxSpeed)
						{
							newVelocity.Normalize();
							newVelocity *= _maxSpeed;
							_velocity = new Vector3(newVelocity.x, _velocity.y, newVelocity.z);
						}
					}
				}
			} 
		}

		// this is just useful for inspecting, not something to set
		public float Speed
		{ 
			get { return _velocity.magnitude; }
		}

		public Vector3 Rotation
		{ 
			get { return _rotation; } 
			// Rotation is always clamped on all three axes.
			set { _rotation = value; if(_rotation.magnitude > _maxRotationRate) _rotation = _rotation.normalized * _maxRotationRate; } 
		}

		public Vector3 Acceleration
		{ 
			get { return _acceleration; } 
			set 
			{ 
				_acceleration = value; 
				if(_acceleration.magnitude > _maxAcceleration)
				{
					if(_maxAppliesToY)
					{
						_acceleration.Normalize();
						_acceleration *= _maxAcceleration;
					}
					else
					{
						Vector3 newAccel = new Vector3(_acceleration.x, 0, _acceleration.z);
						if(newAccel.magnitude > _maxAcceleration)
						{
							newAccel.Normalize();
							newAccel *= _maxAcceleration;
							_acceleration = new Vector3(newAccel.x, _acceleration.y, newAccel.z);
						}
					}
				}
			} 
		}

		public Vector3 AngularAcceleration
		{ 
			get { return _angularAcceleration; } 
			set { _angularAcceleration = value; if(_angularAcceleration.magnitude > _maxAngularAcceleration) _angularAcceleration = _angularAcceleration.normalized * _maxAngularAcceleration; } 
		}

		public bool MaxAppliesToY
		{ set { _maxAppliesToY = value; } }

		public float MaxSpeed
		{ 
			get { return _maxSpeed; } 
			set { _maxSpeed = value; } 
		}

		public float MaxRotationRate
		{ 
			get { return _maxRotationRate; } 
			set { _maxRotationRate = value; } 
		}

		public float MaxAcceleration
		{ set { _maxAcceleration = value; } }

		public float MaxAngularAcceleration
		{ set { _maxAngularAcceleration = value; } }
		
		public float StepUpHeight
		{ get { return _stepUpHeight; } set { _stepUpHeight = value; } }
		
		// set forces directly
		public void SetForces(Vector3 acceleration, Vector3 angularAcceleration)
		{
			_linearForces = acceleration;
			_angularForces = angularAcceleration;
		}

		// set velocity directly, used by steering module
		public void SetVelocity(Vector3 velocity, Vector3 rotation)
		{
			_setVelocity = true;
			_linearVelocityForces = velocity;
			_angularVelocityForces = rotation;
		}

		// set angular velocity directly, used by steering module
		public void SetAngularVelocity(Vector3 rotation)
		{
			_setVelocity = true;
			_angularVelocityForces = rotation;
		}

		// add velocity and reduce existing, preventing jumpiness and just paying attention to max speed
		public void AddVelocity(Vector3 velocity, Vector3 rotation, bool reduceExisting)
		{
			_setVelocity = true;

			if(reduceExisting)
			{
				float magnitude = velocity.magnitude;
				// A new velocity at or above MaxSpeed replaces whatever has built up. Otherwise
				// the built-up velocity is shortened to leave room: with max 1, built-up (2,0,0)
				// and new (0,0,0.4), the result is (0.6,0,0.4).
				if(magnitude >= MaxSpeed)
				{
					_linearVelocityForces = velocity;
				}
				else
				{
					float newMag = MaxSpeed - magnitude;
					// A zero vector normalises to zero, so with nothing built up this takes the +=
					// branch.
					Vector3 reducedVelocity = _linearVelocityForces.normalized * newMag;
					if(reducedVelocity.magnitude < _linearVelocityForces.magnitude)
					{
						_linearVelocityForces = reducedVelocity+velocity;
					}
					else
					{
						_linearVelocityForces += velocity;
					}
				}

				_angularVelocityForces += rotation;
			}
			else
			{
				_linearVelocityForces += velocity;
				_angularVelocityForces += rotation;
			}
		}

		// update this kinematic by some amount of time, and set the total resultant
		// forces back to zero
		public void Update(float deltaTime)
		{
			// Overrides apply only in frames where SetVelocity, SetAngularVelocity or AddVelocity
			// was called; otherwise velocity carries over.
			if(_setVelocity)
			{
				Velocity = _linearVelocityForces;
				Rotation = _angularVelocityForces;
			}

			// update - currently using Euler
			Position = Position + Velocity * deltaTime + Acceleration * (0.5f*deltaTime*deltaTime);
			Orientation = Orientation + Rotation * deltaTime + AngularAcceleration * (0.5f*deltaTime*deltaTime);
			Velocity = Velocity + Acceleration * deltaTime;
			Rotation = Rotation + AngularAcceleration * deltaTime;

			// set acceleration and angular acceleration to the accumulated forces
			Acceleration = _linearForces;
			AngularAcceleration = _angularForces;

			// Accumulators are zeroed, so forces must be resubmitted every frame.
			_angularVelocityForces = Vector3.zero;
			_linearVelocityForces = Vector3.zero;
			_linearForces = Vector3.zero;
			_angularForces = Vector3.zero;
			_setVelocity = false;
		}
	}
}
