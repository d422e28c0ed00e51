using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class LoadAsyncScene : MonoBehaviour
{
    //Delay before the scene starts loading
    public float startTime;
    public string scene;

    /// <summary>
    /// Waits startTime seconds before starting the load.
    /// </summary>
    IEnumerator Start()
    {

        yield return new WaitForSeconds(startTime);

        StartCoroutine(LoadYourAsyncScene());
    }

    IEnumerator LoadYourAsyncScene()
    {
        // The Application loads the Scene in the background as the current Scene runs.

        AsyncOperation asyncLoad = SceneManager.LoadSceneAsync(scene);

        // Wait until the asynchronous scene fully loads
        if (asyncLoad.isDone)
        {
            print("Done");
        }
        while (!asyncLoad.isDone)
        {
            //wait for next frame
            yield return null;
        }
    }
}
