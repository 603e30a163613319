using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: it plays the engine's host part. It registers the scenes, loads "Menu", and turns
/// each typed line into taps, touches, keys and frames.
/// </summary>
public static class Programa
{
    const string Uso = "usage: click M | touch X S | key V S | wait S | answer YES|NO | show | quit";

    public static void Main(string[] args)
    {
        Escenas.Registrar(Array.IndexOf(args, "teclado") >= 0);
        SceneManager.LoadScene("Menu");
        Motor.Avanzar();
        string linea;
        while (!Application.terminada && (linea = Console.ReadLine()) != null && linea.Trim() != "quit")
        {
            try
            {
                Ejecutar(linea);
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }
    }

    public static void Ejecutar(string linea)
    {
        string[] partes = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string orden = partes.Length > 0 ? partes[0] : "";
        float valor = 0;
        float segundos = 0;
        bool numeros = partes.Length == 3 && Numero(partes[1], out valor) && Numero(partes[2], out segundos);
        if (orden == "click" && partes.Length == 2)
        {
            Clic(partes[1]);
        }
        else if (orden == "touch" && numeros)
        {
            Tocar(valor, segundos);
        }
        else if (orden == "key" && numeros)
        {
            Input.ejeHorizontal = valor;
            Motor.Esperar(segundos);
            Input.ejeHorizontal = 0;
        }
        else if (orden == "wait" && partes.Length == 2 && Numero(partes[1], out segundos))
        {
            Motor.Esperar(segundos);
        }
        else if (orden == "answer" && partes.Length == 2 && Enum.TryParse(partes[1], out MNDialogResult respuesta))
        {
            Responder(respuesta);
        }
        else if (orden == "show" && partes.Length == 1)
        {
            Mostrar();
        }
        else
        {
            Console.WriteLine(Uso);
        }
    }

    static bool Numero(string texto, out float numero)
    {
        return float.TryParse(texto, NumberStyles.Float, CultureInfo.InvariantCulture, out numero);
    }

    /// <summary>
    /// Taps the shown button named after the method its OnClick calls, then runs a frame.
    /// </summary>
    static void Clic(string metodo)
    {
        foreach (GameObject go in Motor.Objetos)
        {
            Button boton = go.GetComponent<Button>();
            if (go.name == metodo && boton != null && boton.isActiveAndEnabled)
            {
                boton.onClick.Invoke();
                Motor.Avanzar();
                return;
            }
        }
        Console.WriteLine("No button " + metodo + " on screen");
    }

    /// <summary>
    /// One finger at x, held: Began, then Stationary for the seconds given, then Ended.
    /// </summary>
    static void Tocar(float x, float segundos)
    {
        long cuadros = (long)Math.Round(segundos / Motor.PasoFijo);
        for (long i = 0; i <= cuadros && !Application.terminada; i++)
        {
            Input.toques.Clear();
            TouchPhase fase = i == 0 ? TouchPhase.Began : i < cuadros ? TouchPhase.Stationary : TouchPhase.Ended;
            Input.toques.Add(new Touch { phase = fase, position = new Vector2(x, 300) });
            Motor.Avanzar();
        }
        Input.toques.Clear();
    }

    static void Responder(MNDialogResult respuesta)
    {
        if (MobileNativeDialog.abierto == null)
        {
            Console.WriteLine("No dialog open");
            return;
        }
        MobileNativeDialog.abierto.Responder(respuesta);
        Motor.Avanzar();
    }

    /// <summary>
    /// The scene, its shown texts, buttons and slider, where the car, the traffic and the pickups
    /// are, the car's colour and the track's scroll.
    /// </summary>
    static void Mostrar()
    {
        Console.WriteLine("Scene: " + Motor.Escena);
        foreach (GameObject go in Motor.Objetos)
        {
            if (!go.activeSelf)
            {
                continue;
            }
            Text texto = go.GetComponent<Text>();
            Button boton = go.GetComponent<Button>();
            Slider barra = go.GetComponent<Slider>();
            if (texto != null)
            {
                Console.WriteLine("  " + go.name + ": " + texto.text);
            }
            if (boton != null)
            {
                Sprite imagen = boton.image.overrideSprite;
                Console.WriteLine("  [" + go.name + "]" + (imagen == null ? "" : " " + imagen.name));
            }
            if (barra != null)
            {
                Console.WriteLine("  " + go.name + ": " + barra.value + "/" + barra.maxValue);
            }
            Renderer pintura = go.GetComponent<Renderer>();
            SpriteRenderer sprite = pintura as SpriteRenderer;
            if (go.GetComponent<Rigidbody2D>() != null)
            {
                Vector3 p = go.transform.position;
                string color = sprite == null ? "" : FormattableString.Invariant($", colour {sprite.color.r}, {sprite.color.g}, {sprite.color.b}, {sprite.color.a}");
                Console.WriteLine("  " + go.name + " [" + go.tag + "] at " + p.x.ToString("0.00", CultureInfo.InvariantCulture) + ", " + p.y.ToString("0.00", CultureInfo.InvariantCulture) + color);
            }
            else if (pintura != null && sprite == null)
            {
                Console.WriteLine("  " + go.name + ": offset " + pintura.material.mainTextureOffset.y.ToString("0.00", CultureInfo.InvariantCulture));
            }
        }
    }
}
