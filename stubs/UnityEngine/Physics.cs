// Stand-in for the Unity engine: physics holds the values set on it and simulates one plain motion: a wheel's
// motor torque, less its brake torque, spins it up against a drag that grows with its speed, and the Rigidbody it
// belongs to moves forward at its fastest (driven) wheel's rim speed. Nothing collides; rays hit nothing.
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

        public void AddForce(Vector3 force, ForceMode mode) { }
    }

    public struct RaycastHit
    {
        public Collider collider { get { return null; } }
        public Vector3 point { get { return default(Vector3); } }
    }

    public static class Physics
    {
        /// <summary>The mass (kg) that one wheel's torque drives.</summary>
        const float Mass = 1500;
        /// <summary>Drag: the deceleration (m/s²) at 1 m/s, growing with the square of the speed.</summary>
        const float Drag = 0.00065f;

        /// <summary>One physics step of dt seconds for every body that has wheels.</summary>
        internal static void Step(float dt)
        {
            if (dt <= 0)
                return;
            foreach (Rigidbody rb in EngineHost.SceneObjects().Where(go => go.activeInHierarchy).Select(go => go.GetComponent<Rigidbody>()).Where(rb => rb != null))
            {
                WheelCollider[] wheels = rb.GetComponentsInChildren<WheelCollider>();
                if (wheels.Length == 0)
                    continue;
                float speed = 0;
                foreach (WheelCollider w in wheels)
                {
                    float v = w.rpm * 2 * Mathf.PI / 60 * w.radius;
                    v = System.Math.Max(0, v + ((w.motorTorque - w.brakeTorque) / (w.radius * Mass) - Drag * v * v) * dt);
                    w.rpm = v / w.radius * 60 / (2 * Mathf.PI);
                    speed = System.Math.Max(speed, v);
                }
                rb.velocity = rb.transform.forward * speed;
                rb.transform.position += rb.velocity * dt;
            }
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            return false;
        }
    }
}
