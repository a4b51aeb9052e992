/*
 * A raycast sensor that, on its Enter and Stay callbacks, records evidence for the object's
 * Entity, kept for persistenceTime. It does so only if the object has an Entity and CanSee passes;
 * exits record nothing.
 */
using System;
using UnityEngine;
using Type = System.Type;
using RAIN.Core;
using RAIN.Ontology;
using RAIN.Belief;

namespace RAIN.Sensors
{
	[AddComponentMenu("RAIN/Sensors/BoxSensor")]
    [RequireComponent(typeof(BoxCollider))]
    [RequireComponent(typeof(Rigidbody))]
    public class BoxSensor : RaycastSensor
    {
        public void Start()
        {
            boxCollider = gameObject.GetComponent<BoxCollider>();
        }

        protected virtual bool CreateEvidence( GameObject evidence )
        {
            Entity evidenceEntity = evidence.GetComponent<Entity>();

            // Short-circuits in order, so an object without an Entity is never tested by CanSee,
            // and an unseen object adds no evidence.
            return evidenceEntity != null && CanSee( evidence ) && AddEvidence( evidenceEntity, persistenceTime );
        }

        protected override void Enter( GameObject evidence )
        {
            CreateEvidence( evidence );
        }

        protected override void Stay( GameObject evidence )
        {
            CreateEvidence( evidence );
        }

        protected override void Exit( GameObject evidence )
        {
        }

        private BoxCollider boxCollider;
    }
}
