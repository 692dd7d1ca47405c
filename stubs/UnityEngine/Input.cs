// Stand-in for the Unity engine: the player's input, which the console host sets, the frame clock
// and random numbers.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None, Escape }

    public static class Input
    {
        public static Vector3 mousePosition;
        /// <summary>Set by the host: the left button is released in this frame.</summary>
        public static bool mouseReleased;
        /// <summary>Set by the host: the key released in this frame.</summary>
        public static KeyCode keyReleased;
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && mouseReleased;
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return key != KeyCode.None && key == keyReleased;
        }

        public static float GetAxis(string axisName)
        {
            float v;
            return axes.TryGetValue(axisName, out v) ? v : 0;
        }

        /// <summary>Set by the host: an axis keeps its value until it is set again.</summary>
        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }
    }

    public static class Time
    {
        public static int frameCount { get; internal set; }
        public const float deltaTime = 1f / 60;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>An int from min to max, max excluded.</summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }
}
