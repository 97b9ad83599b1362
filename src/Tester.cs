/*
 * One second after start, applies the inspector flags. It can clear all saved PlayerPrefs and add
 * 60000 or 8800000 to Controller.money in memory.
 */
using UnityEngine;
[System.Serializable]
public class Tester : MonoBehaviour
{
	public bool add_money_small;
	public bool add_money_big;
	public bool resert_vars;

	public Tester()
	{
	}
	public virtual System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(1);
		if (resert_vars)
		{
			PlayerPrefs.DeleteAll();
		}
		if (add_money_small)
		{
			Controller.money += 60000;
		}
		if (add_money_big)
		{
			Controller.money += 8800000;
		}
		yield break;
	}




}
