// Stand-in for the ad network, which can't be had here: it shows no ad, it records what was asked.
public class AdsController {
    public static AdsController Instance;
    public bool reward;
    public string lastAd;

    public void setReward(bool value) => reward = value;
    public void showInters() => lastAd = "inters";
    public void showRV() => lastAd = "video";
}
