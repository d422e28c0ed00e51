/*
 * Picks a random skybox on Start; the int Range excludes Length.
 */
using System;
using UnityEngine;

public class SkyAleatorio : MonoBehaviour
{
	private void Start()
	{
		RenderSettings.skybox = this.skyBox[UnityEngine.Random.Range(0, this.skyBox.Length)];
	}

	public Material[] skyBox;
}
