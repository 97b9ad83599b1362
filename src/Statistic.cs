using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets stat bar lengths through localScale.x each frame.
/// </summary>
[System.Serializable]
public class Statistic : MonoBehaviour
{
	public GameObject speed;
	public GameObject power;
	
	public virtual void Update ()
	{
		// Vehicle 1 gets speed 0.5 and power 0.3, and vehicle 4 gets 0.64 and 0.7. For 5 and 6 the
		// bars keep their last scale.
		if(Shop.player_object == 1){
			var x = 0.5f;
			var scale = speed.transform.localScale;
			scale.x = x;
			speed.transform.localScale = scale;
		}
		
		if(Shop.player_object == 1){
			var x_01 = 0.3f;
			var scale = power.transform.localScale;
			scale.x = x_01;
			power.transform.localScale = scale;
		}
		
		if(Shop.player_object == 2){
			var x_02 = 0.52f;
			var scale = speed.transform.localScale;
			scale.x = x_02;
			speed.transform.localScale = scale;
		}
		
		if(Shop.player_object == 2){
			var x_03 = 0.34f;
			var scale = power.transform.localScale;
			scale.x = x_03;
			power.transform.localScale = scale;
		}
		
		if(Shop.player_object == 3){
			var x_04 = 0.56f;
			var scale = speed.transform.localScale;
			scale.x = x_04;
			speed.transform.localScale = scale;
		}
		
		if(Shop.player_object == 3){
			var x_05 = 0.55f;
			var scale = power.transform.localScale;
			scale.x = x_05;
			power.transform.localScale = scale;
		}
		
		if(Shop.player_object == 4){
			var x_06 = 0.64f;
			var scale = speed.transform.localScale;
			scale.x = x_06;
			speed.transform.localScale = scale;
		}
		
		if(Shop.player_object == 4){
			var x_07 = 0.7f;
			var scale = power.transform.localScale;
			scale.x = x_07;
			power.transform.localScale = scale;
		}
	}
}
