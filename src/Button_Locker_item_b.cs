/*
 * Tracks which of eight lockers have been bought, as 0/1 flags kept in PlayerPrefs under keys
 * matching the static field names. Each locker object picks its flag by its own name, locker_01 to
 * locker_08. Start reloads all eight flags and removes the locker if it is already bought. Unlock
 * charges the price, sets the flag, saves all flags and removes the locker; when money is short,
 * it plays a refusal sound and signals the Shop object instead.
 */
using System;
using UnityEngine;

[Serializable]
public class Button_Locker_item_b : MonoBehaviour {

	/// <summary>
	/// Shared by all lockers; 1 means bought. A missing PlayerPrefs key reads as 0, so a fresh
	/// install starts with every locker locked.
	/// </summary>
	[NonSerialized]
	public  static int locker_item_b_01;

	[NonSerialized]
	public  static int locker_item_b_02;

	[NonSerialized]
	public  static int locker_item_b_03;

	[NonSerialized]
	public  static int locker_item_b_04;

	[NonSerialized]
	public  static int locker_item_b_05;

	[NonSerialized]
	public  static int locker_item_b_06;

	[NonSerialized]
	public  static int locker_item_b_07;

	[NonSerialized]
	public  static int locker_item_b_08;

	/// <summary>
	/// Same cost for every locker. The check is money &gt;= price, so exactly 5000 is enough: 7200
	/// leaves 2200, while 4999 is refused.
	/// </summary>
	private	float price = 5000f;

	void  Start (){
		// Every instance reloads all eight flags in Start, so the statics match saved state before
		// any Unlock writes them back.
		locker_item_b_01 = PlayerPrefs.GetInt("locker_item_b_01");
		locker_item_b_02 = PlayerPrefs.GetInt("locker_item_b_02");
		locker_item_b_03 = PlayerPrefs.GetInt("locker_item_b_03");
		locker_item_b_04 = PlayerPrefs.GetInt("locker_item_b_04");
		locker_item_b_05 = PlayerPrefs.GetInt("locker_item_b_05");
		locker_item_b_06 = PlayerPrefs.GetInt("locker_item_b_06");
		locker_item_b_07 = PlayerPrefs.GetInt("locker_item_b_07");
		locker_item_b_08 = PlayerPrefs.GetInt("locker_item_b_08");
		
		if (transform.name == "locker_01" && locker_item_b_01 == 1) {
			
			Destroy(this.gameObject);
		}
		if (transform.name == "locker_02" && locker_item_b_02 == 1) {
			
			Destroy(this.gameObject);
		}
		if (transform.name == "locker_03" && locker_item_b_03 == 1) {

			Destroy(this.gameObject);
		}
		if (transform.name == "locker_04" && locker_item_b_04 == 1) {
			
			Destroy(this.gameObject);
		}
		if (transform.name == "locker_05" && locker_item_b_05 == 1) {

			Destroy(this.gameObject);
		}
		if (transform.name == "locker_06" && locker_item_b_06 == 1) {
			
			Destroy(this.gameObject);
		}
		if (transform.name == "locker_07" && locker_item_b_07 == 1) {
			
			Destroy(this.gameObject);
		}
		if (transform.name == "locker_08" && locker_item_b_08 == 1) {
			
			Destroy(this.gameObject);
		}
	}

	void Unlock(){

		if (Controller.money >= price) {
			Controller.money = Controller.money - price;
			// Money is saved as an int, so any fraction is dropped in storage.
			PlayerPrefs.SetInt("money", (int)Controller.money);
			GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
			
			if (transform.name == "locker_01")
				locker_item_b_01 = 1;
			if (transform.name == "locker_02")
				locker_item_b_02 = 1;
			if (transform.name == "locker_03")
				locker_item_b_03 = 1;
			if (transform.name == "locker_04")
				locker_item_b_04 = 1;
			if (transform.name == "locker_05")
				locker_item_b_05 = 1;
			if (transform.name == "locker_06")
				locker_item_b_06 = 1;
			if (transform.name == "locker_07")
				locker_item_b_07 = 1;
			if (transform.name == "locker_08")
				locker_item_b_08 = 1;
			
			// All eight keys are rewritten, not just this locker's, which relies on the statics
			// still holding the loaded values.
			PlayerPrefs.SetInt("locker_item_b_01", locker_item_b_01);
			PlayerPrefs.SetInt("locker_item_b_02", locker_item_b_02);
			PlayerPrefs.SetInt("locker_item_b_03", locker_item_b_03);
			PlayerPrefs.SetInt("locker_item_b_04", locker_item_b_04);
			PlayerPrefs.SetInt("locker_item_b_05", locker_item_b_05);
			PlayerPrefs.SetInt("locker_item_b_06", locker_item_b_06);
			PlayerPrefs.SetInt("locker_item_b_07", locker_item_b_07);
			PlayerPrefs.SetInt("locker_item_b_08", locker_item_b_08);
			
			Destroy(this.gameObject);
			
		}else {
			GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", SendMessageOptions.DontRequireReceiver);
			GameObject.Find("Shop").SendMessage("Shop", SendMessageOptions.DontRequireReceiver);
		}

	}
}
