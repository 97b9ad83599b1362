/*
 * Activates one of four player models by Shop.player_object and names it "Player", the name
 * CurvedWorld searches for. Values 1 to 4 each have a branch, and any other value changes nothing.
 * Start applies this unless the loaded scene index is 5. Player_Object_Update repeats it when
 * Shop.Right or Shop.Left send that message.
 */
using UnityEngine;

[System.Serializable]
public class PlayerSwitcher : MonoBehaviour
{
	public GameObject player_01;
	public GameObject player_02;
	public GameObject player_03;
	public GameObject player_04;
		
	/// <summary>
	/// In scene index 5, Start skips the switch, so the models keep the active states and names set
	/// in that scene.
	/// </summary>
	public virtual void Start ()
	{
		//Load Player OBJect
		if(Application.loadedLevel != 5){
				
		if(Shop.player_object == 1){
			player_01.SetActive(true);
			player_02.SetActive(false);
			player_03.SetActive(false);
			player_04.SetActive(false);
			// A model renamed earlier keeps the name "Player" after another is chosen, so inactive
			// models may share it; GameObject.Find returns only active objects, so the one shown
			// is the one found.
			player_01.name = "Player";
		}
		if(Shop.player_object == 2){
			player_01.SetActive(false);
			player_02.SetActive(true);
			player_03.SetActive(false);
			player_04.SetActive(false);
			player_02.name = "Player";
		}
		if(Shop.player_object == 3){
			player_01.SetActive(false);
			player_02.SetActive(false);
			player_03.SetActive(true);
			player_04.SetActive(false);
			player_03.name = "Player";
		}
		if(Shop.player_object == 4){
			player_01.SetActive(false);
			player_02.SetActive(false);
			player_03.SetActive(false);
			player_04.SetActive(true);
			player_04.name = "Player";
		}
		}
	}
	
	/// <summary>
	/// Shop.Right can raise the selection to 5, which matches no branch here and leaves the
	/// previously shown model active.
	/// </summary>
	public virtual void Player_Object_Update ()
	{
		if(Shop.player_object == 1){
			player_01.SetActive(true);
			player_02.SetActive(false);
			player_03.SetActive(false);
			player_04.SetActive(false);
			player_01.name = "Player";
		}
		if(Shop.player_object == 2){
			player_01.SetActive(false);
			player_02.SetActive(true);
			player_03.SetActive(false);
			player_04.SetActive(false);
			player_02.name = "Player";
		}
		if(Shop.player_object == 3){
			player_01.SetActive(false);
			player_02.SetActive(false);
			player_03.SetActive(true);
			player_04.SetActive(false);
			player_03.name = "Player";
		}
		if(Shop.player_object == 4){
			player_01.SetActive(false);
			player_02.SetActive(false);
			player_03.SetActive(false);
			player_04.SetActive(true);
			player_04.name = "Player";
		}
	}
}
