// Stands in for Unity: the components and assets the scripts of src/ use. Nothing is drawn;
// what a player would hear is printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class Animator : Component
    {
        // The triggers set and not yet reset: no state machine takes them up here.
        public readonly HashSet<string> triggers = new HashSet<string>();

        public void SetTrigger(string name)
        {
            triggers.Add(name);
        }

        public void ResetTrigger(string name)
        {
            triggers.Remove(name);
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo();
        }
    }

    // No animation runs here, so no state has a name.
    public struct AnimatorStateInfo
    {
        public bool IsName(string name)
        {
            return false;
        }
    }

    public class Animation : Component
    {
    }

    public class AudioSource : Component
    {
        public bool mute;
        public float volume = 1f;

        public void PlayOneShot(AudioClip clip)
        {
            PlayOneShot(clip, volume);
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (!mute)
            {
                Console.WriteLine("sound: " + clip.name);
            }
        }
    }

    // Particles are the renderer's work, which is not rebuilt.
    public class ParticleSystem : Component
    {
        public void Play()
        {
        }
    }

    public class TrailRenderer : Component
    {
        public int sortingOrder;
        public float time;
        public bool enabled = true;

        // No trail is drawn here, so none is left to clear.
        public void Clear()
        {
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool enabled = true;
    }

    public class Collider2D : Component
    {
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class RectTransform : Component
    {
        public Vector2 anchoredPosition;
    }

    // Screen points are world points here.
    public class Camera : Component
    {
        public static Camera main { get; } = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }
}
