/*
 * Shrinks the object while it is pressed. On release it restores the scale and shows an
 * interstitial or a rewarded video through AdsController, chosen by url.
 */
using UnityEngine;

public class OpenButton : MonoBehaviour {

    public string url;

    private void OnMouseDown() {
        transform.localScale = new Vector3(0.9f, 0.9f, 1);
    }

    private void OnMouseUp() {
        transform.localScale = new Vector3(1, 1, 1);
        // Any other url value only restores the scale.
        if (url=="inters") {
            AdsController.Instance.setReward(true);
            AdsController.Instance.showInters();
        }else if (url == "video") {
            AdsController.Instance.showRV();
        }
    }

   
}
