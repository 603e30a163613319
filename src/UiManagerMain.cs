/*
 * Drives the main menu. On wake it applies the saved mute setting to the global audio listener and
 * to the audio button image. Its button handlers stop the menu music and load another scene, open
 * the Google Play Games leaderboard and achievement screens, quit, or toggle mute. The mute flag
 * lives in the BD store, so each toggle reads it, flips it and reads it again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class UiManagerMain : MonoBehaviour
{

    //------------------
    //Atributos
    //------------------

    public AudioManagerMain amm;
    public Button BotonAudio;
    public Sprite ImagenAudioOn;
    public Sprite ImagenAudioOff;

    private BD DATOS;
    private int Mute = 0; //Verifica si el juego esta en mute (1) o no (0)

    //------------------
    //Metodos
    //------------------

    //Metodo de Activacion
    void Awake()
    {
        DATOS = gameObject.AddComponent<BD>();
        // A value of 1 pauses all audio and shows the off icon; any other value plays audio and
        // shows the on icon.
        Mute = DATOS.CargarAudio();
        if (Mute == 1)
        {
            AudioListener.pause = true;
            BotonAudio.image.overrideSprite = ImagenAudioOff;
        }
        else
        {
            AudioListener.pause = false;
            BotonAudio.image.overrideSprite = ImagenAudioOn;
        }
    }

    //Use this for initialization
    void Start()
    {
    }

    //Update is called once per frame
    void Update()
    {

    }

    //Boton Play
	public void Play()
	{
        Camera.main.GetComponent<AudioSource>().Stop();
        amm.SonidoBoton.Play();
        SceneManager.LoadScene(DATOS.CargarLevel());
	}

    //Boton Upgrade
    public void Upgrade()
    {
        Camera.main.GetComponent<AudioSource>().Stop();
        amm.SonidoBoton.Play();
        SceneManager.LoadScene("Upgrade");
    }

    //Boton HighScore
    public void HighScore()
    {
        if(Social.localUser.authenticated)
        {
            amm.SonidoBoton.Play();
            GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI("YOUR_LEADERBOARD_ID");
        }
        else
        {
            // When the player is not signed in, a press only starts sign-in. The warning dialog is
            // built whatever the result, and the leaderboard is not opened even if sign-in
            // succeeds, so a second press is needed.
            Social.localUser.Authenticate((bool success) =>
            {
                MobileNativeMessage dialog = new MobileNativeMessage("!Warning", "Could not log in Google Play Games Services");
            });
        }
    }

    //Boton LAchievements
    public void Achievements()
    {
        if(Social.localUser.authenticated)
        {
            amm.SonidoBoton.Play();
            Social.ShowAchievementsUI();
        }
        else
        {
            Social.localUser.Authenticate((bool success) =>
            {
                MobileNativeMessage dialog = new MobileNativeMessage("!Warning", "Could not log in Google Play Games Services");
            });
        }
    }

    //Boton Main Menu
    public void Menu()
    {
        Camera.main.GetComponent<AudioSource>().Stop();
        amm.SonidoBoton.Play();
        SceneManager.LoadScene("Menu");
    }

    //Boton Credits
    public void Credits()
    {
        Camera.main.GetComponent<AudioSource>().Stop();
        amm.SonidoBoton.Play();
        SceneManager.LoadScene("Credits");
    }

    //Boton Exit
    public void Exit()
    {
        amm.SonidoBotonExit.Play();
        // A short delay before quitting lets the exit sound start.
        Invoke("ExitAux", 0.2f);
    }
    void ExitAux()
    {
        Application.Quit();
    }

    //Boton de Prender y Apagar Audio
    public void Audio()
    {
        // Reads the stored flag rather than the cached field and flips 1 to 0 and anything else to
        // 1. It then reloads the flag so the icon and listener follow the saved value.
        Mute = DATOS.CargarAudio();
        if (Mute == 1)
        {
            DATOS.GuardarAudio(0);
        }
        else
        {
            DATOS.GuardarAudio(1);
        }
        Mute = DATOS.CargarAudio();
        if (Mute == 1)
        {
            AudioListener.pause = true;
            BotonAudio.image.overrideSprite = ImagenAudioOff;
        }
        else
        {
            AudioListener.pause = false;
            BotonAudio.image.overrideSprite = ImagenAudioOn;
        }
    }
}
