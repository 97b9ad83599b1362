/*
 * After 0.2 s it shows an already loaded interstitial ad, then loads another one a second later.
 */
using UnityEngine;
[System.Serializable]
public class ChartBoost_Show : MonoBehaviour
{

	public virtual System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(0.2f);
		ChartboostAd.Instance().ShowInterstitialAd(null);
		yield return new WaitForSeconds(1);
		ChartboostAd.Instance().LoadInterstitialAd(true);
		yield break;
	}

}
