/*
 * Two seconds after start, lays down five runs of copies of one randomly chosen mask prefab along
 * the points list of the randomCreator on this object. Each run starts at a random point kept 100
 * away from either end. It skips points that already have children and turns each copy to face the
 * next point.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MakManager : MonoBehaviour
{
	private void Awake()
	{
		this.rc = base.GetComponent<randomCreator>();
	}

    System.Collections.IEnumerator Start()
    { 
        yield return new WaitForSeconds(2f);
		for (int i = 0; i < 5 ; i++ )
		{
			this.instanciar(UnityEngine.Random.Range(100, this.rc.points.Count - 100), UnityEngine.Random.Range(0, this.mask.Length));
		}
	}

	private void instanciar(int i, int x)
	{
		int step = 0;
		// Up to 39 steps plus one lookahead, so i + step + 1 reaches i + 40, within the 100-point
		// margin.
		int length = UnityEngine.Random.Range(20, 40);
		for (int j = 0; j < length; j++)
		{
			step++;
			if (this.rc.points[i + step].transform.childCount == 0)
			{
				GameObject copy = (GameObject)UnityEngine.Object.Instantiate(this.mask[x], Vector3.zero, Quaternion.identity);
				copy.transform.position = this.rc.points[i + step].transform.position;
				copy.transform.LookAt(this.rc.points[i + step + 1]);
				// Every third step (j = 0, 3, 6, ...) also enables the copy's ParticleActive.
				if (j % 3 == 0)
				{
					copy.GetComponent<ParticleActive>().enabled = true;
				}
			}
		}
	}

	private void Update()
	{
	}

	public randomCreator rc;

	public GameObject[] mask;
}
