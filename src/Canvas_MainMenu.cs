/*
 * Handles the main menu canvas. Start asks the "Ads" object to show its banner. Play asks it to
 * hide the banner, spawns the countdown and position prefabs, and destroys both the "Level" object
 * and this canvas. Shop, MoreGames and Ranking first play a click through "Audio_Controller", then
 * load the Shop scene, open a store search or forward the call to the "GPGS" object. Escape quits
 * the application.
 */
using UnityEngine;

[System.Serializable]
public class Canvas_MainMenu : MonoBehaviour
{
	public GameObject countdown;
	public GameObject position;		
		
	public virtual void Start ()
	{
		// GameObject.Find returns null when no object named "Ads" is active, and the SendMessage
		// call then throws; DontRequireReceiver only covers an "Ads" object that has no
		// Banner_Show method.
		GameObject.Find("Ads").SendMessage("Banner_Show", SendMessageOptions.DontRequireReceiver);
	}
	
	public virtual void Update ()
	{
		//Quit
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
	
	public virtual void Play ()
	{
		GameObject.Find("Ads").SendMessage("Banner_Hide", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("Ads").SendMessage("Banner_Hide", SendMessageOptions.DontRequireReceiver);
		Object.Instantiate(countdown);
		Object.Instantiate(position);
		Object.Destroy(GameObject.Find("Level"));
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
