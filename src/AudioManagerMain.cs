using UnityEngine;

public class AudioManagerMain : MonoBehaviour
{
    /// <summary>
    /// Both sources are set in the Inspector; either one left empty is null.
    /// </summary>
    public AudioSource SonidoBoton;
    public AudioSource SonidoBotonExit;


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

}
