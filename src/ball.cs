/*
 * Steers the ball across the lane from pointer input. While the button is held and control is
 * allowed, the pointer's x fraction of the screen becomes the target. FixedUpdate eases direction
 * toward it and uses it to interpolate x between -1.199 and 1.199, tilt between -45 and 45
 * degrees, and height from curve. Control starts 0.6 s after Start, when the Animator is
 * destroyed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ball : MonoBehaviour
{
    System.Collections.IEnumerator Start()
    {
        
        yield return new WaitForSeconds(0.6f);
        this.CanControl = true;
        Destroy(base.GetComponent<Animator>());
    
    }

	private void Awake()
	{
        this.spw = GameObject.Find("Spawner").GetComponent<Spawner>();
        this.max = Screen.width;
	}

	private void Update()
	{
		// Example: x 540 on a 1080-pixel-wide screen gives 0.5, the lane centre.
		this.pos = Input.mousePosition.x / this.max;
		if (Input.GetMouseButton(0) && this.CanControl)
		{
			this.tolerp = this.pos;
		}
	}

	private void FixedUpdate()
	{
        this.mesh.transform.Rotate(Vector3.forward * this.spw.velocidad * 45f);
        this.direction = Mathf.Lerp(this.direction, this.tolerp, Time.deltaTime * 5f);
        this.y = this.curve.Evaluate(this.direction);
        transform.rotation = Quaternion.Lerp(Quaternion.Euler(0, 0, -45), Quaternion.Euler(0, 0, 45), direction);
        transform.position = Vector3.Lerp(new Vector3(-1.199f, y, 0.92f), new Vector3(1.199f,y,0.92f),direction);

    }

	public Spawner spw;

    private float y;

    public bool CanControl;

    public GameObject mesh;

	public AnimationCurve curve;

	private float min;

	private float max;

	public float pos;

	public float v = 20f;

	[Range(0f, 1f)]
	public float direction = 0.5f;

	private float tolerp = 0.5f;
}
