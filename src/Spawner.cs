using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Spawner : MonoBehaviour
{
	private System.Collections.IEnumerator Start()
	{
        // v starts from velocidad; FixedUpdate grows it and hands it on to velocidad, which
        // everything moves by.
        v = velocidad;
        while (this.x < this.numSpawns)
		{
            GameObject goo = null;
            // The first spawn always uses prefab[1], so prefab needs at least two entries.
            if (x == 0)
            {
                goo = UnityEngine.Object.Instantiate<GameObject>(this.prefab[1], base.transform.position, Quaternion.identity);
                this.Objs.Add(goo);
            }
            else
			{
				goo = UnityEngine.Object.Instantiate<GameObject>(this.prefab[UnityEngine.Random.Range(0, this.prefab.Length)], base.transform.position, Quaternion.identity);
                this.Objs.Add(goo);
            }
			this.x++;
            this.Organizar(goo);

            // One spawn per second until numSpawns exist.
            yield return new WaitForSeconds(1f);
		}
	}
    public void parar()
    {
        for (int i = 0; i < Objs.Count; i++)
        {
            Objs[i].SendMessage("StopMove", SendMessageOptions.DontRequireReceiver);
        }
    }
    public void reanudar()
    {
        for (int i = 0; i < Objs.Count; i++)
        {
            Objs[i].SendMessage("StartMove", SendMessageOptions.DontRequireReceiver);
        }
    }

    private void FixedUpdate()
    {
        // Growth rate scales with "ChallengeLevel"; level 0 means no growth.
        v += Time.deltaTime * (0.0005f * PlayerPrefs.GetInt("ChallengeLevel"));
        velocidad = v;
    }
    /// <summary>
    /// Queues z behind the item before it in Objs, distancia further along z; the first item goes
    /// to the spawner position.
    /// </summary>
    public void Organizar(GameObject z)
    {
        if (Objs.Contains(z)) { 
            
            // Uses the list order, not the current positions, so spacing follows spawn order.
            if (Objs.LastIndexOf(z) > 0)
            {
                z.transform.position = new Vector3(base.transform.position.x, base.transform.position.y, Objs[Objs.LastIndexOf(z)-1].transform.position.z + this.distancia);
            }
            else
                z.transform.position = base.transform.position;
        }
    }

	private int x;

	public GameObject[] prefab;

	public float distancia;

	public List<GameObject> Objs;

	public int numSpawns = 10;

    float v = 0.05f;

    public float velocidad = 0.05f;
}
