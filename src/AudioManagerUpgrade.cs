using UnityEngine;

public class AudioManagerUpgrade : MonoBehaviour
{
    
    /// <summary>
    /// Set in the Inspector; callers get null here if it is left unassigned.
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
