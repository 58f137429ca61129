// A stand-in for the Unity engine, not the engine: the components and UI elements that the scripts use, plainly.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal bool Overlaps(BoxCollider2D other)
        {
            Vector3 d = transform.position - other.transform.position;
            return Math.Abs(d.x) < (size.x + other.size.x) / 2 && Math.Abs(d.y) < (size.y + other.size.y) / 2;
        }
    }

    // Holds a velocity only: the stand-in has no gravity and moves nothing by it.
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class AudioClip : Object
    {
        public float length;
    }

    // Stands in for the sound device too: it keeps the clips that it played, in order, for the host to read.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public readonly List<AudioClip> played = new List<AudioClip>();
        double playingUntil;

        public bool isPlaying => Engine.realTime < playingUntil - 1e-6;

        public void Play()
        {
            played.Add(clip);
            playingUntil = Engine.realTime + clip.length;
        }

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
        }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public Color color;
    }

    public class LineRenderer : Component
    {
        Vector3[] positions = new Vector3[0];
        public bool loop;

        public int positionCount
        {
            get => positions.Length;
            set => Array.Resize(ref positions, value);
        }

        public void SetPositions(Vector3[] newPositions)
        {
            Array.Copy(newPositions, positions, positionCount);
        }

        public Vector3 GetPosition(int index) => positions[index];
    }
}

namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour
    {
        public float value;
    }

    public class Text : MonoBehaviour
    {
        public string text;
        public Color color;
        public int fontSize;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }
}
