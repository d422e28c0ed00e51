/*
 * Writes saved statistics into the attached Text according to the bool flags. If several are set,
 * the one handled last overwrites the others. Running refresh in the scene named Infinite also
 * adds a play to NumeroDeVecesJugado. The ball, road and song counts tally the nonzero keys among
 * suffixes 0 to 49.
 */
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
		if (SceneManager.GetActiveScene().name == "Infinite")
		{
			PlayerPrefs.SetInt("NumeroDeVecesJugado", PlayerPrefs.GetInt("NumeroDeVecesJugado") + 1);
		}
		if (this.total)
		{
			this.texto = base.gameObject.GetComponent<Text>();
			this.texto.text = PlayerPrefs.GetInt("PuntuacionTotal").ToString();
		}
		if (this.mejorPuntuacion)
		{
			this.texto = base.gameObject.GetComponent<Text>();
			this.texto.text = PlayerPrefs.GetInt("MejorPuntuacion").ToString();
		}
		if (this.puntuacionMedia)
		{
			this.texto = base.gameObject.GetComponent<Text>();
			int veces = PlayerPrefs.GetInt("NumeroDeVecesJugado");
			// Integer division truncates: a total of 250 over 3 plays shows 83, and with no plays
			// it shows 0 instead of dividing by zero.
			this.texto.text = (veces > 0 ? PlayerPrefs.GetInt("PuntuacionTotal") / veces : 0).ToString();
		}
		if (this.totalgemas)
		{
			this.texto = base.gameObject.GetComponent<Text>();
			this.texto.text = PlayerPrefs.GetInt("TotalPoints").ToString();
		}
		if (this.totalpelotas)
		{
			int pelotas = 0;
			this.texto = base.gameObject.GetComponent<Text>();
			// A saved ball at suffix 50 or above is not counted.
			for (int i = 0; i < 50; i++)
			{
				if (PlayerPrefs.GetInt("Bola" + i) != 0)
				{
					pelotas++;
				}
			}
			this.texto.text = pelotas.ToString();
		}
		if (this.totalcarreteras)
		{
			int carreteras = 0;
			this.texto = base.gameObject.GetComponent<Text>();
			for (int j = 0; j < 50; j++)
			{
				if (PlayerPrefs.GetInt("road" + j) != 0)
				{
					carreteras++;
				}
			}
			this.texto.text = carreteras.ToString();
		}
		if (this.totalcanciones)
		{
			int canciones = 0;
			this.texto = base.gameObject.GetComponent<Text>();
			for (int k = 0; k < 50; k++)
			{
				if (PlayerPrefs.GetInt("Cancion" + k) != 0)
				{
					canciones++;
				}
			}
			this.texto.text = canciones.ToString();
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
