/*
 * On start, sets the shared static level bonus to 5000 after a win and 1000 otherwise, and each
 * frame shows it in the attached Text as "Level Bonus: $" followed by the amount, which ScoreTable
 * then adds to the money.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Level_Bonus : MonoBehaviour
{
	[System.NonSerialized]
	public static int level_bonus;
	
	public bool win;		
		
	public virtual void Start ()
	{
		if(win){				
			level_bonus = 5000;
		}
		if(!win){
			level_bonus = 1000;
		}
	}
	
	public virtual void Update ()
	{
		GetComponent<Text>().text = "Level Bonus: $" + level_bonus;
	}
}
