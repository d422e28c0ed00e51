/*
 * Button hook that sends a boton message to the object named Onesignal.
 */
using UnityEngine;

public class VideoRewardMenu : MonoBehaviour
{
    public void boton ()
    {
        GameObject.Find("Onesignal").SendMessage("boton", SendMessageOptions.DontRequireReceiver);
    }
}
