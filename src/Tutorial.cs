/*
 * Marks the tutorial as seen by setting First to 1, so PlayButton stops redirecting to it. On any
 * trigger entry it takes control from pj, applies time scale TS and shows the popup with the
 * current language's message.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Tutorial : MonoBehaviour
{
	private void Awake()
	{
		PlayerPrefs.SetInt("First", 1);
        IM = GameObject.FindGameObjectWithTag("Manager").GetComponent<IdiomaManager>();
	}

	public void timesc(float ts)
	{
		Time.timeScale = ts;
	}

	private void OnTriggerEnter(Collider other)
	{
		this.pj.CanControl = false;
		this.timesc(this.TS);
		this.popup.SetActive(true);
        // Same ";" replacement as IdiomaLoader: each one becomes a line break.
        texto.text = textoAPoner[IM.id].Replace(";", "\n");
		
	}

	public GameObject popup;

	public Text texto;
	public string[] textoAPoner;

	public float TS;
    public IdiomaManager IM;
	public ball pj;
}
