/*
 * Each frame, sets the x scale of the speed and power bar objects to fixed values for the model in
 * Shop.player_object, leaving y and z unchanged. Models 1 to 4 have values, and any other
 * selection leaves both bars at their last scale.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Statistic : MonoBehaviour
{
	public GameObject speed;
	public GameObject power;
	
	public virtual void Update ()
	{
		// localScale returns a Vector3 copy, so the edited value must be assigned back. For
		// example, model 3 sets speed to 0.56 and power to 0.55.
		if(Shop.player_object == 1){
			var scale = speed.transform.localScale;
			scale.x = 0.5f;
			speed.transform.localScale = scale;
		}
		
		if(Shop.player_object == 1){
			var scale = power.transform.localScale;
			scale.x = 0.3f;
			power.transform.localScale = scale;
		}
		
		if(Shop.player_object == 2){
			var scale = speed.transform.localScale;
			scale.x = 0.52f;
			speed.transform.localScale = scale;
		}
		
		if(Shop.player_object == 2){
			var scale = power.transform.localScale;
			scale.x = 0.34f;
			power.transform.localScale = scale;
		}
		
		if(Shop.player_object == 3){
			var scale = speed.transform.localScale;
			scale.x = 0.56f;
			speed.transform.localScale = scale;
		}
		
		if(Shop.player_object == 3){
			var scale = power.transform.localScale;
			scale.x = 0.55f;
			power.transform.localScale = scale;
		}
		
		if(Shop.player_object == 4){
			var scale = speed.transform.localScale;
			scale.x = 0.64f;
			speed.transform.localScale = scale;
		}
		
		if(Shop.player_object == 4){
			var scale = power.transform.localScale;
			scale.x = 0.7f;
			power.transform.localScale = scale;
		}
	}
}
