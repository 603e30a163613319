/*
 * Runs the in-game HUD of a driving level. On wake it loads saved life, coins, mute setting,
 * nitro-or-shield mode and fuel capacity from a BD component. It then drains fuel once a second
 * and listens for score and game-over notifications. Game over can be raised here when fuel runs
 * out or posted from elsewhere. It freezes the score, settles shield spending against the saved
 * coins, updates the high score and achievement bonuses, and swaps the visible buttons. The single
 * action button either boosts speed for five seconds or toggles a shield that is paid from the
 * wallet every second.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UImanager : MonoBehaviour
{

    //------------------------------------------
    //Atributos
    //------------------------------------------

    //Botones
    public Button[] botones;
    public Button BotonPause;
    public Button BotonNitro;

    //Score
    public Text ScoreText;
    public Text PauseText;
    private bool GameOver; //True si el juego se acaba
    /// <summary>
    /// Lets the game-over adjustment in Update run at most once; it is cleared as soon as that
    /// adjustment has been applied.
    /// </summary>
    bool actualizar = true;
    /// <summary>
    /// Points earned this run, summed from ScoreUpdate notifications and saved at game over.
    /// </summary>
    private int PeldariaCoins = 0;
    public AudioManager am;
    public Text HighScoreValue;

    //PeldariaWallet
    public GameObject PeldariaWallet;
    public Text PeldariaWalletText;
    /// <summary>
    /// Wallet balance shown during play; shield charges are taken from this copy, and their total
    /// is settled against the saved store only at game over.
    /// </summary>
    private int PeldariaWalletValue;
    /// <summary>
    /// Sum of every shield charge this run, always a multiple of 1000.
    /// </summary>
    private int ShieldCostoTotal = 0;

    //Llamadas a scripts + rapidez de la pista
    private GameObject Nicocar;
    private MovimientoPista Pista;
    public GameObject HighScoreText;
    private BD DATOS;
    public GeneradorEnemigo[] GeneradorEnemigos;
    private int Mute = 0; //Verifica si el Juego esta en mute (1) o no (0)


    //Botón Nitro o Shield
    private int NitroShield = 0;
    public Button BotonNitroShield;
    public Sprite ImagenNitro;
    public Sprite ImagenShield;

    //Shield
    private bool Shield = false;
    public GameObject ShieldStatus;
    private Animator anim;

    //Gasolina
    public float TanqueGasolina = 25f;
    public Slider Gasolina;

    //Vida
    public Text Vida;

    //Texto Power Up
    public GameObject AnimacionPowerUp;

    //Texto Gold Force OffenceX2
    public GameObject AnimacionGoldForce;

    //------------------------------------------
    //Metodos
    //------------------------------------------

    //Activacion Inmediata
    void Awake()
    {
        GooglePlayGames.PlayGamesPlatform.Activate();

        // Nicocar and Pista are found by exact object name, so renaming either in the scene makes
        // Find return null and the GetComponent calls throw.
        Nicocar = GameObject.Find("Nicocar");
        anim = Nicocar.GetComponent<Animator>();

        Pista = GameObject.Find("Pista").GetComponent<MovimientoPista>();

        DATOS = gameObject.AddComponent<BD>();
        Vida.text = DATOS.CargarVida().ToString();

        PeldariaWalletValue = DATOS.CargarPeldariaCoins();
        PeldariaWalletText.text = PeldariaWalletValue.ToString();

        DATOS = gameObject.AddComponent<BD>();
        Mute = DATOS.CargarAudio();

        // A value of 1 pauses all audio through the global listener; any other value unpauses it.
        if (Mute == 1)
        {
            AudioListener.pause = true;
        }
        else
        {
            AudioListener.pause = false;
        }

        NitroShield = DATOS.CargarNitroShield();

        if (NitroShield == 0)
        {
            BotonNitroShield.image.overrideSprite = ImagenNitro;
        }
        else
        {
            BotonNitroShield.image.overrideSprite = ImagenShield;
        }

    }

    //Activacion Diferida
    void Start()
    {
        // Registers for the notifications whose names match the handlers GameOverFuncion and
        // ScoreUpdate below.
        NotificationCenter.DefaultCenter().AddObserver(this, "GameOverFuncion");
        NotificationCenter.DefaultCenter().AddObserver(this, "ScoreUpdate");
        GameOver = false;

        // The slider range and starting value both come from the saved tank, so fuel always starts
        // full.
        TanqueGasolina = DATOS.CargarTanqueGasolina();
        Gasolina.maxValue = TanqueGasolina;
        Gasolina.value = TanqueGasolina;
        // First tick after one second, then one every second; with a tank of 25 the value drops to
        // 24, 23, … and reaches 0 on the 25th tick, about 25 seconds in.
        InvokeRepeating("ConsumirGasolina", 1, 1);
    }

    //Actualizacion de Frame
    void Update()
    {
        if (GameOver == true)
        {
            if (actualizar)
            {
                // Acts only while the nitro button is showing, that is, with no boost in progress;
                // if the run ends mid-boost, NitroOff no longer restores the button and this block
                // never runs.
                if (BotonNitro.gameObject.activeSelf)
                {
                    AnimacionPowerUpTexts(false);
                    AnimacionGoldForceTexts(false);
                    BotonNitro.gameObject.SetActive(false);
                    BotonPause.gameObject.SetActive(false);

                    // Returns the track to its normal 0.5 speed and halves every enemy's speed.
                    Pista.rapidez = 0.5f;

                    foreach (var generador in GeneradorEnemigos)
                    {
                        foreach (GameObject Enemigo in generador.Enemigo)
                        {
                            Enemigo.GetComponent<CarroEnemigo>().rapidez = Enemigo.GetComponent<CarroEnemigo>().rapidez / 2;
                        }
                    }

                    actualizar = false;
                }
            }
        }
    }

    private void ConsumirGasolina()
    {
        if(GameOver != true)
        {
            Gasolina.value--;
            // An empty tank ends the run: it posts game over, stops car control and animation,
            // slows the track to 0.1, stops the camera music, and makes the car's Rigidbody2D
            // dynamic so physics moves it.
            if (Gasolina.value == 0)
            {
                NotificationCenter.DefaultCenter().PostNotification(this, "GameOverFuncion");
                Nicocar.GetComponent<Drag>().enabled = false;
                Nicocar.GetComponent<Animator>().enabled = false;
                Pista.rapidez = 0.1f;
                Camera.main.GetComponent<AudioSource>().Stop();
                Nicocar.GetComponent<Rigidbody2D>().isKinematic = false;
            }
        }
    }

    public void GasolinaUpdate(int TanqueFull)
    {
        if(GameOver != true)
        {
            // Sets the fuel to the given amount; the slider clamps any value above its maxValue.
            Gasolina.value = TanqueFull;
        }
    }

    private void ScoreUpdate(Notification notification)
    {
        if (GameOver != true)
        {
            // The payload must be a boxed int; any other type makes this cast throw
            // InvalidCastException.
            PeldariaCoins = PeldariaCoins + (int)notification.data;
            ScoreText.text = PeldariaCoins.ToString();
        }
    }

    public void VidaUpdate(int VidaActual)
    {
        Vida.text = VidaActual.ToString();
    }

    public void AnimacionPowerUpTexts(bool Activar)
    {
        AnimacionPowerUp.SetActive(Activar);
    }

    public void AnimacionGoldForceTexts(bool Activar)
    {
        AnimacionGoldForce.SetActive(Activar);
    }

    public void GameOverFuncion(Notification notificacion)
    {
        GameOver = true;
        BotonPause.gameObject.SetActive(false);
        // Saves the run's points before the shield cost is settled below.
        DATOS.GuardarPeldariaCoins(PeldariaCoins);
        // Only a running shield is cancelled, since ShieldOnOff is a toggle.
        if (Shield == true)
        {
            ShieldCancelConsumo();
        }
        // Passes the negated shield total, so three charges pass -3000.
        DATOS.GuardarPeldariaCoins(-ShieldCostoTotal);
        // Scores are final here because ScoreUpdate ignores notifications once GameOver is true.
        HighScore();
        BotonesMenu();

        //Analytics
        string EventName = "gameOver";
        // Reports the run's points and shield spending as one analytics event.
        var parameters = new Dictionary<string, object>();
        parameters.Add("PeldariaCoins", PeldariaCoins);
        parameters.Add("ShieldConsumo", ShieldCostoTotal);

        UnityEngine.Analytics.Analytics.CustomEvent(EventName, parameters);

    }

    private void HighScore()
    {
        int PuntajeActual = PeldariaCoins;
        int RecordActual = DATOS.CargarHighScore();
        // An equal score keeps the old record; only a strictly higher score is saved, reported to
        // the leaderboard and shown.
        if(PuntajeActual > RecordActual)
        {
            DATOS.GuardarHighScore(PuntajeActual);
            Social.ReportScore(PuntajeActual, "YOUR_LEADERBOARD_ID", (bool success) => { });
            HighScoreValue.text = PuntajeActual.ToString();
        }
        else
        {
            HighScoreValue.text = RecordActual.ToString();
        }

        //Giftiz
        {
            if (PuntajeActual >= 20)
            {
                GiftizBinding.missionComplete();
            }
        }

        //Achievement: Track 100
        {
            // Each threshold is checked on its own, so bonuses stack. A score of 1200 passes 100,
            // 500 and 1000 and earns 50 + 250 + 500 = 800 coins, with three sounds and three
            // dialogs. Each bonus is half its threshold.
            if (PuntajeActual >= 100)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_TRACK_100_ID", 100.0, (bool success) => { });
                DATOS.GuardarPeldariaCoins(50);
                am.bonus.Play();
                MobileNativeMessage dialog = new MobileNativeMessage("Congratulations!", "Overcame 100 points.\n you earned a bonus of 50 Nitro Coins");
            }
        }

        //Achievement: Track 500
        {
            if (PuntajeActual >= 500)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_TRACK_500_ID", 100.0, (bool success) => { });
                DATOS.GuardarPeldariaCoins(250);
                am.bonus.Play();
                MobileNativeMessage dialog = new MobileNativeMessage("Congratulations!", "Overcame 500 points.\n you earned a bonus of 250 Nitro Coins");
            }
        }

        //Achievement: Track 1000
        {
            if (PuntajeActual >= 1000)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_TRACK_1000_ID", 100.0, (bool success) => { });
                DATOS.GuardarPeldariaCoins(500);
                am.bonus.Play();
                MobileNativeMessage dialog = new MobileNativeMessage("Congratulations!", "Overcame 1000 points.\n you earned a bonus of 500 Nitro Coins");
            }
        }

        //Achievement: Track 5000
        {
            if (PuntajeActual >= 5000)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_TRACK_5000_ID", 100.0, (bool success) => { });
                DATOS.GuardarPeldariaCoins(2500);
                am.bonus.Play();
                MobileNativeMessage dialog = new MobileNativeMessage("Congratulations!", "Overcame 5000 points.\n you earned a bonus of 2500 Nitro Coins");
            }
        }

        //Achievement: Track 10000
        {
            if (PuntajeActual >= 10000)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_TRACK_10000_ID", 100.0, (bool success) => { });
                DATOS.GuardarPeldariaCoins(5000);
                am.bonus.Play();
                MobileNativeMessage dialog = new MobileNativeMessage("Congratulations!", "Overcame 10000 points.\n you earned a bonus of 5000 Nitro Coins");
            }
        }

        HighScoreText.SetActive(true);
    }

    void BotonesMenu()
    {
        // Inverts each button's visibility, hiding the in-game buttons and revealing the menu
        // ones. A button that is active but has its component disabled counts as inactive here, so
        // it is left active.
        foreach (Button Boton in botones)
        {
            if (Boton.isActiveAndEnabled)
            {
                Boton.gameObject.SetActive(false);
            }
            else
            {
                Boton.gameObject.SetActive(true);
            }
        }
    }

    public void Play()
    {
        am.boton.Play();
        SceneManager.LoadScene(DATOS.CargarLevel());
    }

    public void Upgrade()
    {
        am.boton.Play();
        SceneManager.LoadScene("Upgrade");
    }

    public void Pause()
    {
        // Toggles only on the exact timeScale values 1 and 0; any other value makes this button do
        // nothing.
        if(Time.timeScale == 1)
        {
            Time.timeScale = 0;
            PauseText.text = "||";
            am.boton.Play();
            am.SonidoCarro.Pause();
            // When the player has muted the game, the listener is already paused, so it is left
            // alone on both pause and resume.
            if(Mute == 0)
            {
                AudioListener.pause = true;
            }
            // botones[1] and botones[4] swap visibility, so the array needs at least five entries
            // in a fixed order.
            botones[1].gameObject.SetActive(true);
            botones[4].gameObject.SetActive(false);
        }
        else if(Time.timeScale == 0)
        {
            Time.timeScale = 1;
            PauseText.text = "►";
            am.boton.Play();
            am.SonidoCarro.Play();
            if (Mute == 0)
            {
                AudioListener.pause = false;
            }
            botones[1].gameObject.SetActive(false);
            botones[4].gameObject.SetActive(true);
        }
    }

    public void NitroAndShield()
    {
        if(NitroShield == 0)
        {
            BotonPause.gameObject.SetActive(false);
            BotonNitro.gameObject.SetActive(false);
            am.Nitro.Play();
            // The track doubles from 0.5 to 1.0 and every enemy's speed doubles; NitroOff undoes
            // both after five seconds.
            Pista.rapidez = 1.0f;
            foreach (var generador in GeneradorEnemigos)
            {
                foreach (GameObject Enemigo in generador.Enemigo)
                {
                    Enemigo.GetComponent<CarroEnemigo>().rapidez = Enemigo.GetComponent<CarroEnemigo>().rapidez * 2;
                }
            }
            Invoke("NitroOff", 5);
        }
        else if(PeldariaWalletValue >= 1000)
        {
            if (Shield == false)
            {
                PeldariaWallet.gameObject.SetActive(true);
                Nicocar.GetComponent<Drag>().ShieldOnOff();
                Shield = true;
                // The first charge is immediate (delay 0), and then one follows every second.
                InvokeRepeating("ShieldConsumo", 0, 1);
                anim.SetBool("Shield", true);
                am.Shield.Play();
            }
            else
            {
                ShieldCancelConsumo();
            }
        }
        else
        {
            // Shows the not-enough-coins status for one second.
            ShieldStatus.gameObject.SetActive(true);
            Invoke("HideShieldStatus", 1);
            am.Denay.Play();
        }
    }

    private void HideShieldStatus()
    {
        ShieldStatus.gameObject.SetActive(false);
    }

    private void ShieldConsumo()
    {
        // Example: a wallet of 2500 is charged at 0 s and 1 s, down to 500. The tick at 2 s then
        // cancels the shield, leaving ShieldCostoTotal at 2000.
        if (PeldariaWalletValue >= 1000)
        {
            ShieldCostoTotal = ShieldCostoTotal + 1000;
            PeldariaWalletValue = PeldariaWalletValue - 1000;
            PeldariaWalletText.text = PeldariaWalletValue.ToString();
        }
        else
        {
            ShieldCancelConsumo();
        }

    }

    private void ShieldCancelConsumo()
    {
        // Reverses each step of starting the shield in NitroAndShield, including the toggle on
        // Drag.
        CancelInvoke("ShieldConsumo");
        PeldariaWallet.gameObject.SetActive(false);
        Nicocar.GetComponent<Drag>().ShieldOnOff();
        Shield = false;
        anim.SetBool("Shield", false);
        am.Shield.Pause();
    }

    void NitroOff()
    {
        // Skipped after game over, so the boost is not reverted and no reward is given.
        if (GameOver != true)
        {
            Pista.rapidez = 0.5f;
            // A finished boost awards 100 points through the same ScoreUpdate notification and
            // also passes them to Drag.
            int Puntos = 100;
            NotificationCenter.DefaultCenter().PostNotification(this, "ScoreUpdate", Puntos);
            am.Coin.Play();
            Nicocar.GetComponent<Drag>().RetroAlimentacion(Puntos);
            BotonNitro.gameObject.SetActive(true);
            BotonPause.gameObject.SetActive(true);

            foreach (var generador in GeneradorEnemigos)
            {
                foreach (GameObject Enemigo in generador.Enemigo)
                {
                    Enemigo.GetComponent<CarroEnemigo>().rapidez = Enemigo.GetComponent<CarroEnemigo>().rapidez / 2;
                }
            }
        }
    }

    public void Menu()
    {
        am.boton.Play();
        // Time.timeScale is global and survives the scene load, so leaving from pause would
        // otherwise keep the menu frozen.
        if (Time.timeScale == 0)
        {
            Time.timeScale = 1;
        }
        SceneManager.LoadScene("Menu");
    }

    public void Exit()
    {
        am.Choque.Play();
        // Delays quitting by half a second so the crash sound can start.
        Invoke("ExitAux", 0.5f);
    }
    void ExitAux()
    {
        Application.Quit();
    }
}
