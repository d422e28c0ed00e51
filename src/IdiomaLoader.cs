/*
 * Sets the attached Text from textos, indexed by the language id of the IdiomaManager found on the
 * object tagged Manager.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class IdiomaLoader : MonoBehaviour {

	public IdiomaManager IM;
	public bool replace;
	public string[] textos = new string[5];

	// Use this for initialization
	void Start () {
		
		if (replace) {

			IM = GameObject.FindGameObjectWithTag ("Manager").GetComponent<IdiomaManager> ();
			// Every k in the existing text, not only the first, becomes that entry plus a space.
			GetComponent<Text> ().text = GetComponent<Text> ().text.Replace ("k", textos[IM.id] + " ");


		
		} else {

			IM = GameObject.FindGameObjectWithTag ("Manager").GetComponent<IdiomaManager> ();
			// Each ";" becomes a line break.
			GetComponent<Text> ().text = textos[IM.id].Replace (";","\n");


		}
}
	
}
