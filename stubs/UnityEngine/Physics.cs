// Stand-in for the Unity engine: physics holds the values set on it and simulates nothing; rays hit nothing.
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
        public float rpm { get { return 0; } }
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
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            return false;
        }
    }
}
