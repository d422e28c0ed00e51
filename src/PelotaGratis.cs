/*
 * boton marks a press and messages the Onesignal object. A later visto call stores 1 under the key
 * nombre, only once per press.
 */
using UnityEngine;

public class PelotaGratis : MonoBehaviour {
    bool presed;
    public string nombre;
    public void visto () {
		
        if(presed)
        {
            PlayerPrefs.SetInt(nombre, 1);  
            presed = false;
        }
    }

    public void boton ()
    {
        presed = true;
        GameObject.Find("Onesignal").SendMessage("boton", SendMessageOptions.DontRequireReceiver);
    }


    public void SetName(string name) {
        nombre = name;
    }
}
