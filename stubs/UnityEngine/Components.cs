// Plain stand-in for the Unity engine, so the game's scripts run outside it: camera, mesh,
// animator flags, sound and the script attributes. Nothing is drawn and no sound is heard.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// An orthographic camera five units high over an 800 x 600 screen.
    /// </summary>
    public class Camera : Behaviour
    {
        public static Camera main => Engine.Objects.Where(o => o.activeInHierarchy)
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            const float unitsPerPixel = 10f / 600;
            return transform.position + new Vector3((position.x - 400) * unitsPerPixel, (position.y - 300) * unitsPerPixel, position.z);
        }
    }

    public class Mesh
    {
        public Vector3[] vertices = new Vector3[0];
        public int[] triangles = new int[0];
    }

    public class MeshFilter : Component
    {
        public Mesh mesh = new Mesh();
    }

    /// <summary>
    /// Holds the named flags that the state machine reads; the clips themselves are not played.
    /// </summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> flags = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            flags[name] = value;
        }

        public bool GetBool(string name) => flags.TryGetValue(name, out var value) && value;
    }

    /// <summary>
    /// Play prints a line naming the sound's object, standing in for the speaker.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public bool loop;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("sound: " + gameObject.name);
        }
    }

    public class Sprite : Object
    {
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
        }
    }
}
