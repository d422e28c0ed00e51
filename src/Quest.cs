/*
 * Keeps quests in the PlayerPrefs keys Reto0, Reto1 and so on, where a value above 0 means active.
 * With isgame set, each scene start only adds one to Reto0 if it is active. Otherwise it shows
 * each active quest. On the first start after the day of the year differs from the saved
 * DiaAnterior, it also activates one random inactive quest.
 */
using UnityEngine;

public class Quest : MonoBehaviour
{

    public bool isgame;
    public GameObject[] quests;
    // Start is called before the first frame update
    void Start()
    {
        if(isgame)
        {
            if (PlayerPrefs.GetInt("Reto0") > 0)
                PlayerPrefs.SetInt("Reto0", PlayerPrefs.GetInt("Reto0") + 1);
        }
        else
        {
            for (int i = 0; i < quests.Length; i++)
                if (PlayerPrefs.GetInt("Reto" + i) > 0)
                    quests[i].SetActive(true);
         if((System.DateTime.Today.DayOfYear)!=PlayerPrefs.GetInt("DiaAnterior")) {
                PlayerPrefs.SetInt("DiaAnterior", System.DateTime.Today.DayOfYear);
                bool hayLibre = false;
                for (int i = 0; i < quests.Length; i++)
                    if (!quests[i].activeSelf)
                        hayLibre = true;
                if (hayLibre)
                {
                    int randomint = Random.Range(0, quests.Length);
                    // The retry loop ends because hayLibre confirmed that at least one quest is
                    // inactive.
                    while (quests[randomint].activeSelf)
                    {
                        randomint = Random.Range(0, quests.Length);
                    }
                    quests[randomint].SetActive(true);
                    PlayerPrefs.SetInt("Reto" + randomint, 1);
                }
            }
        }


       
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
