/*
 * Runs the end-of-level panel. After 0.1 s Start adds Level_Bonus.level_bonus to Controller.money,
 * saves the money and the current level as "score", and advances Controller.level on a win.
 * MainMenu, Next and Restart spawn a loading prefab and destroy this panel. Shop, MoreGames and
 * Ranking load the Shop scene, open a store search or forward the call to the "GPGS" object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class ScoreTable : MonoBehaviour
{
	public GameObject mainmenu;
	public GameObject next;
	
	public bool win;

	public GameObject loading_next;
	public GameObject loading_mainmenu;
		
	public ScoreTable ()
	{
		win = true;
	}
		
	public virtual IEnumerator Start ()
	{
		// After 0.1 s, Level_Bonus.Start, which runs on its object's first frame, has already set
		// the bonus when both appear together.
		yield return new WaitForSeconds(0.1f);
		Controller.money += Level_Bonus.level_bonus;
		// Money is stored cast to int, and "score" receives the level just played because it is
		// saved before the increment.
		PlayerPrefs.SetInt("money", (int)Controller.money);
		PlayerPrefs.SetInt("score", Controller.level);
		if(win){
			Controller.level ++;
		}
		else{
			Controller.level += 0;
		}
	}
	
	public virtual void MainMenu ()
	{
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		
		Controller.paused = false;
		Object.Instantiate(loading_mainmenu);
		Object.Destroy(gameObject);
	}
	
	public virtual void Next ()
	{
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		// Only Next writes the level to PlayerPrefs; Restart spawns the same loading_next prefab,
		// and Controller.level has already been incremented by Start after a win.
		PlayerPrefs.SetInt("level", Controller.level);
		Object.Instantiate(loading_next);
		Object.Destroy(gameObject);
	}
	
	public virtual void Restart ()
	{
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Object.Instantiate(loading_next);
		Object.Destroy(gameObject);
	}
	
	public virtual void Shop ()
	{
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Application.LoadLevel("Shop");
	}	
	
	public virtual void MoreGames ()
	{
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Application.OpenURL("market://search?q=Torvofen Games");		
	}
	
	public virtual void Ranking ()
	{
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("GPGS").SendMessage("Ranking", SendMessageOptions.DontRequireReceiver);		
	}	
}
