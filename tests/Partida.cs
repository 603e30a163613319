using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test is a new run: no scene, empty saved data, the start's scenes, its output kept.
/// </summary>
public abstract class Partida
{
    readonly StringWriter salida = new StringWriter();

    protected Partida()
    {
        Motor.Reiniciar();
        UnityEngine.Random.InitState(3);
        System.Console.SetOut(salida);
    }

    protected string Salida => salida.ToString();

    protected static void Abrir(string escena, bool teclado = false)
    {
        Escenas.Registrar(teclado);
        SceneManager.LoadScene(escena);
        Motor.Avanzar();
    }

    protected static void Jugar(params string[] lineas)
    {
        foreach (string linea in lineas)
        {
            Programa.Ejecutar(linea);
        }
    }

    /// <summary>
    /// A scene object, shown or hidden.
    /// </summary>
    protected static GameObject Objeto(string nombre)
    {
        return Motor.Objetos.FirstOrDefault(o => o.name == nombre);
    }

    protected static string Texto(string nombre)
    {
        return Objeto(nombre).GetComponent<Text>().text;
    }

    protected static bool Visible(string nombre)
    {
        return Objeto(nombre).activeSelf;
    }

    protected static UImanager Ui => Objeto("UImanager").GetComponent<UImanager>();

    protected static GameObject Nicocar => Objeto("Nicocar");

    protected static float X => Nicocar.transform.position.x;

    /// <summary>
    /// A car from a spawner's prefab put on the player car, and the frame that hits it.
    /// </summary>
    protected static GameObject Choque()
    {
        GameObject carro = Object.Instantiate(Ui.GeneradorEnemigos[0].Enemigo[0], Nicocar.transform.position, Quaternion.identity);
        Motor.Avanzar();
        return carro;
    }

    /// <summary>
    /// The pickup with that tag put on the player car, and the frame that takes it.
    /// </summary>
    protected static void Recoger(string tag)
    {
        GameObject item = Objeto("GeneradorItem").GetComponent<GeneradorItem>().Items.First(i => i.tag == tag);
        Object.Instantiate(item, Nicocar.transform.position, Quaternion.identity);
        Motor.Avanzar();
    }

    protected static void SinTrafico()
    {
        Objeto("GeneradorEnemigosEnLinea").SetActive(false);
        foreach (GeneradorEnemigo generador in Ui.GeneradorEnemigos)
        {
            generador.gameObject.SetActive(false);
        }
    }

    protected static int Puntos => int.Parse(Texto("ScoreText"));
}
