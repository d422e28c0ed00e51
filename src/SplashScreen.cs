/*
 * Loads the Menu scene on any frame where cambio is true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashScreen : MonoBehaviour
{
	private void Update()
	{
		if (this.cambio)
		{
			SceneManager.LoadScene("Menu");
		}
	}

	public bool cambio;
}
