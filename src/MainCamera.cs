/*
 * While the player has not crashed, widens the main camera's field of view by 10 degrees per
 * second toward 80 while turbo remains. With no turbo left, it narrows the view back toward 60.
 */
using UnityEngine;
[System.Serializable]
public class MainCamera : MonoBehaviour
{

	public MainCamera()
	{
	}
	public virtual void Update()
	{
		if (!Player.crashed)
		{
			if (!(Player.turbo_qty <= 0) && !(Camera.main.fieldOfView >= 80))
			{
				Camera.main.fieldOfView = Camera.main.fieldOfView + 10 * Time.deltaTime;
			}
			if (!(Player.turbo_qty > 0) && !(Camera.main.fieldOfView <= 60))
			{
				Camera.main.fieldOfView = Camera.main.fieldOfView - 10 * Time.deltaTime;
			}
		}
	}


}
