// Stand-in for the BulletSharp constraints used by the bridge's physics operators. A
// point-to-point constraint becomes a Jitter2 ball socket; a 6-dof spring constraint becomes one
// Jitter2 point-on-plane limit per limited linear axis and a fixed angle when all three angular
// axes are locked (free axes stay free), and its springs push the bodies' velocities each
// sub-step. The constraint is created in Jitter2 once both bodies are in the world.
using System;
using Jitter2.Dynamics.Constraints;
using Jitter2.LinearMath;
using N = System.Numerics;
using JWorld = Jitter2.World;
using JBody = Jitter2.Dynamics.RigidBody;

namespace BulletSharp
{
    public abstract class TypedConstraint : IDisposable
    {
        protected TypedConstraint(RigidBody rbA, RigidBody rbB)
        {
            RigidBodyA = rbA;
            RigidBodyB = rbB;
        }

        public RigidBody RigidBodyA { get; }
        public RigidBody RigidBodyB { get; }
        internal bool Attached;

        internal void EnsureAttached(JWorld world)
        {
            if (Attached || RigidBodyA?.JitterBody == null || (RigidBodyB != null && RigidBodyB.JitterBody == null))
                return;
            Attach(world, RigidBodyA.JitterBody, RigidBodyB != null ? RigidBodyB.JitterBody : world.NullBody);
            Attached = true;
        }

        internal abstract void Attach(JWorld world, JBody a, JBody b);

        internal virtual void ApplySprings(float dt) { }

        internal static JVector J(N.Vector3 v) => new JVector(v.X, v.Y, v.Z);

        public virtual void Dispose() { }
    }

    public class ConstraintSetting
    {
        public float Tau { get; set; } = 0.3f;
        public float Damping { get; set; } = 1f;
        public float ImpulseClamp { get; set; }
    }

    public class Point2PointConstraint : TypedConstraint
    {
        public Point2PointConstraint(RigidBody rbA, Vector3 pivotInA) : base(rbA, null)
        {
            PivotInA = pivotInA;
            PivotInB = Vector3.FromNumerics(rbA.WorldTransform.TransformPoint(pivotInA.ToNumerics()));
        }

        public Point2PointConstraint(RigidBody rbA, RigidBody rbB, Vector3 pivotInA, Vector3 pivotInB) : base(rbA, rbB)
        {
            PivotInA = pivotInA;
            PivotInB = pivotInB;
        }

        public Vector3 PivotInA { get; set; }
        public Vector3 PivotInB { get; set; }
        public ConstraintSetting Setting { get; } = new ConstraintSetting();

        internal override void Attach(JWorld world, JBody a, JBody b)
        {
            // Only the world point of PivotInA is used and PivotInB is ignored, unlike Bullet,
            // which holds B's own pivot on that point. The Setting is read once here, so later
            // changes to it and ImpulseClamp have no effect.
            var anchor = RigidBodyA.WorldTransform.TransformPoint(PivotInA.ToNumerics());
            var socket = world.CreateConstraint<BallSocket>(a, b);
            socket.Initialize(J(anchor));
            // Tau is Bullet's error-reduction factor; a damping below one softens the joint.
            socket.Bias = Setting.Tau;
            if (Setting.Damping > 0f && Setting.Damping < 1f)
                socket.Softness = (1f - Setting.Damping) * 0.1f;
        }
    }

    public class RotationalLimitMotor2
    {
        private readonly Generic6DofSpring2Constraint owner;
        private readonly int dof;

        internal RotationalLimitMotor2(Generic6DofSpring2Constraint owner, int dof) { this.owner = owner; this.dof = dof; }

        public float SpringStiffness { get { return owner.Stiffness[dof]; } set { owner.Stiffness[dof] = value; } }
        public float SpringDamping { get { return owner.Damping[dof]; } set { owner.Damping[dof] = value; } }
    }

    public class TranslationalLimitMotor2
    {
        private readonly Generic6DofSpring2Constraint owner;

        internal TranslationalLimitMotor2(Generic6DofSpring2Constraint owner) { this.owner = owner; }

        public Vector3 SpringStiffness
        {
            get { return new Vector3(owner.Stiffness[0], owner.Stiffness[1], owner.Stiffness[2]); }
            set { for (int i = 0; i < 3; ++i) owner.Stiffness[i] = value[i]; }
        }

        public Vector3 SpringDamping
        {
            get { return new Vector3(owner.Damping[0], owner.Damping[1], owner.Damping[2]); }
            set { for (int i = 0; i < 3; ++i) owner.Damping[i] = value[i]; }
        }
    }

    /// <summary>
    /// Degrees of freedom 0..2 move along frame A's axes, 3..5 turn about them. A lower limit equal
    /// to the upper locks the degree, a lower above the upper frees it. All six start locked.
    /// </summary>
    public class Generic6DofSpring2Constraint : TypedConstraint
    {
        /// <summary>
        /// Every array starts at zero, so all six degrees start locked. In Bullet, the angular
        /// limits start with lower above upper, which leaves those three degrees free.
        /// </summary>
        internal readonly float[] Lower = new float[6];
        internal readonly float[] Upper = new float[6];
        internal readonly float[] Stiffness = new float[6];
        internal readonly float[] Damping = new float[6];
        /// <summary>
        /// Stored only: no bounce is applied at the limits, unlike Bullet.
        /// </summary>
        internal readonly float[] Bounce = new float[6];
        internal readonly float[] Equilibrium = new float[6];
        internal readonly bool[] SpringEnabled = new bool[6];
        private readonly RotationalLimitMotor2[] rotationalMotors = new RotationalLimitMotor2[3];

        public Generic6DofSpring2Constraint(RigidBody rbA, RigidBody rbB, Matrix frameInA, Matrix frameInB, RotateOrder rotOrder) : base(rbA, rbB)
        {
            FrameOffsetA = frameInA;
            FrameOffsetB = frameInB;
            RotationOrder = rotOrder;
            for (int i = 0; i < 3; ++i)
                rotationalMotors[i] = new RotationalLimitMotor2(this, i + 3);
            TranslationalLimitMotor = new TranslationalLimitMotor2(this);
        }

        public Matrix FrameOffsetA { get; }
        public Matrix FrameOffsetB { get; }
        /// <summary>
        /// Stored only: angles here are a rotation vector (axis times angle), not Euler angles
        /// taken in this order as in Bullet.
        /// </summary>
        public RotateOrder RotationOrder { get; }
        public TranslationalLimitMotor2 TranslationalLimitMotor { get; }

        public RotationalLimitMotor2 GetRotationalLimitMotor(int index) => rotationalMotors[index];

        public void SetLinearLowerLimit(Vector3 v) { for (int i = 0; i < 3; ++i) Lower[i] = v[i]; }
        public void SetLinearUpperLimit(Vector3 v) { for (int i = 0; i < 3; ++i) Upper[i] = v[i]; }
        public void SetAngularLowerLimit(Vector3 v) { for (int i = 0; i < 3; ++i) Lower[i + 3] = NormalizeAngle(v[i]); }
        public void SetAngularUpperLimit(Vector3 v) { for (int i = 0; i < 3; ++i) Upper[i + 3] = NormalizeAngle(v[i]); }
        // Reversed limits describe the same range turned the other way round.
        public void SetAngularLowerLimitReversed(Vector3 v) { for (int i = 0; i < 3; ++i) Upper[i + 3] = NormalizeAngle(-v[i]); }
        public void SetAngularUpperLimitReversed(Vector3 v) { for (int i = 0; i < 3; ++i) Lower[i + 3] = NormalizeAngle(-v[i]); }

        public void SetStiffness(int index, float stiffness) { Stiffness[index] = stiffness; }
        public void SetDamping(int index, float damping) { Damping[index] = damping; }
        public void SetBounce(int index, float bounce) { Bounce[index] = bounce; }
        public void EnableSpring(int index, bool onOff) { SpringEnabled[index] = onOff; }

        /// <summary>The spring of the degree rests where the bodies are now.</summary>
        public void SetEquilibriumPoint(int index)
        {
            N.Vector3 lin, ang;
            RelativePosition(out lin, out ang);
            Equilibrium[index] = index < 3 ? lin[index] : ang[index - 3];
        }

        private static float NormalizeAngle(float a)
        {
            const float twoPi = (float)(2 * Math.PI);
            a %= twoPi;
            if (a < -Math.PI) a += twoPi;
            else if (a > Math.PI) a -= twoPi;
            return a;
        }

        private Matrix WorldFrameA => FrameOffsetA * RigidBodyA.WorldTransform;
        private Matrix WorldFrameB => FrameOffsetB * RigidBodyB.WorldTransform;

        /// <summary>Frame B's origin and small-angle rotation relative to frame A, in frame A's axes.</summary>
        private void RelativePosition(out N.Vector3 linear, out N.Vector3 angular)
        {
            var fa = WorldFrameA;
            var fb = WorldFrameB;
            var qa = fa.Rotation;
            var d = new N.Vector3(fb.M41 - fa.M41, fb.M42 - fa.M42, fb.M43 - fa.M43);
            linear = N.Vector3.Transform(d, N.Quaternion.Conjugate(qa));
            var rel = N.Quaternion.Concatenate(N.Quaternion.Conjugate(qa), fb.Rotation);
            if (rel.W < 0) rel = N.Quaternion.Negate(rel);
            var axis = new N.Vector3(rel.X, rel.Y, rel.Z);
            float s = axis.Length();
            angular = s > 1e-7f ? axis / s * (2f * (float)Math.Atan2(s, rel.W)) : N.Vector3.Zero;
        }

        internal override void Attach(JWorld world, JBody a, JBody b)
        {
            // Limits and spring flags are read once, when the constraint joins the world, so later
            // setter calls do not reach Jitter2, whereas Bullet reads them every step. A
            // spring-enabled linear axis gets no limit at all. Angular ranges, or locking fewer
            // than all three angular axes, are not enforced, while Bullet keeps both the limit and
            // the spring.
            var fa = WorldFrameA;
            var fb = WorldFrameB;
            var anchorA = new JVector(fa.M41, fa.M42, fa.M43);
            var anchorB = new JVector(fb.M41, fb.M42, fb.M43);
            for (int i = 0; i < 3; ++i)
            {
                if (Lower[i] > Upper[i] || SpringEnabled[i])
                    continue;
                var axis = fa.TransformNormal(i == 0 ? N.Vector3.UnitX : i == 1 ? N.Vector3.UnitY : N.Vector3.UnitZ);
                var plane = world.CreateConstraint<PointOnPlane>(a, b);
                plane.Initialize(J(N.Vector3.Normalize(axis)), anchorA, anchorB, new LinearLimit(Lower[i], Upper[i]));
            }
            bool angularLocked = true;
            for (int i = 3; i < 6; ++i)
                angularLocked &= Lower[i] == Upper[i] && !SpringEnabled[i];
            if (angularLocked)
                world.CreateConstraint<FixedAngle>(a, b).Initialize();
        }

        /// <summary>Spring impulses: -(stiffness * displacement + damping * relative speed) * dt per enabled degree.</summary>
        internal override void ApplySprings(float dt)
        {
            if (!Attached) return;
            N.Vector3 lin, ang;
            RelativePosition(out lin, out ang);
            var qa = WorldFrameA.Rotation;
            var va = RigidBodyA.LinearVelocity.ToNumerics();
            var vb = RigidBodyB.LinearVelocity.ToNumerics();
            var wa = RigidBodyA.AngularVelocity.ToNumerics();
            var wb = RigidBodyB.AngularVelocity.ToNumerics();
            for (int i = 0; i < 6; ++i)
            {
                if (!SpringEnabled[i]) continue;
                var axisLocal = (i % 3) == 0 ? N.Vector3.UnitX : (i % 3) == 1 ? N.Vector3.UnitY : N.Vector3.UnitZ;
                var axis = N.Vector3.Transform(axisLocal, qa);
                float x = (i < 3 ? lin[i] : ang[i - 3]) - Equilibrium[i];
                float speed = i < 3 ? N.Vector3.Dot(vb - va, axis) : N.Vector3.Dot(wb - wa, axis);
                float impulse = -(Stiffness[i] * x + Damping[i] * speed) * dt;
                if (i < 3)
                {
                    RigidBodyB.ApplyImpulse(axis * impulse, N.Vector3.Zero);
                    RigidBodyA.ApplyImpulse(-axis * impulse, N.Vector3.Zero);
                }
                else
                {
                    RigidBodyB.ApplyImpulse(N.Vector3.Zero, axis * impulse);
                    RigidBodyA.ApplyImpulse(N.Vector3.Zero, -axis * impulse);
                }
            }
        }
    }
}
