// Stand-in for the Unity engine (UnityEngine): vectors, maths, random numbers, time and input.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up => new Vector3(0, 1, 0);

        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;

        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

        public override bool Equals(object other) => other is Vector3 v && this == v;

        public override int GetHashCode() => (x, y, z).GetHashCode();

        /// <summary>
        /// Moves at most maxDistanceDelta toward target, and lands exactly on it when it is that
        /// close.
        /// </summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var toTarget = target - current;
            var distance = toTarget.magnitude;
            if (distance <= maxDistanceDelta || distance == 0)
            {
                return target;
            }
            return current + toTarget * (maxDistanceDelta / distance);
        }

        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
    }

    public static class Mathf
    {
        public const float Deg2Rad = (float)(Math.PI / 180);
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>
        /// The integer overload leaves out the maximum.
        /// </summary>
        public static int Range(int minInclusive, int maxExclusive) => generator.Next(minInclusive, maxExclusive);
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float fixedDeltaTime = 0.02f;

        static float frameTime;

        /// <summary>
        /// The frame's time times timeScale, so a change of timeScale counts from the behaviour
        /// that reads it next.
        /// </summary>
        public static float deltaTime => frameTime * timeScale;

        /// <summary>
        /// Scaled game time since the run began.
        /// </summary>
        public static float time { get; private set; }

        public static int frameCount { get; private set; }

        internal static void Advance(float seconds)
        {
            frameTime = seconds;
            time += deltaTime;
            frameCount++;
        }
    }

    public enum KeyCode
    {
        Escape = 27
    }

    /// <summary>
    /// The host sets a key or an axis for the next frame; it is cleared after that frame.
    /// </summary>
    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0;

        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        public static void PressKey(KeyCode key)
        {
            keysDown.Add(key);
        }

        internal static void EndFrame()
        {
            axes.Clear();
            keysDown.Clear();
        }
    }
}
