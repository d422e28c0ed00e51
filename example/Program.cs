// The start: the host's part of the game on the engine stand-in. It registers the scenes, loads the
// splash screen and plays one session as the player would, printing a line per step.
using System;
using Object = UnityEngine.Object;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Program
{
    /// <summary>
    /// Step runs the given number of frames and then prints one status line: the active scene, the
    /// ball's x, the z of up to three obstacles with z above -5 (nearest first), and the
    /// XpChallenge pref. If there is no ball or spawner, the null-conditional operators leave those
    /// fields blank.
    /// </summary>
    static void Step(string what, int frames)
    {
        Engine.Frames(frames);
        var player = Object.FindObjectOfType<ball>();
        var spawner = Object.FindObjectOfType<Spawner>();
        var near = spawner?.Objs.Select(o => o.transform.position.z).Where(z => z > -5).OrderBy(z => z).Take(3);
        Console.WriteLine($"{SceneManager.GetActiveScene().name,-9} {what,-22} ball x {player?.transform.position.x,6:0.00}"
            + $"  obstacles z [{string.Join(", ", near?.Select(z => z.ToString("0.0")) ?? new string[0])}]  XpChallenge {PlayerPrefs.GetInt("XpChallenge")}");
    }

    static void Main()
    {
        // Reset has to come before Register because Reset also clears the registered scene
        // builders.
        Engine.Reset();
        Scenes.Register();
        // LoadScene only marks the scene as pending, so Splash is built on the first frame of the
        // next Step.
        SceneManager.LoadScene("Splash");
        Step("splash", 30);
        Step("menu loaded", 30);
        Console.WriteLine("daily quest: " + string.Join(", ", Enumerable.Range(0, 4).Where(i => PlayerPrefs.GetInt("Reto" + i) > 0).Select(i => "Reto" + i)));
        Object.FindObjectOfType<PlayButton>().boton("Infinite");
        Step("play: first time", 40);
        // Only the "tutorial" builder makes a Tutorial, so this lookup expects the first press of
        // Play to have loaded that scene.
        var hint = Object.FindObjectOfType<Tutorial>();
        // There is no physics, so the ball's trigger contact with the hint is delivered by calling
        // OnTriggerEnter by name, with the ball's Collider as the argument.
        hint.SendMessage("OnTriggerEnter", hint.pj.GetComponent<Collider>(), SendMessageOptions.RequireReceiver);
        Step("hint: " + hint.texto.text.Replace("\n", " / "), 5);
        hint.timesc(1);
        Object.FindObjectOfType<PlayButton>().boton("Infinite");
        Step("play again", 1);
        Input.touching = true;
        // An x of 0 is the screen's left edge and Screen.width (1080 after Reset) is its right
        // edge. Each side is held for 8 steps of 20 frames, which is 160 frames.
        foreach (var (side, x) in new[] { ("hold left", 0), ("hold right", Screen.width) })
        {
            Input.mousePosition = new Vector3(x, 100, 0);
            for (int i = 0; i < 8; i++)
                Step(side, 20);
        }
        Input.touching = false;
        SceneManager.LoadScene("Menu");
        Step("back to the menu", 1);
        // Reads the Text on the "Best" object that the Menu builder creates alongside a Stats
        // component with mejorPuntuacion set.
        Console.WriteLine($"plays {PlayerPrefs.GetInt("NumeroDeVecesJugado")}, best score {GameObject.Find("Best").GetComponent<UnityEngine.UI.Text>().text}");
    }
}
