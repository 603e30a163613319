/*
 * Steers the player car by touch and handles everything it runs into: enemy cars, power-ups, fuel,
 * gifts and coins. Awake reads the lives count and car color from a BD component it adds to this
 * object. Enemy hits cost a life unless PowerUp, GoldForce or Shield is on; with PowerUp or
 * GoldForce active they score points instead, and the hit cars are queued and destroyed after a
 * delay. Pickups post score updates through NotificationCenter and drive UImanager texts and
 * gauges.
 */
using System.Collections.Generic;
using UnityEngine;


public class Drag : MonoBehaviour {

	public GameObject player;
	
	public float Rapidez = 8f;

	public float PosMin = -2.16f;
	
	public float PosMax = 2.21f;

	public float PowerUpTime = 15f;

	public float GoldForceTime = 15f;

	/// <summary>
	/// Cached from the player's start position. Only x changes afterwards, so y and z stay fixed.
	/// </summary>
	private Vector3 posicion;

	public AudioManager am;

	private double ParteIzqScreen;

	private double ParteMedScreen;

	private double ParteDerScreen;

	private bool PowerUp;

	private bool GoldForce;

	private int Vida;

	private bool Shield;

	private Animator anim;

	private Animator animEnemigo;

	/// <summary>
	/// Cars hit while PowerUp or GoldForce is on wait here until KillEnemigo2 destroys them in
	/// arrival order.
	/// </summary>
	private Queue<GameObject> EnemigosChocados = new Queue<GameObject>();

	private UImanager UiLvl1;

	private BD DATOS;

	/// <summary>
	/// Static, so the countdown to the next ad is shared by all instances rather than restarting
	/// with each new car.
	/// </summary>
	private static int Lapsos_publicidad = 3;

	void Awake()
	{
		anim = GetComponent<Animator>();
		UiLvl1 = GameObject.Find ("UImanager").GetComponent<UImanager>();
		DATOS = gameObject.AddComponent<BD>();
		Vida = DATOS.CargarVida();
		player.gameObject.GetComponent<SpriteRenderer>().color = DATOS.CargarCarroColor();
	}

	void Start()
	{
		am.SonidoCarro.Play ();

		posicion = player.transform.position;

		// Width / 2.5 puts the left edge at 40% of the screen, and the middle zone is what lies
		// between the two outer 40% zones. For a 1000-pixel screen: left 400, middle 200, right
		// edge 600, so touches between 400 and 600 do not steer.
		ParteIzqScreen = Screen.width / 2.5f;

		ParteMedScreen = Screen.width - ParteIzqScreen * 2;

		ParteDerScreen = ParteIzqScreen + ParteMedScreen ;
	
	}



	void Update(){


	}



	void FixedUpdate()
	{
		// Only the first touch steers, and only while it begins or stays still; a moving finger
		// leaves the car where it is.
		if (Input.touchCount > 0) 
		{

			if (Input.GetTouch (0).phase == TouchPhase.Stationary || Input.GetTouch(0).phase == TouchPhase.Began) 
			{

				if(player.GetComponent<Drag>().enabled == true)
				{
				
					Vector2 posicionDedo = Input.GetTouch(0).position;

					if(posicionDedo.x < ParteIzqScreen )
					{
						anim.SetBool("Der", false);
						anim.SetBool("Izq", true);

						posicion.x += -Rapidez * Time.deltaTime;

						posicion.x = Mathf.Clamp (posicion.x, PosMin, PosMax);

						player.transform.position = posicion;
				
					}
		
					if(posicionDedo.x > ParteDerScreen )
					{
						anim.SetBool("Izq", false);
						anim.SetBool("Der", true);

						posicion.x += Rapidez * Time.deltaTime;

						posicion.x = Mathf.Clamp (posicion.x, PosMin, PosMax);

						player.transform.position = posicion;
					}

				}
				
			}
		}

		// touchCount == 0 is checked first, so GetTouch(0) is never called when there are no
		// touches.
		if(Input.touchCount == 0 || Input.GetTouch (0).phase == TouchPhase.Ended)
		{	
			anim.SetBool("Izq", false);
			anim.SetBool("Der", false);
		}

	}

	//----------------------------------------------------------------------

	public void RetroAlimentacion(int Puntos)
	{
		player.gameObject.GetComponent<RetroAlimentacion>().AnimarRetroAlimentacion(Puntos);
	}

	/// <summary>
	/// Each call flips Shield, so two calls restore the previous state.
	/// </summary>
	public void ShieldOnOff()
	{
		if(Shield == false)
		{
			Shield = true;
		}
		else
		{
			Shield = false;
		}
	}

	//----------------------------------------------------------------------


	void OnCollisionEnter2D(Collision2D colision)
	{
		// A life is lost only when no protection is on and the player's Drag is still enabled.
		// Disabling it on the last life stops further hits from counting.
		if(colision.gameObject.tag == "CarroEnemigo" && PowerUp == false && GoldForce == false && player.GetComponent<Drag>().enabled == true && Shield == false)
		{
			// One life or fewer is the last life: steering is disabled, the car is destroyed after
			// 0.3 s, and game over is posted at once.
			if(Vida <= 1)
			{
				player.GetComponent<Drag>().enabled = false;
				am.Choque.Play();
				anim.SetTrigger("Choco");
				Invoke("KillNicocar", 0.3f);
				NotificationCenter.DefaultCenter().PostNotification(this, "GameOverFuncion");
				am.SonidoCarro.Pause();
				Camera.main.GetComponent<AudioSource>().Stop();


				Vida = (Vida - 1);
				UiLvl1.VidaUpdate(Vida);

				//Publicidad inicio

				Lapsos_publicidad = (Lapsos_publicidad - 1);
				
				// Every third final crash shows an ad: the counter runs 3, 2, 1, 0, and at 0 the
				// ad is shown and the counter resets to 3.
				if(Lapsos_publicidad == 0)
				{
					AdBuddizBinding.ShowAd();
					Lapsos_publicidad = 3;
				}

				//Publicidad fin
			}
			else
			{
				anim.SetTrigger("VidaMenos");
				RetroAlimentacion(-1);
				am.VidaMenos.Play();
				Destroy(colision.gameObject);
				Vida = (Vida - 1);
				UiLvl1.VidaUpdate(Vida);
			}
		}
		
		// The PowerUp and GoldForce blocks are independent. With both flags on, both run for the
		// same car, posting 10 and then 5 points and queuing the car twice.
		if(colision.gameObject.tag == "CarroEnemigo" && PowerUp == true && player.GetComponent<Drag>().enabled == true)
		{
			int PuntosEnemigo = 10;
			NotificationCenter.DefaultCenter().PostNotification(this, "ScoreUpdate", PuntosEnemigo);
			am.ChoqueEnemigo.Play();

			animEnemigo = colision.gameObject.GetComponent<Animator>();

			Rigidbody2D rb = colision.gameObject.GetComponent<Rigidbody2D>();
			rb.AddForce(new Vector2(300,300));

			EnemigosChocados.Enqueue(colision.gameObject);
			// Each queued car gets its own KillEnemigo1 call, and the equal delays keep the calls
			// matched to the queue order.
			Invoke("KillEnemigo1", 0.1f);
			RetroAlimentacion(PuntosEnemigo);
		}

		if(colision.gameObject.tag == "CarroEnemigo" && GoldForce == true && player.GetComponent<Drag>().enabled == true)
		{
			int PuntosEnemigo = 5;
			NotificationCenter.DefaultCenter().PostNotification(this, "ScoreUpdate", PuntosEnemigo);
			am.ChoqueEnemigo.Play();
			
			animEnemigo = colision.gameObject.GetComponent<Animator>();
			
			EnemigosChocados.Enqueue(colision.gameObject);
			Invoke("KillEnemigo1", 0.1f);
			RetroAlimentacion(PuntosEnemigo);
		}

	}

	void KillNicocar()
	{
		Destroy (gameObject);
	}
	/// <summary>
	/// Fires Chocado only on animEnemigo, the most recent car hit, and only while PowerUp is still
	/// on; destruction follows 0.5 s later either way.
	/// </summary>
	void KillEnemigo1()
	{
		if(PowerUp == true)
		{
			if(animEnemigo != null)
			{
				animEnemigo.SetTrigger("Chocado");
			}
		}
		Invoke("KillEnemigo2", 0.5f );
	}
	
	void KillEnemigo2()
	{
		Destroy(EnemigosChocados.Dequeue());
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{

		if(other.gameObject.tag == "PowerUp")
		{

			anim.SetBool("PowerUp",true);		
			am.PowerUp.Play();
			Camera.main.GetComponent<AudioSource>().Pause();
			PowerUp = true;
			Destroy(other.gameObject);
			UiLvl1.AnimacionPowerUpTexts(true);
			// Each pickup schedules its own PowerOff, so a second pickup during the effect does
			// not extend it.
			Invoke("PowerOff", PowerUpTime );
		}
		if(other.gameObject.tag == "GoldForce")
		{

			anim.SetBool("GoldForce",true);		
			GoldForce = true;
			Destroy(other.gameObject);
			UiLvl1.AnimacionGoldForceTexts(true);
			Invoke("GoldForceOff", GoldForceTime );
		}
		if(other.gameObject.tag == "Gasolina")
		{
			// A fuel pickup sets the gauge to the stored tank size.
			UiLvl1.GasolinaUpdate(DATOS.CargarTanqueGasolina());
			am.Gasolina.Play();
			Destroy(other.gameObject);
		}
		if(other.gameObject.tag == "Gift")
		{
			// Integer Random.Range excludes its upper bound, so gifts give 10 to 99 points and
			// coins give 100 to 499.
			int Puntos = Random.Range (10, 100);
			NotificationCenter.DefaultCenter().PostNotification(this, "ScoreUpdate", Puntos);
			am.Gift.Play();
			RetroAlimentacion(Puntos);
			Destroy(other.gameObject);
		}
		if(other.gameObject.tag == "Coin")
		{
			int Puntos = Random.Range (100, 500);
			NotificationCenter.DefaultCenter().PostNotification(this, "ScoreUpdate", Puntos);
			am.Coin.Play();
			RetroAlimentacion(Puntos);
			Destroy(other.gameObject);
		}
	}

	void PowerOff()
	{
		Camera.main.GetComponent<AudioSource>().Play();
		UiLvl1.AnimacionPowerUpTexts(false);
		anim.SetBool("PowerUp",false);
		PowerUp = false;
	}

	void GoldForceOff()
	{
		UiLvl1.AnimacionGoldForceTexts(false);
		anim.SetBool("GoldForce",false);
		GoldForce = false;
	}

}
