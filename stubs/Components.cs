// Stand-in for the Unity engine, not Unity's own code: cameras, renderers, animation, sound,
// particles and UI only record the state that the game scripts set, since nothing is drawn or
// heard here. It holds only what the scripts call, and what the host reads back ("Host:").
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;
    }

    public class Material
    {
        public Vector2 offset { get; private set; }
        public void SetTextureOffset(string name, Vector2 value) => offset = value;
    }

    public class LineRenderer : Component
    {
        Vector3[] points = new Vector3[0];
        public Material material { get; } = new Material();

        public int positionCount
        {
            get => points.Length;
            set => System.Array.Resize(ref points, value);
        }

        public void SetPosition(int index, Vector3 position) => points[index] = position;
        public Vector3 GetPosition(int index) => points[index];
    }

    public class TrailRenderer : Component
    {
        public void Clear() { }
    }

    public class Mesh : Object
    {
        public int blendShapeCount { get; }
        /// <summary>Host: a blank mesh with that many blend shapes.</summary>
        public Mesh(int blendShapeCount) { this.blendShapeCount = blendShapeCount; }
    }

    public class SkinnedMeshRenderer : Component
    {
        readonly Dictionary<int, float> weights = new Dictionary<int, float>();
        public Mesh sharedMesh { get; set; }
        public void SetBlendShapeWeight(int index, float value) => weights[index] = value;
        public float GetBlendShapeWeight(int index) => weights.TryGetValue(index, out var w) ? w : 0f;
    }

    public struct AnimatorStateInfo
    {
        readonly string name;
        public float normalizedTime { get; }

        internal AnimatorStateInfo(string name, float normalizedTime)
        {
            this.name = name;
            this.normalizedTime = normalizedTime;
        }

        public bool IsName(string name) => this.name == name;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly Dictionary<string, string> events = new Dictionary<string, string>();
        readonly List<string> pending = new List<string>();
        float stateTime;
        /// <summary>Host: the state that Play last started; clips last one second.</summary>
        public string stateName { get; private set; } = "";

        /// <summary>Host: the clip that a trigger starts has an animation event that sends this message.</summary>
        public void AddEvent(string trigger, string message) => events[trigger] = message;

        public void Rebind()
        {
            stateName = "";
            bools.Clear();
        }

        public void Play(string stateName)
        {
            this.stateName = stateName;
            stateTime = Time.time;
        }

        public void SetTrigger(string name)
        {
            if (events.TryGetValue(name, out var message))
                pending.Add(message);
        }

        public void SetBool(string name, bool value) => bools[name] = value;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(stateName, Time.time - stateTime);

        /// <summary>The animation step of a frame: sends the events of the clips triggered since the last.</summary>
        internal void FireEvents()
        {
            var messages = pending.ToList();
            pending.Clear();
            foreach (var message in messages)
                SendMessage(message);
        }
    }

    public class AudioClip : Object
    {
        /// <summary>Host: a blank clip.</summary>
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip clip) { }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Behaviour
    {
        public string text { get; set; } = "";
    }
}
