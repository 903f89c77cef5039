using UnityEngine;
using AdNetwork;

/// <summary>
/// Shows the rewarded video that the watch and bonus panels offer. A video watched to the end adds
/// the 100 coins that both panels promise.
/// </summary>
public class GoogleAdmobManagerScript : MonoBehaviour
{
	public static GoogleAdmobManagerScript gInstance;
	public bool isPlayarea;
	private RewardedVideo rewardedVideo = new RewardedVideo();

	void Awake()
	{
		gInstance = this;
	}

	public void showRewardVidoeAd()
	{
		rewardedVideo.Show(HandleRewarded);
	}

	void HandleRewarded()
	{
		Deal1.cash = Deal1.cash + 100;
	}
}
