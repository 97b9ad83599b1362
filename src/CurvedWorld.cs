/*
 * Bends the curved-world shader controller while the player moves fast. A coroutine rerolls the
 * two bend directions every three seconds while Controller.can_play is set. Update drifts both
 * bend values toward the chosen sides and writes them to CurvedWorld_Controller, but only while
 * the player's speed from the previous frame is above 40. Start gives the controller the player
 * transform as its pivot after one second.
 */
using UnityEngine;
using System.Collections;
using VacuumShaders.CurvedWorld;

[System.Serializable]
public class CurvedWorld : MonoBehaviour
{
	public float vertical_direction;
	public float horizontal_direction;
	
	public int direction_horizontal;
	public int direction_vertical;
	
	public float speed;
	
	public GameObject player;
	public float player_speed;
		
	public CurvedWorld ()
	{
		direction_horizontal = 1;
		direction_vertical = 1;
			
		speed = 0.1f;
		player_speed = 0.1f;
	}
		
	public virtual IEnumerator Start ()
	{
		StartCoroutine(Change_Direction());
		yield return new WaitForSeconds(1.0f);
		// The one-second wait lets Update look up the object named "Player" first; if none was
		// found, player is null here and this line throws.
		GetComponent<CurvedWorld_Controller>().pivotPoint = player.transform;
	}
	public virtual void Update ()
	{
		if(player == null)
			player = GameObject.Find("Player");
		
		// player_speed holds the magnitude read at the end of the previous Update, so bending
		// starts one frame after the player passes 40; the constructor's 0.1 keeps the first frame
		// unbent.
		if(!(player_speed <= 40)){			
			// Each step runs only while the value is inside its limit, so vertical can pass ±0.14
			// and horizontal can pass ±1 by one step; at speed 0.08 and 60 fps a step is about
			// 0.00133.
			if (direction_vertical == 1 && vertical_direction <= 0.14f)
				vertical_direction += speed * Time.deltaTime;
			
			if (direction_vertical == 2 && vertical_direction >= -0.14f)
				vertical_direction -= speed * Time.deltaTime;
			
			
			if (direction_horizontal == 1 && horizontal_direction <= 1f)
		    	horizontal_direction += speed * Time.deltaTime;
		
			if (direction_horizontal == 2 && horizontal_direction >= -1f)
		        horizontal_direction -= speed * Time.deltaTime;
			
			GetComponent<CurvedWorld_Controller>()._V_CW_Bend_X = vertical_direction;
			GetComponent<CurvedWorld_Controller>()._V_CW_Bend_Y = horizontal_direction;
		}
		
		player_speed = player.GetComponent<Rigidbody>().velocity.magnitude;
	}
	
	public virtual IEnumerator Change_Direction ()
	{
		for (;;) {
			if(Controller.can_play){
				// Random.Range with int arguments excludes the upper bound, so each direction is 1
				// or 2, matching the two branches in Update.
				direction_horizontal = Random.Range(1,3);
				direction_vertical = Random.Range(1,3);
				speed = Random.Range(0.08f,0.08f);
			}
			yield return new WaitForSeconds(Random.Range(3,3));
		}
	}
}
