// Stand-in for Unity's UI (UnityEngine.UI, UnityEngine.Events): texts, images, buttons and a
// slider that keep their values; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> oyentes = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            oyentes.Add(call);
        }

        public void Invoke()
        {
            foreach (UnityAction oyente in oyentes.ToArray())
            {
                oyente();
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Sprite overrideSprite;
    }

    public class Button : Behaviour
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();

        public Image image => GetComponent<Image>();
    }

    /// <summary>
    /// The value is kept between minValue and maxValue.
    /// </summary>
    public class Slider : Behaviour
    {
        float valor;
        float maximo = 1;

        public float minValue;

        public float maxValue
        {
            get => maximo;
            set
            {
                maximo = value;
                this.value = valor;
            }
        }

        public float value
        {
            get => valor;
            set => valor = Mathf.Clamp(value, minValue, maximo);
        }
    }
}
