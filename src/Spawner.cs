/*
 * Spawns numSpawns objects one second apart and lines each up through Organizar; the first is
 * always prefab[1] and the rest are random. Moving objects such as obstacle travel by velocidad
 * and hand themselves back to Organizar once past z -5, so Objs acts as a recycled loop.
 * FixedUpdate raises the speed by an amount scaled by the ChallengeLevel pref. parar and reanudar
 * send stop and start messages to every object.
 */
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
        while (this.spawnCount < this.numSpawns)
		{
            GameObject spawned = null;
            if (spawnCount == 0)
            {
                spawned = UnityEngine.Object.Instantiate<GameObject>(this.prefab[1], base.transform.position, Quaternion.identity);
                this.Objs.Add(spawned);
            }
            else
			{
				spawned = UnityEngine.Object.Instantiate<GameObject>(this.prefab[UnityEngine.Random.Range(0, this.prefab.Length)], base.transform.position, Quaternion.identity);
                this.Objs.Add(spawned);
            }
			this.spawnCount++;
            this.Organizar(spawned);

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
        // Inside FixedUpdate deltaTime is the fixed step. At level 2 with a 0.02 s step, each step
        // adds 0.02 × 0.0005 × 2 = 0.00002, which is 0.001 per second; at level 0 the speed stays
        // constant.
        v += Time.deltaTime * (0.0005f * PlayerPrefs.GetInt("ChallengeLevel"));
        velocidad = v;
    }
    /// <summary>
    /// Queues obj behind the item before it in Objs, distancia further along z; the first item goes
    /// to the spawner position.
    /// </summary>
    public void Organizar(GameObject obj)
    {
        if (Objs.Contains(obj)) { 
            
            if (Objs.LastIndexOf(obj) > 0)
            {
                // Example: with distancia 10 and the previous object at z 30, obj goes to z 40.
                obj.transform.position = new Vector3(base.transform.position.x, base.transform.position.y, Objs[Objs.LastIndexOf(obj)-1].transform.position.z + this.distancia);
            }
            else
                obj.transform.position = base.transform.position;
        }
    }

	private int spawnCount;

	public GameObject[] prefab;

	public float distancia;

	public List<GameObject> Objs;

	public int numSpawns = 10;

    float v = 0.05f;

    public float velocidad = 0.05f;
}
