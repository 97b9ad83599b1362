/*
 * Runs the character shop scene. player_object is the selected model, stepped by Right and Left
 * within 1 to player_object_qty. Each player_object_NN flag is 1 once that model is owned. Start
 * reloads the selection and the flags from PlayerPrefs. Each frame, Update derives locked from the
 * selected model's flag and toggles the price text, buy button, item canvases and arrows. Buy
 * spends Controller.money, or starts an in-app purchase when the money is short.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Shop : MonoBehaviour
{
	/// <summary>
	/// The selection's upper bound; at 5, Right stops at model 5 even though flags and prices exist
	/// for model 6.
	/// </summary>
	public int player_object_qty;
	
	/// <summary>
	/// Ownership flags, read from and written to PlayerPrefs keys of the same names; 0 means the
	/// model is not owned.
	/// </summary>
	[System.NonSerialized]
	public static int player_object_02;
	[System.NonSerialized]
	public static int player_object_03;
	[System.NonSerialized]
	public static int player_object_04;	
	[System.NonSerialized]
	public static int player_object_05;	
	[System.NonSerialized]
	public static int player_object_06;	
		
	/// <summary>
	/// Prices share units with Controller.money; the model 01 price appears only when
	/// player_object_01 is 0, which nothing here sets.
	/// </summary>
	public int player_object_01_price;	
	public int player_object_02_price;
	public int player_object_03_price;
	public int player_object_04_price;
	public int player_object_05_price;
	public int player_object_06_price;
	
	
	
	[System.NonSerialized]
	public static int player_object_02_item_b;
	[System.NonSerialized]
	public static int player_object_03_item_b;
	[System.NonSerialized]
	public static int player_object_04_item_b;
	[System.NonSerialized]
	public static int player_object_05_item_b;
	[System.NonSerialized]
	public static int player_object_06_item_b;
	
	[System.NonSerialized]
	public static int player_object_02_item_c;
	[System.NonSerialized]
	public static int player_object_03_item_c;
	[System.NonSerialized]
	public static int player_object_04_item_c;
	[System.NonSerialized]
	public static int player_object_05_item_c;
	[System.NonSerialized]
	public static int player_object_06_item_c;
	
	public GameObject button_next;
	public GameObject button_buy;
	public GameObject price;
	
	public GameObject canvas_item_b;
	public GameObject canvas_item_c;
	
	public GameObject button_right;
	public GameObject button_left;
	
	/// <summary>
	/// Serialized values stored on the scene object replace these constructor defaults when the
	/// component loads.
	/// </summary>
	public Shop ()
	{
		player_object_qty = 5;
		player_object_01_price = 40000;
		player_object_02_price = 60000;
		player_object_03_price = 75000;
		player_object_04_price = 90000;
		player_object_05_price = 120000;
		player_object_06_price = 160000;
	}
	
	/// <summary>
	/// Static, so the selection outlives scene loads; PlayerSwitcher and Statistic read it.
	/// </summary>
	[System.NonSerialized]
	public static int player_object = 1;
	[System.NonSerialized]
	public static int player_object_01 = 1;
	[System.NonSerialized]
	public static int player_object_01_item_b = 1;
	[System.NonSerialized]
	public static int player_object_01_item_c = 1;
	
	/// <summary>
	/// Recomputed each Update from the selected model's flag; Close and Buy's button depend on it.
	/// </summary>
	public bool locked;

	public GameObject loading_mainmenu;		// Load scene		
		
	public virtual void Start ()
	{
		GameObject.Find("Ads").SendMessage("Banner_Hide", SendMessageOptions.DontRequireReceiver);
		// These lookups replace the inspector references and return null when the named object is
		// missing or inactive, so Update then throws on them.
		price = GameObject.Find("Price");
		button_right = GameObject.Find("button_right");
		button_left = GameObject.Find("button_left");			
		canvas_item_b = GameObject.Find("Canvas_item_b");
		canvas_item_c = GameObject.Find("Canvas_item_c");
			
		// GetInt returns 0 for a missing key, so the first run falls back to model 1.
		player_object = PlayerPrefs.GetInt("player_object");
		if(player_object == 0)
			player_object = 1;
		
		// Missing keys read as 0, meaning the model is not owned; model 01 keeps its initializer
		// value of 1.
		player_object_02 = PlayerPrefs.GetInt("player_object_02");
		player_object_03 = PlayerPrefs.GetInt("player_object_03");
		player_object_04 = PlayerPrefs.GetInt("player_object_04");
		player_object_05 = PlayerPrefs.GetInt("player_object_05");
		player_object_06 = PlayerPrefs.GetInt("player_object_06");
	}
		
	public virtual void Close ()
	{		
		// Resets only the static selection to model 1; the "player_object" key written by Right or
		// Left keeps the locked index, and Start reloads it next time.
		if(locked){
			player_object = 1;
		}
				
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Object.Instantiate(loading_mainmenu);
	}
	
	/// <summary>
	/// Only the branch for the selected model runs, and model 1 has none. For example, model 3 with
	/// 80000 money spends 75000, leaves 5000 and marks it owned; with 70000, Purchase is called for
	/// item03 and the money is unchanged. The money is saved at the end of every call.
	/// </summary>
	public virtual void Buy ()
	{
		if(player_object == 2){
			if(Controller.money >= player_object_02_price){
				Controller.money -= player_object_02_price;
				player_object_02 = 1;
				PlayerPrefs.SetInt("player_object_02", 1);
				GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
			}
			else GoogleIAB.Instance().Purchase("item02", null);
		}
		if(player_object == 3){
			if(Controller.money >= player_object_03_price){
				Controller.money -= player_object_03_price;
				player_object_03 = 1;
				PlayerPrefs.SetInt("player_object_03", 1);
				GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
			}
			else GoogleIAB.Instance().Purchase("item03", null);
		}		
		if(player_object == 4){
			if(Controller.money >= player_object_04_price){
				Controller.money -= player_object_04_price;
				player_object_04 = 1;
				PlayerPrefs.SetInt("player_object_04", 1);
				GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
			}
			else GoogleIAB.Instance().Purchase("item04", null);
		}
		if(player_object == 5){
			if(Controller.money >= player_object_05_price){
				Controller.money -= player_object_05_price;
				player_object_05 = 1;
				PlayerPrefs.SetInt("player_object_05", 1);
				GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
			}
			else GoogleIAB.Instance().Purchase("item05", null);
		}		
		if(player_object == 6){
			if(Controller.money >= player_object_06_price){
				Controller.money -= player_object_06_price;
				player_object_06 = 1;
				PlayerPrefs.SetInt("player_object_06", 1);
				GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
			}
			else GoogleIAB.Instance().Purchase("item06", null);
		}
		PlayerPrefs.SetInt("money", (int)Controller.money);
	}
	
	//Player Next
	public virtual void Right ()
	{	
		// At the bound the index stays the same, yet it is still saved and the update message is
		// still sent.
		if(player_object < player_object_qty)
			player_object ++;	
		PlayerPrefs.SetInt("player_object", player_object);
		// SendMessage reaches any component on that object with a Player_Object_Update method,
		// such as PlayerSwitcher; a missing or inactive object makes Find return null, and the
		// call throws.
		GameObject.Find("Player_Object_Update").SendMessage("Player_Object_Update", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}
	
	public virtual void Left ()
	{	
		if(player_object > 1)
			player_object --;	
		PlayerPrefs.SetInt("player_object", player_object);
		GameObject.Find("Player_Object_Update").SendMessage("Player_Object_Update", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}	
	
	/// <summary>
	/// For each model, the paired checks set locked from its flag; a flag other than 0 or 1 matches
	/// neither, so locked keeps its last value. The price is rewritten only while locked.
	/// </summary>
	public virtual void Update ()
	{

		//Player Object 01
		if(player_object == 1 && player_object_01 == 1){
			locked = false;
		}
		if(player_object == 1 && player_object_01 == 0){
			locked = true;
		}
		if(player_object == 1 && player_object_01 == 0){
			price.GetComponent<Text>().text = player_object_01_price.ToString("f0");
		}	
		
		//Player Object 02
		if(player_object == 2 && player_object_02 == 1){
			locked = false;
		}
		if(player_object == 2 && player_object_02 == 0){
			locked = true;
		}
		if(player_object == 2 && player_object_02 == 0){
			price.GetComponent<Text>().text = player_object_02_price.ToString("f0");
		}
		
		//Player Object 03
		if(player_object == 3 && player_object_03 == 1){
			locked = false;
		}			
		if(player_object == 3 && player_object_03 == 0){
			locked = true;
		}
		if(player_object == 3 && player_object_03 == 0){
			price.GetComponent<Text>().text = player_object_03_price.ToString("f0");
		}	
		
		//Player Object 04
		if(player_object == 4 && player_object_04 == 1){
			locked = false;
		}			
		if(player_object == 4 && player_object_04 == 0){
			locked = true;
		}
		if(player_object == 4 && player_object_04 == 0){
			price.GetComponent<Text>().text = player_object_04_price.ToString("f0");
		}	
		
		//Player Object 05
		if(player_object == 5 && player_object_05 == 1){
			locked = false;
		}			
		if(player_object == 5 && player_object_05 == 0){
			locked = true;
		}
		if(player_object == 5 && player_object_05 == 0){
			price.GetComponent<Text>().text = player_object_05_price.ToString("f0");
		}	
		
		//Player Object 06
		if(player_object == 6 && player_object_06 == 1){
			locked = false;
		}			
		if(player_object == 6 && player_object_06 == 0){
			locked = true;
		}
		if(player_object == 6 && player_object_06 == 0){
			price.GetComponent<Text>().text = player_object_06_price.ToString("f0");
		}	
		
		//Only_Show_Buttons
		if(player_object < player_object_qty){
			// With player_object_qty at 5, model 5 hides the right arrow and model 1 hides the
			// left one.
			button_right.SetActive(true);
		}
		if(player_object >= player_object_qty){
			button_right.SetActive(false);
		}
		if(player_object > 1){
			button_left.SetActive(true);
		}
		if(player_object <= 1){
			button_left.SetActive(false);
		}
		
		//Buttons_Button
		if(!locked){
			// Start located canvas_item_b and canvas_item_c by name while they were active, so the
			// references still work after they are deactivated here, although Find could no longer
			// locate them.
			button_buy.SetActive(false);
			canvas_item_b.SetActive(true);
			canvas_item_c.SetActive(true);
		}
		if(locked){
			button_buy.SetActive(true);
			canvas_item_b.SetActive(false);
			canvas_item_c.SetActive(false);
		}
		
		//Close
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape follows the same path as the close button, including the reset of a locked
			// selection.
			Close();
		}
		
	}
}
