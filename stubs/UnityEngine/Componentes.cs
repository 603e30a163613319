// Stand-in for Unity's camera, sound, animation and rendering components (UnityEngine). A sound
// prints its name when it plays, unless the listener is paused; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        /// <summary>
        /// The active object tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get
            {
                GameObject go = Array.Find(Motor.Objetos, o => o.activo && o.tag == "MainCamera");
                return go == null ? null : go.GetComponent<Camera>();
            }
        }
    }

    public class AudioClip : Object
    {
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool playOnAwake;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            if (!AudioListener.pause)
            {
                Console.WriteLine("Sound: " + clip.name);
            }
        }

        public void Pause()
        {
            isPlaying = false;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    /// <summary>
    /// Keeps the values set; a trigger stays set.
    /// </summary>
    public class Animator : Behaviour
    {
        Dictionary<string, bool> valores = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            valores[name] = value;
        }

        public void SetTrigger(string name)
        {
            valores[name] = true;
        }

        public bool GetBool(string name)
        {
            return valores.TryGetValue(name, out bool v) && v;
        }

        internal override Component Copiar()
        {
            Animator copia = (Animator)base.Copiar();
            copia.valores = new Dictionary<string, bool>(valores);
            return copia;
        }
    }

    public class Material
    {
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Sprite : Object
    {
    }
}
