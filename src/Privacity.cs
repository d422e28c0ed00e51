/*
 * Two button hooks, each opening a fixed web page with Application.OpenURL.
 */
using UnityEngine;

public class Privacity : MonoBehaviour
{
	public void priva()
	{
		Application.OpenURL("https://studio.example/privacy-policy");
	}

	public void rate()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.ballgame");
	}
}
