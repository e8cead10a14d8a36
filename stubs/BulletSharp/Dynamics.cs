// Stand-in for the BulletSharp rigid-body world that the bridge's physics operators use. The
// world keeps Bullet's fixed-sub-step clock (an accumulator of simulated time that runs whole
// fixed steps and carries the rest to the next call), gravity as a per-body force, per-second
// damping and 6-dof springs itself, and hands each sub-step's integration and constraint solving
// to the Jitter2 physics engine.
using System;
using System.Collections.Generic;
using Jitter2.Dynamics;
using Jitter2.Dynamics.Constraints;
using Jitter2.LinearMath;
using N = System.Numerics;
using JWorld = Jitter2.World;
using JBody = Jitter2.Dynamics.RigidBody;

namespace BulletSharp
{
    [Flags]
    public enum CollisionFlags
    {
        None = 0,
        StaticObject = 1,
        KinematicObject = 2,
        /// <summary>
        /// Not honoured: a body with this flag still takes part in contacts.
        /// </summary>
        NoContactResponse = 4,
    }

    /// <summary>
    /// The group and mask passed to AddRigidBody are ignored, so every body can collide with every
    /// other.
    /// </summary>
    [Flags]
    public enum CollisionFilterGroups
    {
        None = 0,
        DefaultFilter = 1,
        StaticFilter = 2,
        KinematicFilter = 4,
        DebrisFilter = 8,
        SensorTrigger = 16,
        CharacterFilter = 32,
        ObstacleFilter = 64,
        AllFilter = -1,
    }

    /// <summary>
    /// Stored only: Jitter2 deactivation is switched off, so bodies never sleep, and
    /// DisableSimulation does not stop a body from being stepped.
    /// </summary>
    public enum ActivationState
    {
        Undefined = 0,
        ActiveTag = 1,
        IslandSleeping = 2,
        WantsDeactivation = 3,
        DisableDeactivation = 4,
        DisableSimulation = 5,
    }

    public enum RotateOrder { XYZ = 0, XZY, YXZ, YZX, ZXY, ZYX }

    /// <summary>
    /// The configuration, dispatcher, broadphase and solver classes are empty and the world ignores
    /// them. Collision and solving are all done by Jitter2.
    /// </summary>
    public abstract class CollisionConfiguration : IDisposable { public virtual void Dispose() { } }
    public class DefaultCollisionConfiguration : CollisionConfiguration { }
    public class CollisionDispatcher : IDisposable
    {
        public CollisionDispatcher(CollisionConfiguration configuration) { }
        public void Dispose() { }
    }
    public abstract class OverlappingPairCache : IDisposable { public virtual void Dispose() { } }
    public class HashedOverlappingPairCache : OverlappingPairCache { }
    public abstract class BroadphaseInterface : IDisposable { public virtual void Dispose() { } }
    public class DbvtBroadphase : BroadphaseInterface
    {
        public DbvtBroadphase(OverlappingPairCache pairCache) { }
    }
    public abstract class ConstraintSolver : IDisposable { public virtual void Dispose() { } }
    public class SequentialImpulseConstraintSolver : ConstraintSolver { }

    public abstract class MotionState
    {
        public abstract Matrix WorldTransform { get; set; }
    }

    /// <summary>Graphics transform = centre-of-mass transform followed by the centre-of-mass offset.</summary>
    public class DefaultMotionState : MotionState
    {
        public Matrix GraphicsWorldTrans;
        public Matrix CenterOfMassOffset;

        public DefaultMotionState(Matrix startTrans, Matrix centerOfMassOffset)
        {
            GraphicsWorldTrans = startTrans;
            CenterOfMassOffset = centerOfMassOffset;
        }

        public override Matrix WorldTransform
        {
            get { return Matrix.Invert(CenterOfMassOffset) * GraphicsWorldTrans; }
            set { GraphicsWorldTrans = CenterOfMassOffset * value; }
        }
    }

    public class RigidBodyConstructionInfo
    {
        public float Mass;
        public MotionState MotionState;
        public CollisionShape CollisionShape;
        public Vector3 LocalInertia;
        public float Friction = 0.5f;
        public float RollingFriction;
        public float Restitution;
        public float LinearDamping;
        public float AngularDamping;

        public RigidBodyConstructionInfo(float mass, MotionState motionState, CollisionShape collisionShape, Vector3 localInertia)
        {
            Mass = mass;
            MotionState = motionState;
            CollisionShape = collisionShape;
            LocalInertia = localInertia;
        }
    }

    public class RigidBody
    {
        internal N.Vector3 Position;
        internal N.Quaternion Rotation = N.Quaternion.Identity;
        internal N.Vector3 InvInertiaLocal;
        internal JBody JitterBody;
        private float linearDamping, angularDamping;

        public RigidBody(RigidBodyConstructionInfo info)
        {
            MotionState = info.MotionState;
            CollisionShape = info.CollisionShape;
            InvMass = info.Mass != 0f ? 1f / info.Mass : 0f;
            var li = info.LocalInertia;
            InvInertiaLocal = new N.Vector3(li.X != 0f ? 1f / li.X : 0f, li.Y != 0f ? 1f / li.Y : 0f, li.Z != 0f ? 1f / li.Z : 0f);
            Friction = info.Friction;
            RollingFriction = info.RollingFriction;
            Restitution = info.Restitution;
            LinearDamping = info.LinearDamping;
            AngularDamping = info.AngularDamping;
            if (info.Mass == 0f)
                CollisionFlags |= CollisionFlags.StaticObject;
            WorldTransform = MotionState != null ? MotionState.WorldTransform : Matrix.Identity;
        }

        public MotionState MotionState { get; set; }
        public CollisionShape CollisionShape { get; }
        public CollisionFlags CollisionFlags { get; set; }
        public ActivationState ActivationState { get; set; } = ActivationState.ActiveTag;
        public float InvMass { get; private set; }
        public float Friction { get; set; }
        public float RollingFriction { get; set; }
        public float Restitution { get; set; }
        public float LinearDamping { get { return linearDamping; } set { linearDamping = Math.Clamp(value, 0f, 1f); } }
        public float AngularDamping { get { return angularDamping; } set { angularDamping = Math.Clamp(value, 0f, 1f); } }
        public Vector3 LinearVelocity { get; set; }
        public Vector3 AngularVelocity { get; set; }
        public Vector3 Gravity { get; set; }
        public Vector3 TotalForce { get; private set; }
        public Vector3 TotalTorque { get; private set; }
        /// <summary>
        /// AngularFactor, AnisotropicFriction, RollingFriction, the sleeping and CCD thresholds and
        /// the solver settings below are stored but never used, unlike in Bullet.
        /// </summary>
        public Vector3 AngularFactor { get; set; } = new Vector3(1, 1, 1);
        public Vector3 AnisotropicFriction { get; set; } = new Vector3(1, 1, 1);
        public float LinearSleepingThreshold { get; set; } = 0.8f;
        public float AngularSleepingThreshold { get; set; } = 1.0f;
        public float CcdMotionThreshold { get; set; }
        public float CcdSquareMotionThreshold => CcdMotionThreshold * CcdMotionThreshold;
        public float CcdSweptSphereRadius { get; set; }
        public float ContactProcessingThreshold { get; set; } = float.MaxValue;
        public int ContactSolverType { get; set; }
        public int FrictionSolverType { get; set; }
        public int CompanionId { get; set; } = -1;
        public int IslandTag { get; set; } = -1;
        public float HitFraction { get; set; } = 1f;
        public float DeactivationTime { get; set; }
        public bool WantsSleeping => false;
        public bool IsActive => ActivationState != ActivationState.IslandSleeping && ActivationState != ActivationState.DisableSimulation;
        public bool IsKinematicObject => (CollisionFlags & CollisionFlags.KinematicObject) != 0;
        public bool IsStaticObject => (CollisionFlags & CollisionFlags.StaticObject) != 0;
        internal bool IsDynamic => !IsKinematicObject && !IsStaticObject;

        /// <summary>The centre-of-mass transform.</summary>
        public Matrix WorldTransform
        {
            get { return Matrix.FromRotationTranslation(Rotation, Position); }
            set { Rotation = value.Rotation; Position = new N.Vector3(value.M41, value.M42, value.M43); }
        }
        public Matrix CenterOfMassTransform { get { return WorldTransform; } set { WorldTransform = value; } }
        public Vector3 CenterOfMassPosition => Vector3.FromNumerics(Position);
        public Matrix InterpolationWorldTransform => WorldTransform;
        public Vector3 InterpolationLinearVelocity => LinearVelocity;
        public Vector3 InterpolationAngularVelocity => AngularVelocity;
        public Quaternion Orientation => new Quaternion(Rotation.X, Rotation.Y, Rotation.Z, Rotation.W);
        public Vector3 InvInertiaDiagLocal => Vector3.FromNumerics(InvInertiaLocal);

        /// <summary>R^T * diag(inverse local inertia) * R, row-vector layout.</summary>
        public Matrix InvInertiaTensorWorld
        {
            get
            {
                var r = N.Matrix4x4.CreateFromQuaternion(Rotation);
                var d = N.Matrix4x4.CreateScale(InvInertiaLocal);
                return Matrix.FromNumerics(N.Matrix4x4.Transpose(r) * d * r);
            }
        }

        internal N.Vector3 ApplyInvInertiaWorld(N.Vector3 v)
        {
            var local = N.Vector3.Transform(v, N.Quaternion.Conjugate(Rotation));
            return N.Vector3.Transform(local * InvInertiaLocal, Rotation);
        }

        public void ApplyGravity()
        {
            if (IsDynamic)
                ApplyCentralForce(Gravity * (InvMass != 0f ? 1f / InvMass : 0f));
        }

        public void ApplyCentralForce(Vector3 force)
        {
            TotalForce = TotalForce + force;
        }

        public void ClearForces()
        {
            TotalForce = Vector3.Zero;
            TotalTorque = Vector3.Zero;
        }

        /// <summary>Velocities lose (1 - damping) per second, applied before the forces, as Bullet does.</summary>
        internal void IntegrateVelocities(float dt)
        {
            var v = LinearVelocity.ToNumerics() * (float)Math.Pow(1.0 - linearDamping, dt);
            var w = AngularVelocity.ToNumerics() * (float)Math.Pow(1.0 - angularDamping, dt);
            v += TotalForce.ToNumerics() * InvMass * dt;
            w += ApplyInvInertiaWorld(TotalTorque.ToNumerics()) * dt;
            LinearVelocity = Vector3.FromNumerics(v);
            AngularVelocity = Vector3.FromNumerics(w);
        }

        internal void ApplyImpulse(N.Vector3 linear, N.Vector3 angular)
        {
            if (!IsDynamic) return;
            LinearVelocity = Vector3.FromNumerics(LinearVelocity.ToNumerics() + linear * InvMass);
            AngularVelocity = Vector3.FromNumerics(AngularVelocity.ToNumerics() + ApplyInvInertiaWorld(angular));
        }

        internal void Attach(JWorld world)
        {
            JitterBody = world.CreateRigidBody();
            JitterBody.AffectedByGravity = false;
            JitterBody.Damping = (0f, 0f);
            // Only a non-empty convex hull gets a Jitter2 shape, so a body with any other shape
            // takes part in no collisions.
            if (CollisionShape is ConvexHullShape hull && hull.NumPoints > 0)
                JitterBody.AddShape(hull.CreateJitterShape(), MassInertiaUpdateMode.Preserve);
            // Friction and restitution are copied only here, so setting them after the body joins
            // the world has no effect.
            JitterBody.Friction = Friction;
            JitterBody.Restitution = Restitution;
            if (IsDynamic)
            {
                var inv = JSymmetricMatrix.CreateScale(InvInertiaLocal.X, InvInertiaLocal.Y, InvInertiaLocal.Z);
                JitterBody.SetMassInertia(inv, InvMass, true);
            }
            JitterBody.MotionType = IsKinematicObject ? MotionType.Kinematic : IsStaticObject ? MotionType.Static : MotionType.Dynamic;
            PushState();
        }

        internal void PushState()
        {
            JitterBody.Position = new JVector(Position.X, Position.Y, Position.Z);
            JitterBody.Orientation = new JQuaternion(Rotation.X, Rotation.Y, Rotation.Z, Rotation.W);
            if (JitterBody.MotionType != MotionType.Static)
            {
                JitterBody.Velocity = new JVector(LinearVelocity.X, LinearVelocity.Y, LinearVelocity.Z);
                JitterBody.AngularVelocity = new JVector(AngularVelocity.X, AngularVelocity.Y, AngularVelocity.Z);
            }
        }

        internal void PullState()
        {
            var p = JitterBody.Position;
            var q = JitterBody.Orientation;
            var v = JitterBody.Velocity;
            var w = JitterBody.AngularVelocity;
            Position = new N.Vector3(p.X, p.Y, p.Z);
            Rotation = new N.Quaternion(q.X, q.Y, q.Z, q.W);
            LinearVelocity = new Vector3(v.X, v.Y, v.Z);
            AngularVelocity = new Vector3(w.X, w.Y, w.Z);
        }
    }

    public class DiscreteDynamicsWorld : IDisposable
    {
        private readonly JWorld world = new JWorld();
        private readonly List<RigidBody> bodies = new List<RigidBody>();
        private readonly List<TypedConstraint> constraints = new List<TypedConstraint>();
        private Vector3 gravity = new Vector3(0, -10, 0);
        private double localTime;

        public DiscreteDynamicsWorld(CollisionDispatcher dispatcher, BroadphaseInterface pairCache, ConstraintSolver constraintSolver, CollisionConfiguration collisionConfiguration)
        {
            world.Gravity = JVector.Zero;
            world.AllowDeactivation = false;
        }

        /// <summary>Setting the world's gravity sets it on every body that is in the world.</summary>
        public Vector3 Gravity
        {
            get { return gravity; }
            set
            {
                gravity = value;
                foreach (var body in bodies)
                    body.Gravity = value;
            }
        }

        public void AddRigidBody(RigidBody body, CollisionFilterGroups group, CollisionFilterGroups mask)
        {
            if (bodies.Contains(body)) return;
            if (body.IsDynamic)
                body.Gravity = gravity;
            body.Attach(world);
            bodies.Add(body);
        }

        public void AddRigidBody(RigidBody body)
        {
            AddRigidBody(body, CollisionFilterGroups.DefaultFilter, CollisionFilterGroups.AllFilter);
        }

        public void AddConstraint(TypedConstraint constraint)
        {
            if (constraint != null && !constraints.Contains(constraint))
                constraints.Add(constraint);
        }

        /// <summary>
        /// Adds timeStep to the simulated-time accumulator and runs as many whole fixedTimeStep
        /// sub-steps as it holds (at most maxSubSteps), keeping the rest for the next call. With
        /// maxSubSteps 0 one step of timeStep is run. Returns the number of sub-steps due.
        /// </summary>
        public int StepSimulation(float timeStep, int maxSubSteps = 1, float fixedTimeStep = 1f / 60f)
        {
            int numSubSteps = 0;
            if (maxSubSteps > 0)
            {
                localTime += timeStep;
                // The small tolerance keeps a sum of float steps that should make a whole number
                // of sub-steps from falling one short.
                numSubSteps = (int)Math.Floor(localTime / fixedTimeStep + 1e-4);
                if (numSubSteps > 0)
                    localTime = Math.Max(0.0, localTime - numSubSteps * (double)fixedTimeStep);
            }
            else
            {
                fixedTimeStep = timeStep;
                numSubSteps = timeStep > 0f ? 1 : 0;
                maxSubSteps = 1;
            }

            if (numSubSteps > 0)
            {
                foreach (var body in bodies)
                    body.ApplyGravity();
                foreach (var c in constraints)
                    c.EnsureAttached(world);
                int clamped = Math.Min(numSubSteps, maxSubSteps);
                for (int i = 0; i < clamped; ++i)
                    SingleStep(fixedTimeStep);
            }
            // Motion states get the last sub-step's transform with no interpolation over the
            // leftover accumulated time, where Bullet interpolates by it.
            SynchronizeMotionStates();
            foreach (var body in bodies)
                body.ClearForces();
            return numSubSteps;
        }

        private void SingleStep(float dt)
        {
            foreach (var body in bodies)
            {
                if (body.IsKinematicObject && body.MotionState != null)
                {
                    // Kinematic bodies follow their motion state; their velocity is the move per step.
                    var target = body.MotionState.WorldTransform;
                    var p = new N.Vector3(target.M41, target.M42, target.M43);
                    // Only the linear velocity is derived. Bullet also derives the angular
                    // velocity from the change in rotation.
                    body.LinearVelocity = Vector3.FromNumerics((p - body.Position) / dt);
                    body.WorldTransform = target;
                }
                else if (body.IsDynamic)
                    body.IntegrateVelocities(dt);
            }
            foreach (var c in constraints)
                c.ApplySprings(dt);
            foreach (var body in bodies)
                body.PushState();
            world.Step(dt, false);
            foreach (var body in bodies)
                if (body.IsDynamic)
                    body.PullState();
        }

        private void SynchronizeMotionStates()
        {
            foreach (var body in bodies)
                if (body.IsDynamic && body.MotionState != null)
                    body.MotionState.WorldTransform = body.WorldTransform;
        }

        public void Dispose()
        {
            if (!world.IsDisposed)
                world.Dispose();
        }
    }
}
