/*
 * Moves an obstacle toward the player by Spawner.velocidad each fixed step and recycles it through
 * Organizar once z drops below -5. Its child change sits sideways at u across the range ±1.609,
 * with its height taken from curve at u, and u is rerolled on each recycle. The first fixed step
 * with z below 0.95 adds one to XpChallenge. The Animator's good bool prevents a repeat and is
 * cleared on recycle.
 */
using System;
using UnityEngine;

public class obstacle : MonoBehaviour
{
	private void Start()
	{
        this.spw = GameObject.Find("Spawner").GetComponent<Spawner>();
        this.u = UnityEngine.Random.Range(0f, 1f);
        this.cambiar(Mathf.Lerp(-this.range, this.range, this.u), this.u);
    }

    public void StopMove()
    {
        canMove = false;
    }
    public void StartMove()
    {
        canMove = true;
    }
	private void FixedUpdate()
	{
        if (canMove)
            transform.Translate(Vector3.back * spw.velocidad);

       
        if (base.transform.position.z < 0.95f && !anim.GetBool("good"))
            {
                PlayerPrefs.SetInt("XpChallenge", PlayerPrefs.GetInt("XpChallenge") + 1);
                anim.SetBool("good",true);         
            }
        
    }

	private void Update()
	{
		this.cambiar(Mathf.Lerp(-this.range, this.range, this.u), this.u);
		if (base.transform.position.z < -5f)
		{
            anim.SetBool("good", false);
            this.spw.Organizar(base.gameObject);
			this.u = UnityEngine.Random.Range(0f, 1f);
		}
	}

	private void cambiar(float x, float y)
	{
		this.change.transform.localPosition = new Vector2(x, this.curve.Evaluate(y));
	}

	public Spawner spw;

	public GameObject change;

	public AnimationCurve curve;

	public Animator anim;

	[Range(0f, 1f)]
	public float u;

    float range = 1.609f;

    public bool canMove = true;
}
