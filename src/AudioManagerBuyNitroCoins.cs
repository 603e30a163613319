using UnityEngine;

public class AudioManagerBuyNitroCoins : MonoBehaviour
{
    
    /// <summary>
    /// Set in the Inspector; if left empty it stays null for callers.
    /// </summary>
    public AudioSource boton;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
