/*
 * Fades the sprite in over ten frames: v grows by 0.1 per frame and Lerp clamps at 1. The fade
 * starts over while z is below -4.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Opacity : MonoBehaviour
{

    private float v;
	private void Awake ()
	{
        base.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
    }

	private void Update()
	{
        v += 0.1f;
        base.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, Mathf.Lerp(0f, 1f, v));
        if (transform.position.z < -4f)
        {
            v = 0f;
        }
    }
}
