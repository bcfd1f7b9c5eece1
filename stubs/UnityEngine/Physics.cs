// Stand-in of the Unity engine (UnityEngine): plain physics. Bodies integrate forces and gravity each fixed step;
// colliders are boxes (axis-aligned, from their object's position and scale; a turned box collider takes the bounds of
// the turned box); a body rests on the top of a solid box below it, sliding with friction and tipping over its lowest
// points; overlaps with trigger colliders send OnTriggerEnter/Stay/Exit, first touches of solids OnCollisionEnter.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Declares Unity's physics types, most of them as plain fields. Physics.Step drives all the
    /// motion: it integrates each body, lifts it out of solid ground below, then collects the pairs
    /// of colliders whose bounds overlap. Those pairs are compared with the previous step's pairs,
    /// kept in a static set that Reset clears, to choose Enter, Stay or Exit messages.
    /// </summary>
    public enum ForceMode { Force, Acceleration, Impulse = 1, VelocityChange = 2 }
    public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }
    [Flags] public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126 }
    public enum CollisionDetectionMode { Discrete, Continuous, ContinuousDynamic }

    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity, centerOfMass, inertiaTensor = Vector3.one;
        public float mass = 1, drag, angularDrag = 0.05f, maxAngularVelocity = 7, sleepVelocity = 0.14f, sleepAngularVelocity = 0.14f;
        public bool useGravity = true, isKinematic, freezeRotation, detectCollisions = true;
        public RigidbodyInterpolation interpolation;
        public RigidbodyConstraints constraints;
        public CollisionDetectionMode collisionDetectionMode;
        public int solverIterationCount = 6;
        internal bool sleeping;
        Vector3 force, torque;
        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
        public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
        public Vector3 worldCenterOfMass { get { return transform.TransformPoint(centerOfMass); } }
        public void AddForce(Vector3 f) { AddForce(f, ForceMode.Force); }
        public void AddForce(Vector3 f, ForceMode m)
        {
            sleeping = false;
            // Acceleration and Impulse share the value 1 in this stub, so an Impulse takes the
            // Acceleration branch and is added to force, to be applied over the next step. Unity
            // keeps the two modes distinct, and an impulse there changes velocity at once.
            if (m == ForceMode.Force) force += f / mass; else if (m == ForceMode.Acceleration) force += f;
            else if (m == ForceMode.Impulse) velocity += f / mass; else velocity += f;
        }
        public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
        public void AddRelativeForce(Vector3 f) { AddForce(transform.TransformDirection(f)); }
        public void AddRelativeForce(Vector3 f, ForceMode m) { AddForce(transform.TransformDirection(f), m); }
        public void AddTorque(Vector3 t) { AddTorque(t, ForceMode.Force); }
        public void AddTorque(Vector3 t, ForceMode m)
        {
            sleeping = false;
            if (m == ForceMode.Force) torque += t / mass; else if (m == ForceMode.Acceleration) torque += t; else if (m == ForceMode.Impulse) angularVelocity += t / mass; else angularVelocity += t;
        }
        public void AddTorque(float x, float y, float z) { AddTorque(new Vector3(x, y, z)); }
        public void AddRelativeTorque(Vector3 t) { AddTorque(transform.TransformDirection(t)); }
        public void AddRelativeTorque(Vector3 t, ForceMode m) { AddTorque(transform.TransformDirection(t), m); }
        public void AddForceAtPosition(Vector3 f, Vector3 p) { AddForceAtPosition(f, p, ForceMode.Force); }
        /// <summary>
        /// The torque is the lever crossed with the force and then scaled by 0.1. Unity applies the
        /// full torque about the centre of mass through the inertia tensor.
        /// </summary>
        public void AddForceAtPosition(Vector3 f, Vector3 p, ForceMode m) { AddForce(f, m); AddTorque(Vector3.Cross(p - worldCenterOfMass, f) * 0.1f, m); }
        public void AddExplosionForce(float f, Vector3 p, float radius) { AddExplosionForce(f, p, radius, 0f, ForceMode.Force); }
        public void AddExplosionForce(float f, Vector3 p, float radius, float up) { AddExplosionForce(f, p, radius, up, ForceMode.Force); }
        public void AddExplosionForce(float f, Vector3 p, float radius, float up, ForceMode m)
        {
            float dist = (transform.position - p).magnitude;
            if (dist > radius) return;
            AddForce((transform.position - (p - Vector3.up * up)).normalized * f * (1 - dist / radius), m);
        }
        public Vector3 GetPointVelocity(Vector3 p) { return velocity + Vector3.Cross(angularVelocity, p - worldCenterOfMass); }
        public Vector3 GetRelativePointVelocity(Vector3 p) { return GetPointVelocity(transform.TransformPoint(p)); }
        public void MovePosition(Vector3 p) { transform.position = p; }
        public void MoveRotation(Quaternion q) { transform.rotation = q; }
        public void Sleep() { sleeping = true; velocity = angularVelocity = Vector3.zero; }
        public void WakeUp() { sleeping = false; }
        public bool IsSleeping() { return sleeping; }
        /// <summary>
        /// Empty body: mass is left unchanged. Unity sets mass from the density and the colliders'
        /// volume.
        /// </summary>
        public void SetDensity(float d) { }

        internal void Integrate(float dt)
        {
            // The constraints field is never read here, so frozen position or rotation axes still
            // move. Only freezeRotation stops turning. Unity applies the constraints.
            if (isKinematic || sleeping) { force = torque = Vector3.zero; return; }
            if (useGravity) velocity += Physics.gravity * dt;
            velocity += force * dt; angularVelocity += torque * dt;
            force = torque = Vector3.zero;
            velocity *= 1f / (1f + drag * dt);
            angularVelocity *= 1f / (1f + angularDrag * dt);
            if (angularVelocity.magnitude > maxAngularVelocity) angularVelocity = angularVelocity.normalized * maxAngularVelocity;
            if (freezeRotation) angularVelocity = Vector3.zero;
            transform.position += velocity * dt;
            float w = angularVelocity.magnitude;
            if (w > 1e-6f) transform.rotation = Quaternion.AngleAxis(w * dt * Mathf.Rad2Deg, angularVelocity / w) * transform.rotation;
        }
    }

    public class Collider : Component
    {
        bool on = true;
        public bool enabled { get { return on; } set { on = value; } }
        public bool isTrigger;
        PhysicMaterial mat = new PhysicMaterial();
        public PhysicMaterial material { get { return mat; } set { mat = value; } }
        public PhysicMaterial sharedMaterial { get { return mat; } set { mat = value; } }
        public Rigidbody attachedRigidbody { get { for (Transform t = transform; t != null; t = t.parent) { Rigidbody r = t.GetComponent<Rigidbody>(); if (r != null) return r; } return null; } }
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.Scale(transform.lossyScale, Vector3.one)); } }
        public Vector3 ClosestPointOnBounds(Vector3 p) { Bounds b = bounds; return Vector3.Max(b.min, Vector3.Min(b.max, p)); }
        public bool Raycast(Ray ray, out RaycastHit hit, float distance) { return Physics.RayBox(this, ray, distance, out hit); }
    }
    public class BoxCollider : Collider
    {
        public Vector3 center, size = Vector3.one;
        public override Bounds bounds
        {
            get
            {
                Vector3 s = Vector3.Scale(transform.lossyScale, size); Quaternion q = transform.rotation;
                Vector3 a = q * new Vector3(s.x, 0, 0), b = q * new Vector3(0, s.y, 0), c = q * new Vector3(0, 0, s.z);
                return new Bounds(transform.TransformPoint(center), new Vector3(Mathf.Abs(a.x) + Mathf.Abs(b.x) + Mathf.Abs(c.x), Mathf.Abs(a.y) + Mathf.Abs(b.y) + Mathf.Abs(c.y), Mathf.Abs(a.z) + Mathf.Abs(b.z) + Mathf.Abs(c.z)));
            }
        }
    }
    public class SphereCollider : Collider
    {
        public Vector3 center; public float radius = 0.5f;
        public override Bounds bounds { get { Vector3 s = transform.lossyScale; float m = Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z))); return new Bounds(transform.TransformPoint(center), Vector3.one * 2 * radius * m); } }
    }
    public class CapsuleCollider : Collider
    {
        public Vector3 center; public float radius = 0.5f, height = 2; public int direction = 1;
        /// <summary>
        /// The direction field is ignored, so height always lies along Y, and the box does not turn
        /// with the object. Unity lays the capsule along the chosen local axis.
        /// </summary>
        public override Bounds bounds { get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(transform.lossyScale, new Vector3(2 * radius, height, 2 * radius))); } }
    }
    /// <summary>
    /// sharedMesh is not used: the collider takes the base class's unit box, scaled by the object.
    /// Unity collides against the mesh.
    /// </summary>
    public class MeshCollider : Collider { public Mesh sharedMesh; public bool convex, smoothSphereCollisions; }
    public class TerrainCollider : Collider { }
    public struct WheelHit { public Vector3 point, normal, forwardDir, sidewaysDir; public float force, forwardSlip, sidewaysSlip; public Collider collider; }
    public struct WheelFrictionCurve { public float extremumSlip, extremumValue, asymptoteSlip, asymptoteValue, stiffness; }
    public class WheelCollider : Collider
    {
        public Vector3 center; public float radius = 0.5f, suspensionDistance = 0.1f, motorTorque, brakeTorque, steerAngle, mass = 1, rpm;
        public JointSpring suspensionSpring;
        public WheelFrictionCurve forwardFriction, sidewaysFriction;
        public bool isGrounded { get { WheelHit h; return GetGroundHit(out h); } }
        public bool GetGroundHit(out WheelHit hit)
        {
            RaycastHit r; hit = new WheelHit();
            if (!Physics.Raycast(transform.TransformPoint(center), -transform.up, out r, suspensionDistance + radius)) return false;
            // The force is always mass times 9.81, whatever the suspension. Unity derives it from
            // the suspension spring and compression.
            hit.point = r.point; hit.normal = r.normal; hit.collider = r.collider; hit.force = mass * 9.81f;
            return true;
        }
    }

    public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }
    public class ControllerColliderHit
    {
        public CharacterController controller; public Collider collider; public Vector3 point, normal, moveDirection; public float moveLength;
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
        public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
    }
    /// <summary>Moves its object by the given motion; the ground is the top of the solid boxes below it.</summary>
    public class CharacterController : Collider
    {
        public float radius = 0.5f, height = 2, slopeLimit = 45, stepOffset = 0.3f;
        public Vector3 center, velocity;
        public bool isGrounded;
        public CollisionFlags collisionFlags;
        public override Bounds bounds { get { return new Bounds(transform.TransformPoint(center), new Vector3(2 * radius, height, 2 * radius)); } }
        /// <summary>
        /// Only the ground below is handled. Walls and ceilings do not stop the motion, and
        /// slopeLimit and stepOffset are never read. Unity's Move collides on all sides and reports
        /// Sides and Above.
        /// </summary>
        public CollisionFlags Move(Vector3 motion)
        {
            Vector3 before = transform.position;
            transform.position += motion;
            float ground;
            collisionFlags = CollisionFlags.None;
            if (Physics.GroundBelow(this, out ground) && bounds.min.y < ground) { transform.position += Vector3.up * (ground - bounds.min.y); collisionFlags = CollisionFlags.Below; }
            isGrounded = collisionFlags == CollisionFlags.Below;
            velocity = Time.deltaTime > 0 ? (transform.position - before) / Time.deltaTime : Vector3.zero;
            return collisionFlags;
        }
        /// <summary>
        /// The y part of speed is kept, and gravity adds only a fixed gravity·dt² each call without
        /// building up speed. Unity's SimpleMove ignores y speed and applies gravity on its own.
        /// </summary>
        public bool SimpleMove(Vector3 speed) { Move(speed * Time.deltaTime + Physics.gravity * Time.deltaTime * Time.deltaTime); return isGrounded; }
    }

    public struct JointSpring { public float spring, damper, targetPosition; }
    public struct JointMotor { public float targetVelocity, force; public bool freeSpin; }
    public struct JointLimits { public float min, max, minBounce, maxBounce; }
    public struct JointDrive { public float positionSpring, positionDamper, maximumForce; }
    public struct SoftJointLimit { public float limit, spring, damper, bounciness; }
    public enum ConfigurableJointMotion { Locked, Limited, Free }
    public class Joint : Component
    {
        public Rigidbody connectedBody; public Vector3 anchor, axis = Vector3.right; public float breakForce = Mathf.Infinity, breakTorque = Mathf.Infinity;
    }
    public class HingeJoint : Joint { public bool useMotor, useSpring, useLimits; public JointMotor motor; public JointSpring spring; public JointLimits limits; public float angle, velocity; }
    public class FixedJoint : Joint { }
    public class SpringJoint : Joint { public float spring, damper, minDistance, maxDistance; }
    public class CharacterJoint : Joint { }
    public class ConfigurableJoint : Joint
    {
        public ConfigurableJointMotion xMotion, yMotion, zMotion, angularXMotion, angularYMotion, angularZMotion;
        public SoftJointLimit linearLimit, lowAngularXLimit, highAngularXLimit, angularYLimit, angularZLimit;
        public JointDrive xDrive, yDrive, zDrive, angularXDrive, angularYZDrive, slerpDrive;
        public Vector3 targetPosition, targetVelocity, targetAngularVelocity, secondaryAxis = Vector3.up;
        public Quaternion targetRotation = Quaternion.identity;
    }
    public class ConstantForce : Behaviour { public Vector3 force, relativeForce, torque, relativeTorque; }

    public class Terrain : Component
    {
        public static Terrain activeTerrain { get { return (Terrain)Object.FindObjectOfType(typeof(Terrain)); } }
        public static Terrain[] activeTerrains { get { return Object.FindObjectsOfType(typeof(Terrain)).Cast<Terrain>().ToArray(); } }
        public bool castShadows;
        public int treeMaximumFullLODCount = 50, heightmapMaximumLOD;
        public float treeCrossFadeLength = 5, treeDistance = 2000, treeBillboardDistance = 50, detailObjectDistance = 80, detailObjectDensity = 1, heightmapPixelError = 5, basemapDistance = 1000;
        public TerrainData terrainData = new TerrainData();
        /// <summary>
        /// Always gives the terrain object's own height, wherever the point is. Unity samples the
        /// heightmap under the point.
        /// </summary>
        public float SampleHeight(Vector3 p) { return transform.position.y; }
    }
    /// <summary>
    /// GetAlphamaps gives all zeros with a single layer. Unity returns the terrain's painted splat
    /// weights for each texture layer.
    /// </summary>
    public class TerrainData : Object { public Vector3 size = new Vector3(1000, 600, 1000); public int alphamapWidth = 512, alphamapHeight = 512; public float[,,] GetAlphamaps(int x, int y, int w, int h) { return new float[w, h, 1]; } }

    public struct ContactPoint { public Vector3 point, normal; public Collider thisCollider, otherCollider; }
    public class Collision
    {
        public Collider collider; public Rigidbody rigidbody; public Vector3 relativeVelocity; public ContactPoint[] contacts = new ContactPoint[0];
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
    }
    public struct RaycastHit
    {
        public Vector3 point, normal, barycentricCoordinate; public float distance; public Collider collider; public Vector2 textureCoord;
        public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }
    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask m) { return m.value; }
        public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
        /// <summary>
        /// Always 0, for any name. Unity returns the layer's index, or -1 for an unknown name.
        /// </summary>
        public static int NameToLayer(string n) { return 0; }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        public const int kDefaultRaycastLayers = -5;
        static readonly HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();

        static IEnumerable<Collider> Colliders() { return Object.FindObjectsOfType(typeof(Collider)).Cast<Collider>().Where(c => c.enabled); }

        internal static bool RayBox(Collider c, Ray ray, float maxDistance, out RaycastHit hit)
        {
            hit = new RaycastHit();
            Bounds b = c.bounds; Vector3 mn = b.min, mx = b.max;
            float t0 = 0, t1 = maxDistance; int axis = -1; float sign = 0;
            for (int i = 0; i < 3; i++)
            {
                float o = ray.origin[i], d = ray.direction[i];
                if (Mathf.Abs(d) < 1e-8f) { if (o < mn[i] || o > mx[i]) return false; continue; }
                float a = (mn[i] - o) / d, z = (mx[i] - o) / d;
                float s = -Mathf.Sign(d);
                if (a > z) { float tmp = a; a = z; z = tmp; }
                if (a > t0) { t0 = a; axis = i; sign = s; }
                if (z < t1) t1 = z;
                if (t0 > t1) return false;
            }
            Vector3 n = Vector3.zero; if (axis >= 0) n[axis] = sign; else n = -ray.direction;
            hit.point = ray.GetPoint(t0); hit.distance = t0; hit.normal = n; hit.collider = c;
            return true;
        }
        public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray.origin, ray.direction, out hit, Mathf.Infinity); }
        public static bool Raycast(Ray ray, out RaycastHit hit, float d) { return Raycast(ray.origin, ray.direction, out hit, d); }
        /// <summary>
        /// The layer mask is dropped here and in the other mask overloads, so every enabled
        /// non-trigger collider is tested. Unity filters hits by layer.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float d, int mask) { return Raycast(ray.origin, ray.direction, out hit, d); }
        public static bool Raycast(Vector3 o, Vector3 dir) { RaycastHit h; return Raycast(o, dir, out h, Mathf.Infinity); }
        public static bool Raycast(Vector3 o, Vector3 dir, float d) { RaycastHit h; return Raycast(o, dir, out h, d); }
        public static bool Raycast(Vector3 o, Vector3 dir, float d, int mask) { RaycastHit h; return Raycast(o, dir, out h, d); }
        public static bool Raycast(Vector3 o, Vector3 dir, out RaycastHit hit) { return Raycast(o, dir, out hit, Mathf.Infinity); }
        public static bool Raycast(Vector3 o, Vector3 dir, out RaycastHit hit, float d, int mask) { return Raycast(o, dir, out hit, d); }
        public static bool Raycast(Vector3 o, Vector3 dir, out RaycastHit hit, float d)
        {
            hit = new RaycastHit(); bool any = false; Ray ray = new Ray(o, dir);
            foreach (Collider c in Colliders())
            {
                RaycastHit h;
                if (!c.isTrigger && RayBox(c, ray, d, out h) && (!any || h.distance < hit.distance)) { hit = h; any = true; }
            }
            return any;
        }
        public static RaycastHit[] RaycastAll(Vector3 o, Vector3 dir, float d) { Ray ray = new Ray(o, dir); List<RaycastHit> l = new List<RaycastHit>(); foreach (Collider c in Colliders()) { RaycastHit h; if (RayBox(c, ray, d, out h)) l.Add(h); } return l.ToArray(); }
        public static bool Linecast(Vector3 a, Vector3 b) { return Raycast(a, b - a, (b - a).magnitude); }
        public static bool Linecast(Vector3 a, Vector3 b, out RaycastHit hit) { return Raycast(a, b - a, out hit, (b - a).magnitude); }
        public static Collider[] OverlapSphere(Vector3 p, float r) { return Colliders().Where(c => (c.ClosestPointOnBounds(p) - p).magnitude <= r).ToArray(); }
        public static Collider[] OverlapSphere(Vector3 p, float r, int mask) { return OverlapSphere(p, r); }
        /// <summary>
        /// Empty body: the pair still collides and still gets messages. Unity stops collisions
        /// between the two colliders.
        /// </summary>
        public static void IgnoreCollision(Collider a, Collider b) { }
        public static void IgnoreCollision(Collider a, Collider b, bool ignore) { }
        public static void IgnoreLayerCollision(int a, int b, bool ignore) { }

        static bool Overlap(Bounds a, Bounds b)
        {
            return a.min.x <= b.max.x && a.max.x >= b.min.x && a.min.y <= b.max.y && a.max.y >= b.min.y && a.min.z <= b.max.z && a.max.z >= b.min.z;
        }
        internal static bool GroundBelow(Collider self, out float top)
        {
            Bounds me = self.bounds; top = float.NegativeInfinity; bool any = false;
            foreach (Collider c in Colliders())
            {
                if (c.isTrigger || c.transform.root == self.transform.root || c.attachedRigidbody != null && !c.attachedRigidbody.isKinematic) continue;
                Bounds b = c.bounds;
                if (me.min.x > b.max.x || me.max.x < b.min.x || me.min.z > b.max.z || me.max.z < b.min.z) continue;
                if (b.max.y <= me.center.y + 0.01f && b.max.y > top) { top = b.max.y; any = true; }
            }
            return any;
        }

        static Vector3 LowestPoint(BoxCollider box)
        {
            List<Vector3> corners = new List<Vector3>();
            for (int i = 0; i < 8; i++) corners.Add(box.transform.TransformPoint(box.center + Vector3.Scale(box.size * 0.5f, new Vector3((i & 1) * 2 - 1, (i & 2) - 1, (i & 4) / 2 - 1))));
            float low = corners.Min(p => p.y);
            List<Vector3> touching = corners.Where(p => p.y < low + 0.1f).ToList();
            return touching.Aggregate(Vector3.zero, (a, p) => a + p) / touching.Count;
        }

        /// <summary>One fixed step: integrate the bodies, keep them on solid ground, send trigger and collision messages.</summary>
        internal static void Step(float dt)
        {
            foreach (Rigidbody r in Object.FindObjectsOfType(typeof(Rigidbody)).Cast<Rigidbody>().ToArray())
            {
                r.Integrate(dt);
                if (r.isKinematic) continue;
                foreach (Collider c in r.GetComponentsInChildren<Collider>())
                {
                    float ground;
                    if (c.isTrigger || !GroundBelow(c, out ground)) continue;
                    float pen = ground - c.bounds.min.y;
                    if (pen > 0)
                    {
                        r.transform.position += Vector3.up * pen; if (r.velocity.y < 0) r.velocity = new Vector3(r.velocity.x, 0, r.velocity.z);
                        // a body lying on the ground: friction slows its sliding and turning, and gravity tips it over its lowest points
                        r.velocity = new Vector3(r.velocity.x * 0.9f, r.velocity.y, r.velocity.z * 0.9f); r.angularVelocity *= 0.8f;
                        BoxCollider box = c as BoxCollider;
                        if (box != null) { Vector3 arm = r.worldCenterOfMass - LowestPoint(box); r.angularVelocity += Vector3.Cross(arm, gravity) / Mathf.Max(1f, arm.sqrMagnitude) * dt; }
                    }
                }
            }
            Collider[] all = Colliders().ToArray();
            // each collider's body, root and bounds, taken once for the step rather than once a pair
            Rigidbody[] bodies = all.Select(c => c.attachedRigidbody).ToArray();
            Transform[] roots = all.Select(c => c.transform.root).ToArray();
            Bounds[] bounds = all.Select(c => c.bounds).ToArray();
            HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>>();
            for (int i = 0; i < all.Length; i++)
                for (int j = i + 1; j < all.Length; j++)
                {
                    Collider a = all[i], b = all[j];
                    if (roots[i] == roots[j] && bodies[i] == bodies[j]) continue;
                    if (bodies[i] == null && bodies[j] == null && !(a is CharacterController) && !(b is CharacterController)) continue;
                    Bounds ba = bounds[i];
                    if (!a.isTrigger && !b.isTrigger) { ba.size += Vector3.one * 0.02f; }
                    if (Overlap(ba, bounds[j])) now.Add(new KeyValuePair<Collider, Collider>(a, b));
                }
            foreach (var p in now) Contact(p.Key, p.Value, touching.Contains(p) ? "Stay" : "Enter");
            foreach (var p in touching.ToArray()) if (!now.Contains(p)) Contact(p.Key, p.Value, "Exit");
            touching.Clear(); touching.UnionWith(now);
        }
        /// <summary>Sends a contact between two colliders as Unity does: triggers get OnTrigger*, solids OnCollision*.</summary>
        public static void Contact(Collider a, Collider b, string phase)
        {
            if (a == null || b == null) return;
            if (a.isTrigger || b.isTrigger)
            {
                a.gameObject.SendMessage("OnTrigger" + phase, b, SendMessageOptions.DontRequireReceiver);
                if (b != null && !b.destroyed && a != null && !a.destroyed) b.gameObject.SendMessage("OnTrigger" + phase, a, SendMessageOptions.DontRequireReceiver);
                return;
            }
            Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
            Vector3 rel = (ra != null ? ra.velocity : Vector3.zero) - (rb != null ? rb.velocity : Vector3.zero);
            a.gameObject.SendMessage("OnCollision" + phase, new Collision { collider = b, rigidbody = rb, relativeVelocity = rel, contacts = new[] { new ContactPoint { point = a.ClosestPointOnBounds(b.transform.position), thisCollider = a, otherCollider = b } } }, SendMessageOptions.DontRequireReceiver);
            if (!b.destroyed) b.gameObject.SendMessage("OnCollision" + phase, new Collision { collider = a, rigidbody = ra, relativeVelocity = -rel, contacts = new[] { new ContactPoint { point = b.ClosestPointOnBounds(a.transform.position), thisCollider = b, otherCollider = a } } }, SendMessageOptions.DontRequireReceiver);
        }
        internal static void Reset() { touching.Clear(); }
    }
}
