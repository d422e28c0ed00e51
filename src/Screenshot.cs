/*
 * Half a second after Start, saves a screenshot under persistentDataPath and shows the same
 * capture as a texture in imagen. A second later it swaps the logo for the capture panel. boton
 * then shares that file with the Textos entry for the current language id.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Screenshot : MonoBehaviour
{
	private IEnumerator Start()
	{
		this.path = Application.persistentDataPath;
		this.IM = GameObject.FindGameObjectWithTag("Manager").GetComponent<IdiomaManager>();
		yield return new WaitForSeconds(0.5f);
		// The texture is read once the frame has been drawn.
		yield return new WaitForEndOfFrame();
		ScreenCapture.CaptureScreenshot("InfinityRush.jpg", 1);
		this.imagen.texture = ScreenCapture.CaptureScreenshotAsTexture(1);
		yield return new WaitForSeconds(1f);
		this.screencapture.SetActive(true);
		this.logo.SetActive(false);
		print(this.path + "/InfinityRush.jpg");
	}

	public void boton()
	{
        new NativeShare().AddFile(this.path + "/InfinityRush.jpg").SetText(this.Textos[IM.id]).Share();

	}

	private string path;

	public IdiomaManager IM;

	public GameObject screencapture;

	public RawImage imagen;

	public GameObject logo;
    public string[] Textos;
}
