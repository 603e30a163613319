using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The host's part of the scenes, which are not written as files here: builds each scene's objects
/// with the game's scripts, wires their Inspector fields and registers the scene under the name
/// the scripts load. Art is blank: sprites and sounds only carry a name.
/// </summary>
public static class Escenas
{
    /// <summary>
    /// With teclado the levels steer by ControlCarro; else by touch through Drag.
    /// </summary>
    public static void Registrar(bool teclado)
    {
        Screen.width = 1000;
        Motor.Registrar("Menu", Menu);
        Motor.Registrar("Credits", Credits);
        Motor.Registrar("Upgrade", Upgrade);
        Motor.Registrar("NitroCoins", NitroCoins);
        for (int i = 1; i <= 10; i++)
        {
            Motor.Registrar("level" + i, () => Nivel(teclado));
        }
    }

    static GameObject Objeto(string nombre, float x, float y)
    {
        GameObject go = new GameObject(nombre);
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    static AudioSource Sonido(GameObject go, string nombre)
    {
        AudioSource fuente = go.AddComponent<AudioSource>();
        fuente.clip = new AudioClip { name = nombre };
        return fuente;
    }

    static Sprite Imagen(string nombre)
    {
        return new Sprite { name = nombre };
    }

    static Text Texto(string nombre, string texto = "", bool visible = true)
    {
        GameObject go = new GameObject(nombre);
        Text etiqueta = go.AddComponent<Text>();
        etiqueta.text = texto;
        go.SetActive(visible);
        return etiqueta;
    }

    /// <summary>
    /// The button takes the name of the method its OnClick calls.
    /// </summary>
    static Button Boton(UnityAction accion, bool visible = true)
    {
        GameObject go = new GameObject(accion.Method.Name);
        go.AddComponent<Image>();
        Button boton = go.AddComponent<Button>();
        boton.onClick.AddListener(accion);
        go.SetActive(visible);
        return boton;
    }

    static void Camara()
    {
        GameObject go = new GameObject("Main Camera");
        go.tag = "MainCamera";
        go.AddComponent<Camera>();
        Sonido(go, "Musica").playOnAwake = true;
    }

    static GameObject Caja(string nombre, float y, float ancho, float alto, bool trigger)
    {
        GameObject go = Objeto(nombre, 0, y);
        BoxCollider2D caja = go.AddComponent<BoxCollider2D>();
        caja.size = new Vector2(ancho, alto);
        caja.isTrigger = trigger;
        return go;
    }

    static UiManagerMain Principal()
    {
        Camara();
        GameObject go = new GameObject("UiManagerMain");
        AudioManagerMain amm = go.AddComponent<AudioManagerMain>();
        amm.SonidoBoton = Sonido(go, "SonidoBoton");
        amm.SonidoBotonExit = Sonido(go, "SonidoBotonExit");
        UiManagerMain ui = go.AddComponent<UiManagerMain>();
        ui.amm = amm;
        ui.ImagenAudioOn = Imagen("ImagenAudioOn");
        ui.ImagenAudioOff = Imagen("ImagenAudioOff");
        ui.BotonAudio = Boton(ui.Audio);
        return ui;
    }

    static void Menu()
    {
        UiManagerMain ui = Principal();
        foreach (UnityAction accion in new UnityAction[] { ui.Play, ui.Upgrade, ui.HighScore, ui.Achievements, ui.Credits, ui.Exit })
        {
            Boton(accion);
        }
        new GameObject("PlayServicesInicio").AddComponent<PlayServicesInicio>();
    }

    static void Credits()
    {
        UiManagerMain ui = Principal();
        ui.BotonAudio.gameObject.SetActive(false);
        Boton(ui.Menu);
    }

    static void Upgrade()
    {
        Camara();
        GameObject go = new GameObject("UiManagerUpgrade");
        AudioManagerUpgrade am = go.AddComponent<AudioManagerUpgrade>();
        am.boton = Sonido(go, "boton");
        UiManagerUpgrade ui = go.AddComponent<UiManagerUpgrade>();
        ui.am = am;
        ui.Life = Texto("Life");
        ui.Gas = Texto("Gas");
        ui.Item = Texto("Item");
        ui.PeldariaWalletText = Texto("PeldariaWalletText");
        ui.ImagenNitro = Imagen("ImagenNitro");
        ui.ImagenShield = Imagen("ImagenShield");
        ui.BotonNitroShield = Boton(ui.SwitchNitroShield);
        foreach (UnityAction accion in new UnityAction[] {
            ui.ComprarLife, ui.ComprarGas, ui.ComprarItem,
            ui.ComprarColorOriginal, ui.ComprarColorRed, ui.ComprarColorBlackNigth, ui.ComprarColorGhost, ui.ComprarColorGreen,
            ui.ComprarLevel1, ui.ComprarLevel2, ui.ComprarLevel3, ui.ComprarLevel4, ui.ComprarLevel5,
            ui.ComprarLevel6, ui.ComprarLevel7, ui.ComprarLevel8, ui.ComprarLevel9, ui.ComprarLevel10,
            ui.ComprarNitroCoins, ui.Play, ui.Menu, ui.FULL, ui.ResetAll, ui.BORRRRRRAAAAAA })
        {
            Boton(accion);
        }
    }

    static void NitroCoins()
    {
        Camara();
        GameObject go = new GameObject("UiManagerBuyNitroCoins");
        AudioManagerBuyNitroCoins am = go.AddComponent<AudioManagerBuyNitroCoins>();
        am.boton = Sonido(go, "boton");
        UiManagerBuyNitroCoins ui = go.AddComponent<UiManagerBuyNitroCoins>();
        ui.am = am;
        ui.PeldariaWalletText = Texto("PeldariaWalletText");
        foreach (UnityAction accion in new UnityAction[] { ui.Play, ui.Menu, ui.Upgrade })
        {
            Boton(accion);
        }
    }

    /// <summary>
    /// An enemy car prefab; each spawner has its own pair, so the nitro doubles each once.
    /// </summary>
    static GameObject Carro(string nombre)
    {
        GameObject go = new GameObject(nombre);
        go.tag = "CarroEnemigo";
        go.AddComponent<CarroEnemigo>();
        go.AddComponent<Animator>();
        go.AddComponent<Rigidbody2D>();
        go.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 1);
        Motor.Prefab(go);
        return go;
    }

    static GameObject Pickup(string tag)
    {
        GameObject go = new GameObject(tag);
        go.tag = tag;
        go.AddComponent<Item>();
        go.AddComponent<Rigidbody2D>().isKinematic = true;
        BoxCollider2D caja = go.AddComponent<BoxCollider2D>();
        caja.size = new Vector2(0.5f, 0.5f);
        caja.isTrigger = true;
        Motor.Prefab(go);
        return go;
    }

    /// <summary>
    /// One layout serves all ten levels. The road runs from x −2.16 to 2.21 and its cars come down
    /// from y 6 toward the player at y −3.5; the three lanes leave a car's width between them.
    /// </summary>
    static void Nivel(bool teclado)
    {
        Camara();
        GameObject sonidos = new GameObject("AudioManager");
        AudioManager am = sonidos.AddComponent<AudioManager>();
        foreach (FieldInfo campo in typeof(AudioManager).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            campo.SetValue(am, Sonido(sonidos, campo.Name));
        }

        GameObject pista = new GameObject("Pista");
        pista.AddComponent<Renderer>();
        pista.AddComponent<MovimientoPista>();

        GameObject nicocar = Objeto("Nicocar", 0, -3.5f);
        nicocar.tag = "Player";
        nicocar.AddComponent<SpriteRenderer>();
        nicocar.AddComponent<Animator>();
        nicocar.AddComponent<Rigidbody2D>().isKinematic = true;
        nicocar.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 1);
        Drag drag = nicocar.AddComponent<Drag>();
        drag.player = nicocar;
        drag.am = am;
        drag.enabled = !teclado;
        nicocar.AddComponent<RetroAlimentacion>().TextoPuntos = Texto("RetroAlimentacion", "", false);
        // Unity sends collisions to disabled scripts too, so ControlCarro, which ends the race at
        // the first hit, is only on the car when it steers.
        if (teclado)
        {
            nicocar.AddComponent<ControlCarro>().am = am;
        }

        float[] carriles = { -2.16f, -1.04f, -0.54f, 0.59f, 1.09f, 2.21f };
        GeneradorEnemigo[] generadores = new GeneradorEnemigo[3];
        GameObject[] objetosGeneradores = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            objetosGeneradores[i] = Objeto("GeneradorEnemigo" + (i + 1), 0, 6);
            objetosGeneradores[i].transform.rotation = Quaternion.Euler(0, 0, 180);
            generadores[i] = objetosGeneradores[i].AddComponent<GeneradorEnemigo>();
            generadores[i].PosMin = carriles[2 * i];
            generadores[i].PosMax = carriles[2 * i + 1];
            generadores[i].Enemigo = new GameObject[] { Carro("CarroEnemigo1"), Carro("CarroEnemigo2") };
        }
        new GameObject("GeneradorEnemigosEnLinea").AddComponent<GeneradorEnemigosEnLinea>().GeneradorEnemigo = objetosGeneradores;
        Caja("DestructorCarroEnemigo", -7, 10, 1, false).AddComponent<DestructorCarroEnemigo>();
        Caja("ContadorCarroEnemigo", -5.2f, 6, 0.2f, true).AddComponent<ContadorCarroEnemigo>();
        Caja("CorrienteVientoCarro", -3.5f, 6, 0.2f, true).AddComponent<CorrienteVientoCarro>().am = am;

        GameObject generadorItem = Objeto("GeneradorItem", 0, 6);
        generadorItem.transform.rotation = Quaternion.Euler(0, 0, 180);
        generadorItem.AddComponent<GeneradorItem>().Items = new GameObject[] { Pickup("PowerUp"), Pickup("GoldForce"), Pickup("Gasolina"), Pickup("Gift"), Pickup("Coin") };
        Caja("DestructorItem", -7, 10, 1, true).AddComponent<DestructorItem>();

        GameObject manager = new GameObject("UImanager");
        UImanager ui = manager.AddComponent<UImanager>();
        UnityAnalitics analitica = manager.AddComponent<UnityAnalitics>();
        ui.am = am;
        // Play, Menu, Upgrade and Exit come with the game over; [4] is the nitro or shield.
        ui.botones = new Button[] { Boton(ui.Play, false), Boton(ui.Menu, false), Boton(ui.Upgrade, false), Boton(ui.Exit, false), Boton(ui.NitroAndShield) };
        ui.BotonNitro = ui.botones[4];
        ui.BotonNitroShield = ui.botones[4];
        ui.BotonPause = Boton(ui.Pause);
        Boton(analitica.RegistrarFin);
        ui.ScoreText = Texto("ScoreText", "0");
        ui.PauseText = Texto("PauseText", "►");
        ui.Vida = Texto("Vida");
        // Without a hierarchy here, each panel is the text it holds.
        ui.HighScoreValue = Texto("HighScoreValue", "", false);
        ui.HighScoreText = ui.HighScoreValue.gameObject;
        ui.PeldariaWalletText = Texto("PeldariaWalletText", "", false);
        ui.PeldariaWallet = ui.PeldariaWalletText.gameObject;
        ui.ShieldStatus = Texto("ShieldStatus", "Not enough Nitro Coins", false).gameObject;
        ui.AnimacionPowerUp = Texto("AnimacionPowerUp", "POWER UP", false).gameObject;
        ui.AnimacionGoldForce = Texto("AnimacionGoldForce", "GOLD FORCE X2", false).gameObject;
        ui.Gasolina = new GameObject("Gasolina").AddComponent<Slider>();
        ui.ImagenNitro = Imagen("ImagenNitro");
        ui.ImagenShield = Imagen("ImagenShield");
        ui.GeneradorEnemigos = generadores;
    }
}
