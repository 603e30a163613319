using UnityEngine;

/// <summary>
/// The race's sounds, one AudioSource each, set in the Inspector.
/// </summary>
public class AudioManager : MonoBehaviour
{
    public AudioSource SonidoCarro;
    public AudioSource Choque;
    public AudioSource CarroPasando;
    public AudioSource VidaMenos;
    public AudioSource ChoqueEnemigo;
    public AudioSource PowerUp;
    public AudioSource Gasolina;
    public AudioSource Gift;
    public AudioSource Coin;
    public AudioSource bonus;
    public AudioSource boton;
    public AudioSource Nitro;
    public AudioSource Shield;
    public AudioSource Denay;
}
