/*
 * Each frame parses the attached Text as a number and marks met quests with 999; only quests
 * already above 0 are checked. With puntuacion set, the number must reach 50 for Reto1 or 100 for
 * Reto2. Otherwise it is added to the Points pref and the sum must reach 100 for Reto3.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuestLoader : MonoBehaviour
{
    public bool puntuacion;
    void Update()
    {
        if (puntuacion)
        {
            if (PlayerPrefs.GetInt("Reto1") > 0)
            {
                if (int.Parse(GetComponent<Text>().text) >= 50)
                {
                    PlayerPrefs.SetInt("Reto1", 999);
                }
            }
            if (PlayerPrefs.GetInt("Reto2") > 0)
            {
                if (int.Parse(GetComponent<Text>().text) >=100)
                {
                    PlayerPrefs.SetInt("Reto2", 999);
                }
            }
        }
        else
        {
            if (PlayerPrefs.GetInt("Reto3") > 0)
            {
                if ((int.Parse(GetComponent<Text>().text))+ PlayerPrefs.GetInt("Points") >= 100)
                {
                    PlayerPrefs.SetInt("Reto3", 999);
                }
            }
        }
    }
}
