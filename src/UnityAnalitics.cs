/*
 * Sends an Analytics custom event named gameOver whenever RegistrarFin runs, with potions, coins
 * and activeWeapon read from private fields that nothing here changes.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;

public class UnityAnalitics : MonoBehaviour {


	private int totalPotions = 5;
	private int totalCoins = 100;
	private string weaponID = "Weapon_102";


	public void RegistrarFin () {
		string eventName = "gameOver";
		Dictionary<string, object> parameters = new Dictionary<string, object>();
		parameters.Add("potions", totalPotions);
		parameters.Add("coins", totalCoins);
		parameters.Add("activeWeapon", weaponID);
		Analytics.CustomEvent(eventName, parameters);
	}



}
