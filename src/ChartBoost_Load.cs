/*
 * Keeps its object across scene loads. After 0.1 s it loads an interstitial ad, shows it 3 s
 * later, and loads the next one 1 s after that.
 */
using UnityEngine;
[System.Serializable]
public class ChartBoost_Load : MonoBehaviour
{

	public virtual System.Collections.IEnumerator Start()
	{
		UnityEngine.Object.DontDestroyOnLoad(this.transform.gameObject);
		yield return new WaitForSeconds(0.1f);
		ChartboostAd.Instance().LoadInterstitialAd(true);
		yield return new WaitForSeconds(3);
		ChartboostAd.Instance().ShowInterstitialAd(null);
		yield return new WaitForSeconds(1);
		ChartboostAd.Instance().LoadInterstitialAd(true);
		yield break;
	}

}
