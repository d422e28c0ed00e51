using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests : Host
{
    [Fact]
    public void TutorialHintStopsTheBallAndShowsTheHint()
    {
        Tutorial tutorial = null;
        Load("tutorial", () =>
        {
            Manager(SystemLanguage.Spanish);
            Spawner(30).numSpawns = 0;
            tutorial = Add<Tutorial>("Hint");
            tutorial.pj = Ball();
            tutorial.TS = 0.2f;
            tutorial.popup = new GameObject("Popup");
            tutorial.popup.SetActive(false);
            tutorial.texto = tutorial.popup.AddComponent<Text>();
            tutorial.textoAPoner = new[] { "Desliza;el dedo", "Swipe;your finger", "", "", "" };
        });
        Assert.Equal(1, PlayerPrefs.GetInt("First"));
        Engine.Frames(40);
        tutorial.SendMessage("OnTriggerEnter", tutorial.pj.GetComponent<Collider>(), SendMessageOptions.RequireReceiver);
        Input.touching = true;
        Engine.Frames(40);

        Assert.Equal(0, tutorial.pj.transform.position.x, 3);
        Assert.Equal(0.2f, Time.timeScale);
        Assert.True(tutorial.popup.activeSelf);
        Assert.Equal("Desliza\nel dedo", tutorial.texto.text);
        tutorial.timesc(1);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void SpawnerQueuesPrefabOneFirstThenOneASecondDistanciaBehind()
    {
        var spawner = Spawner(30, Obstacle("Wall"), Obstacle("Gate"));
        spawner.numSpawns = 3;
        Engine.Frames(1);
        Assert.Equal("Gate", Assert.Single(spawner.Objs).name);
        Engine.Frames(49);
        Assert.Single(spawner.Objs);
        Engine.Frames(101);
        Assert.Equal(3, spawner.Objs.Count);
        for (int i = 1; i < 3; i++)
            Assert.Equal(10, spawner.Objs[i].transform.position.z - spawner.Objs[i - 1].transform.position.z, 3);
        Assert.Equal(30 - 150 * 0.05f, spawner.Objs[0].transform.position.z, 3);
    }

    [Fact]
    public void ObstacleTakesAPlaceOnItsCurveAndCountsOncePerPass()
    {
        var spawner = Spawner(2, Obstacle("Wall"), Obstacle("Wall"));
        spawner.numSpawns = 1;
        Engine.Frames(21);
        var wall = spawner.Objs[0].GetComponent<obstacle>();
        Vector3 place = wall.change.transform.localPosition;
        Assert.Equal(Mathf.Lerp(-1.609f, 1.609f, wall.u), place.x, 4);
        Assert.Equal(wall.u * 0.5f, place.y, 4);
        Assert.Equal(0, PlayerPrefs.GetInt("XpChallenge"));
        Engine.Frames(2);
        Assert.Equal(1, PlayerPrefs.GetInt("XpChallenge"));
        Engine.Frames(117);
        Assert.Equal(1, PlayerPrefs.GetInt("XpChallenge"));
        Engine.Frames(2);
        Assert.Equal(2, wall.transform.position.z, 1);
        Engine.Frames(22);
        Assert.Equal(2, PlayerPrefs.GetInt("XpChallenge"));
    }

    [Fact]
    public void PararStopsAndReanudarRestartsObstacles()
    {
        var spawner = Spawner(30, Obstacle("Wall"), Obstacle("Wall"));
        spawner.numSpawns = 2;
        Engine.Frames(51);
        spawner.parar();
        float[] stopped = spawner.Objs.Select(o => o.transform.position.z).ToArray();
        Engine.Frames(10);
        Assert.Equal(stopped, spawner.Objs.Select(o => o.transform.position.z));
        spawner.reanudar();
        Engine.Frames(10);
        Assert.Equal(stopped.Select(z => z - 0.5f), spawner.Objs.Select(o => o.transform.position.z), (x, y) => System.Math.Abs(x - y) < 1e-3);
    }

    [Fact]
    public void OrbMovesIsQueuedAgainBehindTheCameraAndStops()
    {
        var orb = new GameObject("Orb", prefab: true);
        orb.AddComponent<OrbeMovimiento>();
        var spawner = Spawner(1, orb, orb);
        spawner.numSpawns = 1;
        Engine.Frames(110);
        Assert.Equal(-4.45f, spawner.Objs[0].transform.position.z, 2);
        Engine.Frames(15);
        float z = spawner.Objs[0].transform.position.z;
        Assert.InRange(z, 0, 1);
        spawner.parar();
        Engine.Frames(10);
        Assert.Equal(z, spawner.Objs[0].transform.position.z);
    }

    [Fact]
    public void SpeedGrowsWithChallengeLevelOnly()
    {
        var spawner = Spawner(30);
        spawner.numSpawns = 0;
        Engine.Frames(100);
        Assert.Equal(0.05f, spawner.velocidad);
        PlayerPrefs.SetInt("ChallengeLevel", 2);
        Engine.Frames(100);
        Assert.Equal(0.05f + 100 * 0.02f * 0.001f, spawner.velocidad, 5);
    }

    [Fact]
    public void BallFollowsThePointerAfterTheIntroTiltingAndSpinning()
    {
        Spawner(30).numSpawns = 0;
        Screen.width = 1000;
        var b = Ball();
        Input.mousePosition = new Vector3(0, 0, 0);
        Input.touching = true;
        Engine.Frames(29);
        Assert.Equal(0, b.transform.position.x, 3);
        Assert.NotNull(b.GetComponent<Animator>());
        Engine.Frames(200);
        Assert.Null(b.GetComponent<Animator>());
        Assert.Equal(-1.199f, b.transform.position.x, 2);
        Assert.Equal(0.2f, b.transform.position.y, 2);
        Vector3 up = b.transform.rotation * new Vector3(0, 1, 0);
        Assert.Equal(0.7071f, up.x, 2);
        Vector3 spun = b.mesh.transform.rotation * new Vector3(1, 0, 0);
        Assert.Equal(System.MathF.Cos(229 * 2.25f * System.MathF.PI / 180), spun.x, 2);

        Input.mousePosition = new Vector3(750, 0, 0);
        Engine.Frames(200);
        Assert.Equal(0.5995f, b.transform.position.x, 2);
    }

    [Fact]
    public void PassingAnObstacleColorGivesTheBallItsColour()
    {
        Color red = new Color(1, 0, 0), blue = new Color(0, 0, 1);
        ObstacleColor gate = null;
        PJColor look = null;
        Load("Infinite", () =>
        {
            new GameObject("Main Camera").AddComponent<GameManager>();
            Add<GetColorFree>("MapManager").colors = new[] { Color.white, red, blue };
            Spawner(30).numSpawns = 0;
            var player = Ball().gameObject;
            player.AddComponent<Renderer>();
            player.AddComponent<TrailRenderer>();
            look = player.AddComponent<PJColor>();
            gate = Add<ObstacleColor>("Gate");
            gate.id = 2;
        });
        gate.gameObject.SendMessage("OnTriggerEnter", new GameObject("Rock").AddComponent<Collider>());
        Engine.Frames(1);
        Assert.Equal(Color.white, look.GetComponent<Renderer>().material.GetColor("_EmissionColor"));
        gate.gameObject.SendMessage("OnTriggerEnter", look.GetComponent<Collider>());
        Engine.Frames(1);
        Assert.Equal(blue, look.GetComponent<Renderer>().material.GetColor("_EmissionColor"));
        Gradient trail = look.GetComponent<TrailRenderer>().colorGradient;
        Assert.Equal(new[] { blue, blue, Color.white }, trail.colorKeys.Select(k => k.color));
        Assert.Equal(new[] { 1f, 0f }, trail.alphaKeys.Select(k => k.alpha));
    }
}
