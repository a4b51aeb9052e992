// Stand-in for RAIN's motion types used by part 012: the avatar controller base, the kinematic controller and the steering behaviours.
using System.Collections.Generic;
using UnityEngine;
using RAIN.Core;

namespace RAIN.Motion
{
    /// <summary>
    /// Moves an avatar from an agent's Kinematic: reads the avatar in, integrates, writes it back.
    /// </summary>
    public abstract class AvatarController : MonoBehaviour
    {
        public enum enumControllerType { MoveLookController, MoveController, LookController }

        public enumControllerType controllerType = enumControllerType.MoveLookController;

        public abstract void UpdateFromAvatar(Agent agent, float deltaTime);
        public abstract void CalculatePhysics(Agent agent, float deltaTime);
        public abstract void ApplyPhysicsToAvatar(Agent agent, float deltaTime);
    }

    /// <summary>
    /// The controller for an avatar without a CharacterController: the transform follows the
    /// Kinematic, which is what AICustomController does.
    /// </summary>
    public class AIKinematicController : AICustomController
    {
    }
}

namespace RAIN.Motion.Instantaneous
{
    /// <summary>
    /// A velocity and an angular velocity (degrees per second) asked for by a steering behaviour.
    /// </summary>
    public class Steering
    {
        public Vector3 Velocity { get; set; }
        public Vector3 AngularVelocity { get; set; }

        public static Steering operator *(Steering s, float f)
        {
            return new Steering { Velocity = s.Velocity * f, AngularVelocity = s.AngularVelocity * f };
        }

        public static Steering operator +(Steering a, Steering b)
        {
            return new Steering { Velocity = a.Velocity + b.Velocity, AngularVelocity = a.AngularVelocity + b.AngularVelocity };
        }
    }

    /// <summary>
    /// Arrive: full speed towards the target, slowing inside slowRadius, stopping inside arriveRadius.
    /// timeToTarget above 0 caps the speed so the target is reached in that time.
    /// </summary>
    public class SB_Arrive
    {
        float _timeToTarget, _slowRadius, _arriveRadius;

        public SB_Arrive(float timeToTarget, float slowRadius, float arriveRadius)
        {
            _timeToTarget = timeToTarget;
            _slowRadius = slowRadius;
            _arriveRadius = arriveRadius;
        }

        public Steering Steer(Kinematic self, Kinematic target)
        {
            Steering result = new Steering { Velocity = Vector3.zero, AngularVelocity = Vector3.zero };
            if (target == null) return result;
            Vector3 direction = target.Position - self.Position;
            float distance = direction.magnitude;
            if (distance <= _arriveRadius) return result;
            float speed = self.MaxSpeed;
            if (_slowRadius > 0 && distance < _slowRadius) speed *= distance / _slowRadius;
            if (_timeToTarget > 0) speed = Mathf.Min(speed, distance / _timeToTarget);
            result.Velocity = direction.normalized * speed;
            return result;
        }
    }

    /// <summary>
    /// Face: turns towards the target at gain times the remaining angle per second, never past it.
    /// </summary>
    public class SB_Face
    {
        float _deltaTime, _gain, _closeEnoughAngle;

        public SB_Face(float deltaTime, float gain, float closeEnoughAngle)
        {
            _deltaTime = deltaTime;
            _gain = gain;
            _closeEnoughAngle = closeEnoughAngle;
        }

        public Steering Steer(Kinematic self, Kinematic target)
        {
            Steering result = new Steering { Velocity = Vector3.zero, AngularVelocity = Vector3.zero };
            if (target == null) return result;
            Vector3 angles = MathUtils.WrapAngles(MathUtils.GetLookAtVector(self, target) - self.Orientation);
            if (angles.magnitude <= _closeEnoughAngle) return result;
            Vector3 rate = angles * _gain;
            if (_deltaTime > 0 && rate.magnitude * _deltaTime > angles.magnitude) rate = angles / _deltaTime;
            result.AngularVelocity = rate;
            return result;
        }
    }

    /// <summary>
    /// Avoid: predicts where the agent will be and pushes it away from obstacles it would come
    /// within avoidRadius (plus both radii) of.
    /// </summary>
    public class SB_Avoid
    {
        float _avoidRadius, _maxPredictTime, _predictTime;

        public SB_Avoid(float avoidRadius, float maxPredictTime, float predictTime)
        {
            _avoidRadius = avoidRadius;
            _maxPredictTime = maxPredictTime;
            _predictTime = predictTime;
        }

        public Steering Steer(Agent agent, float colliderRadius, float strength, ICollection<PhysicalEntity> obstacles)
        {
            Steering result = new Steering { Velocity = Vector3.zero, AngularVelocity = Vector3.zero };
            Kinematic self = agent.Kinematic;
            Vector3 future = self.Position + self.Velocity * Mathf.Min(_predictTime, _maxPredictTime);
            Vector3 push = Vector3.zero;
            foreach (PhysicalEntity obstacle in obstacles)
            {
                if (obstacle == null || obstacle.Kinematic == null) continue;
                Vector3 away = future - obstacle.Kinematic.Position;
                away.y = 0;
                float reach = _avoidRadius + colliderRadius + obstacle.Radius;
                float distance = away.magnitude;
                if (distance >= reach || distance < 0.0001f) continue;
                push += away.normalized * ((reach - distance) / reach);
            }
            result.Velocity = push * (self.MaxSpeed * strength);
            return result;
        }
    }
}
