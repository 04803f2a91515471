// Stand-in for the Unity engine: physics holds the values set on it and simulates one plain motion: a wheel's
// motor torque, less its brake torque, spins it up against a drag that grows with its speed, and the Rigidbody it
// belongs to moves forward at its fastest (driven) wheel's rim speed, turned by its steered wheels; each
// AddForce (Acceleration) adds to that speed as over one physics step (fixedDeltaTime). And plain contacts:
// a BoxCollider's box stands where its object stands (rotation ignored); boxes that start or stop overlapping,
// one of them a Rigidbody's, get OnTriggerEnter / OnTriggerExit; a loose Rigidbody (no wheels) that a moving car
// runs into falls over where it stood; a ray hits the nearest box. Nothing pushes anything: cars pass through
// each other.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode
    {
        Acceleration = 5
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = new Vector3(1, 1, 1);

        internal Vector3 min { get { return transform.position + center - size * 0.5f; } }
        internal Vector3 max { get { return transform.position + center + size * 0.5f; } }
    }

    public class WheelCollider : Collider
    {
        public float brakeTorque { get; set; }
        public float motorTorque { get; set; }
        public float radius { get; set; } = 0.5f;
        public float rpm { get; internal set; }
        public float steerAngle { get; set; }
        public JointSpring suspensionSpring { get; set; } = new JointSpring { spring = 35000, damper = 4500, targetPosition = 0.5f };
    }

    public struct JointSpring
    {
        public float spring;
        public float damper;
        public float targetPosition;
    }

    public class Rigidbody : Component
    {
        public Vector3 centerOfMass { get; set; }
        public Vector3 velocity { get; set; }
        /// <summary>The accelerations added since the last physics step.</summary>
        internal Vector3 push;

        public void AddForce(Vector3 force, ForceMode mode) { push = push + force; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>The mass (kg) that one wheel's torque drives.</summary>
        const float Mass = 1500;
        /// <summary>Drag: the deceleration (m/s²) at 1 m/s, growing with the square of the speed.</summary>
        const float Drag = 0.00065f;
        /// <summary>The distance (m) between the front and rear wheels: a car steered at angle a turns at
        /// speed * tan(a) / WheelBase radians a second.</summary>
        const float WheelBase = 2.5f;

        /// <summary>The pairs of boxes that overlapped at the last step.</summary>
        static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

        /// <summary>One physics step of dt seconds: every body that has wheels moves, then the contacts.</summary>
        internal static void Step(float dt)
        {
            if (dt <= 0)
                return;
            foreach (Rigidbody rb in EngineHost.SceneObjects().Where(go => go.activeInHierarchy).Select(go => go.GetComponent<Rigidbody>()).Where(rb => rb != null))
            {
                WheelCollider[] wheels = rb.GetComponentsInChildren<WheelCollider>();
                Vector3 forward = rb.transform.forward;
                float push = rb.push.x * forward.x + rb.push.y * forward.y + rb.push.z * forward.z;
                rb.push = new Vector3(0, 0, 0);
                if (wheels.Length == 0)
                    continue;
                float speed = 0;
                float steer = 0;
                foreach (WheelCollider w in wheels)
                {
                    float v = w.rpm * 2 * Mathf.PI / 60 * w.radius;
                    v = System.Math.Max(0, v + ((w.motorTorque - w.brakeTorque) / (w.radius * Mass) - Drag * v * v) * dt + push * Time.fixedDeltaTime);
                    w.rpm = v / w.radius * 60 / (2 * Mathf.PI);
                    speed = System.Math.Max(speed, v);
                    if (System.Math.Abs(w.steerAngle) > System.Math.Abs(steer))
                        steer = w.steerAngle;
                }
                float turn = speed * (float)System.Math.Tan(steer * Mathf.Deg2Rad) / WheelBase * dt * Mathf.Rad2Deg;
                rb.transform.rotation = Quaternion.Euler(new Vector3(0, turn, 0)) * rb.transform.rotation;
                rb.velocity = rb.transform.forward * speed;
                rb.transform.position += rb.velocity * dt;
            }
            Contacts();
        }

        static List<BoxCollider> Boxes()
        {
            return EngineHost.SceneObjects().Where(go => go.activeInHierarchy).SelectMany(go => go.GetComponents<BoxCollider>()).ToList();
        }

        /// <summary>The Rigidbody a collider belongs to: on its object or a parent.</summary>
        static Rigidbody Body(Collider c)
        {
            for (Transform t = c.transform; t != null; t = t.parent)
                if (t.GetComponent<Rigidbody>() != null)
                    return t.GetComponent<Rigidbody>();
            return null;
        }

        /// <summary>Whether two boxes overlap or touch.</summary>
        static bool Overlap(BoxCollider a, BoxCollider b)
        {
            Vector3 amin = a.min, amax = a.max, bmin = b.min, bmax = b.max;
            return amin.x <= bmax.x && bmin.x <= amax.x && amin.y <= bmax.y && bmin.y <= amax.y && amin.z <= bmax.z && bmin.z <= amax.z;
        }

        static void Contacts()
        {
            List<BoxCollider> boxes = Boxes();
            Rigidbody[] bodies = boxes.Select(Body).ToArray();
            // A loose body that a moving car runs into falls over where it stood, down onto the ground (y 0).
            for (int i = 0; i < boxes.Count; i++)
            {
                Rigidbody rb = bodies[i];
                if (rb != null && rb.GetComponentsInChildren<WheelCollider>().Length == 0
                    && Enumerable.Range(0, boxes.Count).Any(car => bodies[car] != null && bodies[car].velocity.magnitude > 0 && Overlap(boxes[i], boxes[car])))
                {
                    rb.transform.rotation = Quaternion.Euler(new Vector3(90, 0, 0));
                    rb.transform.position -= new Vector3(0, boxes[i].min.y, 0);
                }
            }
            HashSet<(BoxCollider, BoxCollider)> now = new HashSet<(BoxCollider, BoxCollider)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    BoxCollider a = boxes[i], b = boxes[j];
                    // Two boxes of one body, or of none, do not meet (two nulls compare equal).
                    if (bodies[i] == bodies[j] || !Overlap(a, b))
                        continue;
                    (BoxCollider, BoxCollider) pair = touching.Contains((b, a)) ? (b, a) : (a, b);
                    now.Add(pair);
                    if (!touching.Contains(pair))
                    {
                        EngineHost.Send(a.gameObject, "OnTriggerEnter", b);
                        EngineHost.Send(b.gameObject, "OnTriggerEnter", a);
                    }
                }
            // Unity sends no exit for a box that was deactivated or destroyed.
            foreach ((BoxCollider a, BoxCollider b) in touching)
                if (!now.Contains((a, b)) && a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy)
                {
                    EngineHost.Send(a.gameObject, "OnTriggerExit", b);
                    EngineHost.Send(b.gameObject, "OnTriggerExit", a);
                }
            touching = now;
        }

        /// <summary>The nearest box that the ray enters within maxDistance; a box that holds the origin is not hit.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            Vector3 d = direction * (1 / direction.magnitude);
            float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z };
            float nearest = maxDistance;
            foreach (BoxCollider box in Boxes())
            {
                Vector3 min = box.min, max = box.max;
                float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
                float enter = float.MinValue, leave = float.MaxValue;
                for (int k = 0; k < 3; k++)
                {
                    if (dir[k] == 0)
                    {
                        if (o[k] < lo[k] || o[k] > hi[k])
                            enter = float.MaxValue;
                        continue;
                    }
                    float t1 = (lo[k] - o[k]) / dir[k], t2 = (hi[k] - o[k]) / dir[k];
                    enter = System.Math.Max(enter, System.Math.Min(t1, t2));
                    leave = System.Math.Min(leave, System.Math.Max(t1, t2));
                }
                if (enter > 0 && enter <= leave && enter <= nearest)
                {
                    nearest = enter;
                    hitInfo = new RaycastHit { collider = box, point = origin + d * enter };
                }
            }
            return hitInfo.collider != null;
        }
    }
}
