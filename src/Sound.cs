/*
 * Reads the sound pref each frame, where 0 means sound on. A ui instance shows icons at that index
 * on its Image. Any other instance sets its AudioSource to full volume or to mute. changeOption
 * toggles the pref between 0 and 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sound : MonoBehaviour
{
    public Sprite[] icons;
    public bool ui;

    // Update is called once per frame
    void Update()
    {

        if (ui)
        {
            GetComponent<Image>().sprite =  icons[PlayerPrefs.GetInt("sound")];

        }
            else
        {
            if (PlayerPrefs.GetInt("sound") == 0)
                GetComponent<AudioSource>().volume = 1.0f;
            else
                GetComponent<AudioSource>().volume = 0.0f;
        }

    }

    public void changeOption()
    {
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            PlayerPrefs.SetInt("sound", 1);
        }
        else
            PlayerPrefs.SetInt("sound", 0);
    }
}
