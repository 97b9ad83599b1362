// Stand-ins for the components on the objects "Ads" (the ad manager) and "GPGS" (Google Play Games),
// services that are not rebuilt: each message prints what a player would see, and each object keeps
// itself across scene loads.
using UnityEngine;

public class Ads : MonoBehaviour
{
	void Awake() { DontDestroyOnLoad(gameObject); }

	void Banner_Show() { print("ads: banner shown"); }

	void Banner_Hide() { print("ads: banner hidden"); }

	void Show() { print("ads: ad shown"); }

	void Video_Show() { print("ads: video shown"); }
}

public class GPGS : MonoBehaviour
{
	void Awake() { DontDestroyOnLoad(gameObject); }

	void Ranking() { print("leaderboard shown"); }
}
