/*
 * Maps the system language to an index in Awake; any language outside the five listed falls back
 * to 1.
 */
using UnityEngine;

public class IdiomaManager : MonoBehaviour {

	//0 Castellano
	//1 Ingles
	//2 Frances
	//3 Aleman
	//4 Portugues
	public int id;
	void Awake () {
		// The index selects an entry from per-language arrays such as IdiomaLoader.textos, so this
		// order must match theirs.
		if (Application.systemLanguage == SystemLanguage.Spanish) {
			id = 0;
		} else if (Application.systemLanguage == SystemLanguage.English) {
			id = 1;
		} else if (Application.systemLanguage == SystemLanguage.French) {
			id = 2;
		} else if (Application.systemLanguage == SystemLanguage.German) {
			id = 3;
		} else if (Application.systemLanguage == SystemLanguage.Portuguese) {
			id = 4;
		}else
			id = 1;


	}

}
