// Stand-in for the rewarded-video ad service, a component of the object named "Onesignal": no video
// is shown. On "boton" the video counts as watched at once, and "visto" goes to the active objects,
// as the ad's finished callback would.
using System.Linq;
using UnityEngine;

public class RewardedAds : MonoBehaviour
{
    void boton()
    {
        foreach (var g in Engine.Live())
            g.SendMessage("visto", SendMessageOptions.DontRequireReceiver);
    }
}
