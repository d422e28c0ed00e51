/*
 * Button hook that sets the global time scale, where 0 pauses.
 */
using UnityEngine;
using UnityEngine.UI;


    public class SetTimescale : MonoBehaviour
    {
        public void change(float scale)
        {
            Time.timeScale = scale;
        }
    }
