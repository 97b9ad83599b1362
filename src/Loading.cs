/*
 * Loads a scene when spawned as a prefab. After 0.2 s it loads one of four level scenes chosen
 * from Controller.level, cycling Level_01 to Level_04 across levels 1 to 20. The restart and
 * mainmenu flags each add another 0.2 s, send "Show" to the "Ads" object and wait 0.1 s more
 * before using the same level mapping. The flags are checked in the order start, restart,
 * mainmenu.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Loading : MonoBehaviour
{
    /// <summary>
    /// Set on the prefab to choose the branch Start runs; every flag that is set has its branch
    /// reached in turn.
    /// </summary>
    public bool start;
	public bool restart;
	public bool mainmenu;
		
		
	/// <summary>
	/// Returning IEnumerator makes Unity run Start as a coroutine, so the waits delay the load
	/// without blocking frames; the 0.2 s wait applies before every branch.
	/// </summary>
	public virtual IEnumerator Start ()
	{
		yield return new WaitForSeconds(0.2f);
		// The scene number is ((level - 1) mod 4) + 1; for example, level 7 gives (6 mod 4) + 1 =
		// 3, which is Level_03. A level below 1 or above 20 matches no test, and no scene loads.
		if(start){
			if(Controller.level == 1)
			Application.LoadLevel("Level_01");
			
			if(Controller.level == 2)
			Application.LoadLevel("Level_02");
			
			if(Controller.level == 3)
			Application.LoadLevel("Level_03");
			
			if(Controller.level == 4)
			Application.LoadLevel("Level_04");
			
			if(Controller.level == 5)
				Application.LoadLevel("Level_01");
			
			if(Controller.level == 6)
				Application.LoadLevel("Level_02");
			
			if(Controller.level == 7)
				Application.LoadLevel("Level_03");
			
			if(Controller.level == 8)
				Application.LoadLevel("Level_04");
			
			if(Controller.level == 9)
				Application.LoadLevel("Level_01");
			
			if(Controller.level == 10)
				Application.LoadLevel("Level_02");
			
			if(Controller.level == 11)
				Application.LoadLevel("Level_03");
			
			if(Controller.level == 12)
				Application.LoadLevel("Level_04");
			
			if(Controller.level == 13)
				Application.LoadLevel("Level_01");
			
			if(Controller.level == 14)
				Application.LoadLevel("Level_02");
			
			if(Controller.level == 15)
				Application.LoadLevel("Level_03");
			
			if(Controller.level == 16)
				Application.LoadLevel("Level_04");
			
			if(Controller.level == 17)
				Application.LoadLevel("Level_01");
			
			if(Controller.level == 18)
				Application.LoadLevel("Level_02");
			
			if(Controller.level == 19)
				Application.LoadLevel("Level_03");
			
			if(Controller.level == 20)
				Application.LoadLevel("Level_04");
		}
		// The delay before loading totals 0.5 s here: 0.2 s at the top, 0.2 s before the Ads
		// message and 0.1 s after it.
		if(restart){
			yield return new WaitForSeconds(0.2f);
			// If no active "Ads" object exists, Find returns null and SendMessage throws, which
			// ends the coroutine before any scene loads.
			GameObject.Find("Ads").SendMessage("Show", SendMessageOptions.DontRequireReceiver);
			yield return new WaitForSeconds(0.1f);
		
			if(Controller.level == 1)
			Application.LoadLevel("Level_01");
			
			if(Controller.level == 2)
			Application.LoadLevel("Level_02");
			
			if(Controller.level == 3)
			Application.LoadLevel("Level_03");
			
			if(Controller.level == 4)
			Application.LoadLevel("Level_04");
			
			if(Controller.level == 5)
				Application.LoadLevel("Level_01");
			
			if(Controller.level == 6)
				Application.LoadLevel("Level_02");
			
			if(Controller.level == 7)
				Application.LoadLevel("Level_03");
			
			if(Controller.level == 8)
				Application.LoadLevel("Level_04");
			
			if(Controller.level == 9)
				Application.LoadLevel("Level_01");
			
			if(Controller.level == 10)
				Application.LoadLevel("Level_02");
			
			if(Controller.level == 11)
				Application.LoadLevel("Level_03");
			
			if(Controller.level == 12)
				Application.LoadLevel("Level_04");
			
			if(Controller.level == 13)
				Application.LoadLevel("Level_01");
			
			if(Controller.level == 14)
				Application.LoadLevel("Level_02");
			
			if(Controller.level == 15)
				Application.LoadLevel("Level_03");
			
			if(Controller.level == 16)
				Application.LoadLevel("Level_04");
			
			if(Controller.level == 17)
				Application.LoadLevel("Level_01");
			
			if(Controller.level == 18)
				Application.LoadLevel("Level_02");
			
			if(Controller.level == 19)
				Application.LoadLevel("Level_03");
			
			if(Controller.level == 20)
				Application.LoadLevel("Level_04");
		}
		// Uses the same mapping as restart, so this branch also opens the level scene for
		// Controller.level.
		if(mainmenu){
			yield return new WaitForSeconds(0.2f);
			GameObject.Find("Ads").SendMessage("Show", SendMessageOptions.DontRequireReceiver);
			yield return new WaitForSeconds(0.1f);
		
			if(Controller.level == 1)
			Application.LoadLevel("Level_01");
			
			if(Controller.level == 2)
			Application.LoadLevel("Level_02");
			
			if(Controller.level == 3)
			Application.LoadLevel("Level_03");
			
			if(Controller.level == 4)
			Application.LoadLevel("Level_04");
			
			if(Controller.level == 5)
				Application.LoadLevel("Level_01");
			
			if(Controller.level == 6)
				Application.LoadLevel("Level_02");
			
			if(Controller.level == 7)
				Application.LoadLevel("Level_03");
			
			if(Controller.level == 8)
				Application.LoadLevel("Level_04");
			
			if(Controller.level == 9)
				Application.LoadLevel("Level_01");
			
			if(Controller.level == 10)
				Application.LoadLevel("Level_02");
			
			if(Controller.level == 11)
				Application.LoadLevel("Level_03");
			
			if(Controller.level == 12)
				Application.LoadLevel("Level_04");
			
			if(Controller.level == 13)
				Application.LoadLevel("Level_01");
			
			if(Controller.level == 14)
				Application.LoadLevel("Level_02");
			
			if(Controller.level == 15)
				Application.LoadLevel("Level_03");
			
			if(Controller.level == 16)
				Application.LoadLevel("Level_04");
			
			if(Controller.level == 17)
				Application.LoadLevel("Level_01");
			
			if(Controller.level == 18)
				Application.LoadLevel("Level_02");
			
			if(Controller.level == 19)
				Application.LoadLevel("Level_03");
			
			if(Controller.level == 20)
				Application.LoadLevel("Level_04");
		}
	}
}
