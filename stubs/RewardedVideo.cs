// Stands in for the ad network's rewarded video, which is not rebuilt: it shows nothing and reports
// the video watched to the end by calling the reward back at once.
using System;

namespace AdNetwork
{
    public class RewardedVideo
    {
        public void Show(Action onRewarded)
        {
            onRewarded();
        }
    }
}
