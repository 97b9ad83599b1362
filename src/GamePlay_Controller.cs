/*
 * An empty component that has only a default constructor and adds no behaviour.
 */
using UnityEngine;
[System.Serializable]
public class GamePlay_Controller : MonoBehaviour
{

	public GamePlay_Controller()
	{
	}


}
