/*
 * Loads the requested scene, or the tutorial scene while the First pref is still 0; Tutorial sets
 * it to 1. With an Animator assigned, loading waits for its animation first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayButton : MonoBehaviour
{
	public void boton(string x)
		{
        if (PlayerPrefs.GetInt("First") == 0)
            x = "tutorial";
        if (this.anim)
			{
				// Loading begins once the button's animation has played for 0.7 seconds.
				base.StartCoroutine(this.button(x));
			}
		else
			SceneManager.LoadSceneAsync(x);

	}

	private IEnumerator button(string x)
	{
		this.anim.enabled = true;
		yield return new WaitForSeconds(0.7f);
		SceneManager.LoadSceneAsync(x);
	}

	public Animator anim;
}
