// Stand-in for the Unity engine: frame time, scaled by timeScale.
namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float fixedDeltaTime = 0.02f;

        /// <summary>
        /// Unlike Unity, this stays the frame step inside FixedUpdate rather than giving
        /// fixedDeltaTime.
        /// </summary>
        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        public static int frameCount { get; private set; }

        internal static void Advance(float step)
        {
            frameCount++;
            deltaTime = step * timeScale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            timeScale = 1;
            deltaTime = time = 0;
        }
    }
}
