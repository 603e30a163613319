/*
 * Shows the saved coin balance in the coin shop scene and provides buttons that play a click and
 * then load the saved level, the menu or the upgrade scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UiManagerBuyNitroCoins : MonoBehaviour {

    public AudioManagerBuyNitroCoins am;
    public Text PeldariaWalletText;
    private BD DATOS;
    private int PeldariaWallet;

    // Use this for initialization
    void Awake()
    {
        // The balance is read once at wake, so the text shows the stored value as of scene load.
        DATOS = gameObject.AddComponent<BD>();
        PeldariaWallet = DATOS.CargarPeldariaCoins();
        PeldariaWalletText.text = DATOS.CargarPeldariaCoins().ToString();
    }
    void Start () {
	}

    // Update is called once per frame
    void Update () {
	}

    public void Play()
    {
        am.boton.Play();
        SceneManager.LoadScene(DATOS.CargarLevel());
    }

    public void Menu()
    {
        am.boton.Play();
        SceneManager.LoadScene("Menu");
    }

    public void Upgrade()
    {
        am.boton.Play();
        SceneManager.LoadScene("Upgrade");
    }
}
