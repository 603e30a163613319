// Stand-in for Unity's 2D physics (UnityEngine): plain boxes, no turning. Each step a body that is
// not kinematic moves by its velocity, and colliders that begin to overlap are told so.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public class Rigidbody2D : Component
    {
        public bool isKinematic;
        public Vector2 velocity;

        public void AddForce(Vector2 force)
        {
            // Mass is ignored here; Unity divides the force by the body's mass.
            velocity = velocity + force * Motor.PasoFijo;
        }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; }

        internal Collision2D(GameObject otro)
        {
            gameObject = otro;
        }
    }

    static class Fisica2D
    {
        static HashSet<(Collider2D, Collider2D)> contactos = new HashSet<(Collider2D, Collider2D)>();

        internal static void Reiniciar()
        {
            contactos.Clear();
        }

        /// <summary>
        /// Two active colliders, one of them with a Rigidbody2D, that begin to overlap: with a
        /// trigger both objects' scripts get OnTriggerEnter2D, else OnCollisionEnter2D.
        /// </summary>
        internal static void Paso(GameObject[] objetos)
        {
            List<BoxCollider2D> cajas = new List<BoxCollider2D>();
            foreach (GameObject go in objetos)
            {
                if (!go.activo)
                {
                    continue;
                }
                Rigidbody2D cuerpo = go.GetComponent<Rigidbody2D>();
                if (cuerpo != null && !cuerpo.isKinematic)
                {
                    // Only velocity moves the body; Unity also applies gravity to dynamic bodies
                    // by default.
                    go.transform.position = go.transform.position + cuerpo.velocity * Motor.PasoFijo;
                }
                BoxCollider2D caja = go.GetComponent<BoxCollider2D>();
                if (caja != null && caja.enabled)
                {
                    cajas.Add(caja);
                }
            }
            HashSet<(Collider2D, Collider2D)> tocando = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < cajas.Count; i++)
            {
                for (int j = i + 1; j < cajas.Count; j++)
                {
                    BoxCollider2D a = cajas[i];
                    BoxCollider2D b = cajas[j];
                    if ((a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null) || !Tocan(a, b))
                    {
                        continue;
                    }
                    tocando.Add((a, b));
                    // Only the start of an overlap is reported, with no Stay or Exit messages, and
                    // solid bodies are not pushed apart as they are in Unity.
                    if (contactos.Contains((a, b)))
                    {
                        continue;
                    }
                    if (a.isTrigger || b.isTrigger)
                    {
                        a.SendMessage("OnTriggerEnter2D", b);
                        b.SendMessage("OnTriggerEnter2D", a);
                    }
                    else
                    {
                        a.SendMessage("OnCollisionEnter2D", new Collision2D(b.gameObject));
                        b.SendMessage("OnCollisionEnter2D", new Collision2D(a.gameObject));
                    }
                }
            }
            contactos = tocando;
        }

        static bool Tocan(BoxCollider2D a, BoxCollider2D b)
        {
            Vector3 pa = a.transform.position;
            Vector3 pb = b.transform.position;
            return Math.Abs(pa.x - pb.x) * 2 < a.size.x + b.size.x && Math.Abs(pa.y - pb.y) * 2 < a.size.y + b.size.y;
        }
    }
}
