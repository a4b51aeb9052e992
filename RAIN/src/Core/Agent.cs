using System;
using UnityEngine;
using RAIN.Sensors;
using RAIN.Action;
using RAIN.Path;
using RAIN.Personality;

namespace RAIN.Core
{
	// Run time reference to a single agent, just a wrapper for the mind.
	public class Agent : PhysicalEntity	// with some being mobile
	{
		#region Private Member Data

		// internal members
		private string _id;
		private Mind _mind;
		private GameObject _avatar;
		private byte[] _brainBytes;

		// Used for movement and looking
		private PathManager _pathManager;

		// For mixing and matching personalities
		private PersonalityContext _personalityContext = new PersonalityContext();

		#endregion
		#region Constructors

		// Internal only
		internal Agent(GameObject rhs, Mind mind, PersonalityContext personalityContext)
		{
			_mind = mind;
			_avatar = rhs;

			// Replaces the instance from the field initialiser, including with null if the caller
			// passes null.
			_personalityContext = personalityContext;
		}

		#endregion

		#region Public Interface

		// Get personality state
		public PersonalityContext Personality
		{ get { return _personalityContext; } }

		// Returns the GameObject for the AI (read only)
		public GameObject Avatar
		{ get { return _avatar; } }

		// Get one sensor by name, return it so that it can be queried for memories directly
		public Sensor GetSensor(string sensorName)
		{
            if (_mind != null)
            {
                return _mind.GetSensor(sensorName);
            }
            return null;
		}

		// Add future interest
		public void GainInterestIn(string symbol)
		{
            if (_mind != null)
            {
                _mind.GainInterestIn(symbol);
            }
		}

		// Sense as part of running the mind
		public void Sense()
		{
            if (_mind != null)
            {
                _mind.Sense();
            }
		}

		// query aspects
		public void GetObjectWithAspect(string symbol, out GameObject aspectObject)
		{
            if (_mind != null)
            {
                // The out parameter must be assigned on every path, so the null-mind branch sets
                // null.
                _mind.GetObjectWithAspect(symbol, out aspectObject);
            }
            else
            {
                aspectObject = null;
            }
		}

		// move this agent over time, return true if there is no path manager or if it reports a successful move
		public bool Move(float deltaTime)
		{
			if(_pathManager != null)
            {
                return _pathManager.Move(this, deltaTime);
            }

			return true;
		}

		// look in a direction from this agent over time, return true if there is no path manager or if it reports success
		public bool Look(float deltaTime)
		{
			if(_pathManager != null)
            {
                return _pathManager.Look(this, deltaTime);
            }

			return true;
		}

		// Extensions to PhysicalEntity
		public ActionContext actionContext
		{
			get
			{
                if (_mind != null)
                {
                    return _mind.actionContext;
                }
                return null;
			}
		}

		public MoveLookTarget MoveTarget
		{
			set 
			{ 
				if(_pathManager != null)
                {
                    _pathManager.moveTarget = value;
                }
			}
		}

		public MoveLookTarget LookTarget
		{ 
			set 
			{ 
				if(_pathManager != null)
                {
                    _pathManager.lookTarget = value;
                }
			}
		}

		#endregion

		#region Exception Thrower

		public class NotAnAgentException : Exception
		{
			public NotAnAgentException() : base() {}
		}

		#endregion

		#region Internal Methods

		internal void SetBrainBytes(byte[] brainBytes)
		{
			_brainBytes = brainBytes;
		}

		internal void CacheBrainScalars()
		{
			// SetBrainBytes must be given a non-empty array before this, StartAI, Think or Act;
			// otherwise each throws NotAnAgentException.
			if(_brainBytes == null || _brainBytes.Length == 0)
			{
				throw new NotAnAgentException();
			}

			if (_avatar != null)
            {
                // GetComponentInChildren also checks the avatar itself. Until this runs, or when
                // no PathManager is found, Move and Look return true and MoveTarget and LookTarget
                // drop their values.
                _pathManager = _avatar.GetComponentInChildren<PathManager>();
            }

            if (_mind != null)
            {
                // The path manager is looked up before the mind is initialised, so it is already
                // in place when the mind gets this agent.
                _mind.Init(this);
            }
		}

		internal void StartAI()
		{
			// A missing mind is a silent no-op, but a missing brain always throws.
			if(_brainBytes == null || _brainBytes.Length == 0)
			{
				throw new NotAnAgentException();
			}

            if (_mind != null)
            {
                _mind.StartAI(this);
            }
		}

		internal void Think(float deltaTime)
		{
			if(_brainBytes == null || _brainBytes.Length == 0)
			{
				throw new NotAnAgentException();
			}

            if (_mind != null)
            {
                _mind.Think(this, deltaTime);
            }
		}

		internal void Act(float deltaTime)
		{
			if(_brainBytes == null || _brainBytes.Length == 0)
			{
				throw new NotAnAgentException();
			}

            if (_mind != null)
            {
                _mind.Act(this, deltaTime);
            }
		}

		#endregion
	}
}
