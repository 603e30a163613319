/*
 * Moves an enemy car along its local up axis. When it hits another enemy car, it awards 20 points,
 * plays its Chocado animation and removes that other car half a second later.
 */
using UnityEngine;

public class CarroEnemigo : MonoBehaviour {

	private Animator anim;
	public float rapidez = 5f;
	public int PuntosReChoqueEnemigo = 20;
	private GameObject rechocado;

	void Awake()
	{
		anim = GetComponent<Animator>();
	}

	void Start () {
	
	}

	void Update () {
		transform.Translate(Vector3.up * rapidez * Time.deltaTime);
	}

	void OnCollisionEnter2D(Collision2D colision)
	{

		if(colision.gameObject.tag == "CarroEnemigo")
		{
			rechocado = colision.gameObject;
			NotificationCenter.DefaultCenter().PostNotification(this, "ScoreUpdate", PuntosReChoqueEnemigo);
			anim.SetTrigger("Chocado");
			Invoke("killrechocado", 0.5f );

		}
	}

	/// <summary>
	/// Destroys whichever car rechocado holds when this runs, which is the latest car hit.
	/// </summary>
	void killrechocado()
	{
		Destroy (rechocado);
	}

}
