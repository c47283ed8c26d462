// Stand-in for the Unity engine's Mathf: float arithmetic with the engine's rounding (halves to even).
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public static float Round(float value)
        {
            return (float)Math.Round(value);
        }

        public static float Clamp(float value, float min, float max)
        {
            return Math.Min(Math.Max(value, min), max);
        }

        public static float Floor(float value)
        {
            return (float)Math.Floor(value);
        }

        public static int FloorToInt(float value)
        {
            return (int)Math.Floor(value);
        }
    }
}
