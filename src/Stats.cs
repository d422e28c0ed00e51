using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Stats : MonoBehaviour
{
	private void Start()
	{
		this.refresh();
	}

	public void refresh()
	{
		// Counts a play each time this loads in the Infinite scene, so only one Stats there should
		// call refresh.
		bool flag = SceneManager.GetActiveScene().name == "Infinite";
		if (flag)
		{
			PlayerPrefs.SetInt("NumeroDeVecesJugado", PlayerPrefs.GetInt("NumeroDeVecesJugado") + 1);
		}
		// Each flag writes its value to the same Text; when several are set the last one wins.
		bool flag2 = this.total;
		if (flag2)
		{
			this.texto = base.gameObject.GetComponent<Text>();
			this.texto.text = PlayerPrefs.GetInt("PuntuacionTotal").ToString();
		}
		bool flag3 = this.mejorPuntuacion;
		if (flag3)
		{
			this.texto = base.gameObject.GetComponent<Text>();
			this.texto.text = PlayerPrefs.GetInt("MejorPuntuacion").ToString();
		}
		bool flag4 = this.puntuacionMedia;
		if (flag4)
		{
			this.texto = base.gameObject.GetComponent<Text>();
			int veces = PlayerPrefs.GetInt("NumeroDeVecesJugado");
			// Integer mean; zero plays shows 0 rather than dividing by zero. E.g. 250 total over 3
			// plays shows 83.
			this.texto.text = (veces > 0 ? PlayerPrefs.GetInt("PuntuacionTotal") / veces : 0).ToString();
		}
		bool flag5 = this.totalgemas;
		if (flag5)
		{
			this.texto = base.gameObject.GetComponent<Text>();
			this.texto.text = PlayerPrefs.GetInt("TotalPoints").ToString();
		}
		bool flag6 = this.totalpelotas;
		if (flag6)
		{
			int num = 0;
			this.texto = base.gameObject.GetComponent<Text>();
			// Counts owned items among keys 0-49; higher indices are ignored.
			for (int i = 0; i < 50; i++)
			{
				bool flag7 = PlayerPrefs.GetInt("Bola" + i) != 0;
				if (flag7)
				{
					num++;
				}
			}
			this.texto.text = num.ToString();
		}
		bool flag8 = this.totalcarreteras;
		if (flag8)
		{
			int num2 = 0;
			this.texto = base.gameObject.GetComponent<Text>();
			for (int j = 0; j < 50; j++)
			{
				bool flag9 = PlayerPrefs.GetInt("road" + j) != 0;
				if (flag9)
				{
					num2++;
				}
			}
			this.texto.text = num2.ToString();
		}
		bool flag10 = this.totalcanciones;
		if (flag10)
		{
			int num3 = 0;
			this.texto = base.gameObject.GetComponent<Text>();
			for (int k = 0; k < 50; k++)
			{
				bool flag11 = PlayerPrefs.GetInt("Cancion" + k) != 0;
				if (flag11)
				{
					num3++;
				}
			}
			this.texto.text = num3.ToString();
		}
	}

	public Text texto;

	public bool total;

	public bool mejorPuntuacion;

	public bool puntuacionMedia;

	public bool totalgemas;

	public bool totalpelotas;

	public bool totalcanciones;

	public bool totalcarreteras;
}
