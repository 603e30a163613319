/*
 * At startup, activates Google Play Games and prepares AdBuddiz ads. It then signs the player in
 * and reports the stored high score and the score achievements.
 */
using UnityEngine;
using GooglePlayGames;

public class PlayServicesInicio : MonoBehaviour {

	private BD DATOS;

	private int HighScoreGuardado;


	void Awake()
	{
		DATOS = gameObject.AddComponent<BD>();
		// Activate makes PlayGamesPlatform the Social.Active provider, which the cast in Start
		// relies on.
		GooglePlayGames.PlayGamesPlatform.Activate();
		HighScoreGuardado = DATOS.CargarHighScore();
	}

	void Start()
	{

		//Para publicidad
		AdBuddizBinding.SetAndroidPublisherKey("YOUR_ADBUDDIZ_PUBLISHER_KEY"); // Replace with PublisherKey that you got from AdBuddiz Dashboard
		AdBuddizBinding.CacheAds();

		((PlayGamesPlatform)Social.Active).Authenticate((bool success) => {}, true);

		Social.ReportScore(DATOS.CargarHighScore(), "YOUR_LEADERBOARD_ID", (bool success) => {});

		// Each threshold is checked on its own, so a high score of 1200 reports the first three
		// achievements.
		if(HighScoreGuardado >= 100)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_1", 100.0f, (bool success) => {});
		}
		if(HighScoreGuardado >= 500)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_2", 100.0f, (bool success) => {});
		}
		if(HighScoreGuardado >= 1000)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_3", 100.0f, (bool success) => {});
		}
		if(HighScoreGuardado >= 5000)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_4", 100.0f, (bool success) => {});
		}
		if(HighScoreGuardado >= 10000)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_5", 100.0f, (bool success) => {});
		}

	}

	void Update () {

	
	}


		
}
