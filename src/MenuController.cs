/*
 * Opens and closes menu panels through the Open bool of each Animator in anim, where index 0 is
 * the main menu. Every panel method first runs CloseAll, which clears Open on each active panel
 * from index 1 on, reopens the main menu and closes 1 and 2. It then opens its own panel and
 * closes the main menu. Update shows PlayButtonOptional only while the main menu's Open is false.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuController : MonoBehaviour
{
	public Animator[] anim;
	public GameObject PlayButtonOptional;

	public void openScene(string scene){
		// Sent to every component on this object; no receiver is required.
		SendMessage("AddBack", scene, SendMessageOptions.DontRequireReceiver);
	}
	private void Update()
	{
		if (!this.anim[0].GetBool("Open"))
		{
			this.PlayButtonOptional.SetActive(true);
		}
		else
		{
			this.PlayButtonOptional.SetActive(false);
		}
	}

	public void Options()
	{
		this.CloseAll();
		this.anim[3].gameObject.SetActive(true);
		this.anim[3].SetBool("Open", true);
		this.anim[0].SetBool("Open", false);
		this.anim[1].SetBool("Open", true);
		this.anim[2].SetBool("Open", true);
	}

	public void stats()
	{
		this.CloseAll();
		this.anim[5].gameObject.SetActive(true);
		this.anim[5].SetBool("Open", true);
		this.anim[0].SetBool("Open", false);
	}

	public void shop()
	{
		this.CloseAll();
		this.anim[6].gameObject.SetActive(true);
		this.anim[6].SetBool("Open", true);
		this.anim[0].SetBool("Open", false);
	}

	public void quests()
	{
		this.CloseAll();
		this.anim[4].gameObject.SetActive(true);
		this.anim[4].SetBool("Open", true);
		this.anim[0].SetBool("Open", false);
	}

	public void CloseAll()
	{
		for (int i = 1; i < this.anim.Length; i++)
		{
			if (this.anim[i].gameObject.activeSelf)
			{
				this.anim[i].SetBool("Open", false);
			}
		}
		this.anim[0].SetBool("Open", true);
		this.anim[1].SetBool("Open", false);
		this.anim[2].SetBool("Open", false);
	}
}
