// Stand-in for the Unity engine (UnityEngine): objects, components and scripts. They live in the
// scene that Motor (Motor.cs) builds and steps; a destroyed object compares equal to null.
using System.Collections.Generic;

#pragma warning disable 660, 661

namespace UnityEngine
{
    public class Object
    {
        internal bool destruido;

        public virtual string name { get; set; }

        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Motor.Destruir(obj);
        }

        /// <summary>
        /// Clones the prefab's components with their field values into a live scene object.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            return Motor.Clonar(original, position, rotation);
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNulo = a is null || a.destruido;
            bool bNulo = b is null || b.destruido;
            return aNulo || bNulo ? aNulo && bNulo : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool activo = true;
        internal bool esPrefab;
        internal readonly List<Component> componentes = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Motor.Agregar(this);
        }

        public Transform transform => (Transform)componentes[0];
        public GameObject gameObject => this;
        public bool activeSelf => activo;

        public void SetActive(bool value)
        {
            activo = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in componentes)
            {
                if (c is T t)
                {
                    return t;
                }
            }
            return default(T);
        }

        /// <summary>
        /// At run time a script's Awake runs at once; while a scene is built it waits for the rest.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            componentes.Add(c);
            Motor.Despertar(c);
            return c;
        }

        /// <summary>
        /// Active scene objects only.
        /// </summary>
        public static GameObject Find(string name)
        {
            return System.Array.Find(Motor.Objetos, o => o.activo && o.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>
        /// Calls the method of that name, private ones too, on every script of the object.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in gameObject.componentes.ToArray())
            {
                if (c is MonoBehaviour mb)
                {
                    Motor.Llamar(mb, methodName, value);
                }
            }
        }

        internal virtual Component Copiar()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        public bool isActiveAndEnabled => enabled && gameObject.activo;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool despierto;
        internal bool iniciado;

        /// <summary>
        /// Timers run on scaled time, fire while the script is disabled and end with its object.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            Motor.Programar(this, methodName, time, 0);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Motor.Programar(this, methodName, time, repeatRate);
        }

        public void CancelInvoke(string methodName)
        {
            Motor.Cancelar(this, methodName);
        }
    }

    /// <summary>
    /// Turns about z only: Translate moves along the object's own axes.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }
    }
}
