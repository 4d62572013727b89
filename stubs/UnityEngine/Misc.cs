// Stands in for small parts of Unity (not Unity itself): PlayerPrefs kept in memory, Physics
// overlap tests on collider positions, sound and animation state, WaitForSeconds, Gizmos and Header.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return ints.TryGetValue(key, out var value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    public class Collider : Component
    {
    }

    public static class Physics
    {
        /// <summary>
        /// The active colliders whose position lies within radius of position and whose layer is in
        /// layerMask.
        /// </summary>
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = -1)
        {
            var found = new List<Collider>();
            foreach (var gameObject in Engine.Active())
            {
                var collider = gameObject.GetComponent<Collider>();
                if (collider != null && (layerMask & (1 << gameObject.layer)) != 0 && Vector3.Distance(gameObject.transform.position, position) <= radius)
                {
                    found.Add(collider);
                }
            }
            return found.ToArray();
        }
    }

    /// <summary>
    /// Plays no sound: a source plays from Play until Stop.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class AnimationState
    {
        public float speed = 1f;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationState this[string clip]
        {
            get
            {
                if (!states.ContainsKey(clip))
                {
                    states[clip] = new AnimationState();
                }
                return states[clip];
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// Draws nothing: there is no editor view here.
    /// </summary>
    public static class Gizmos
    {
        public static Color color;

        public static void DrawWireSphere(Vector3 center, float radius)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }
}
