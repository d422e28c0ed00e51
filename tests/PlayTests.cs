/*
 * Drives play through counted frames: the tutorial hint, spawned obstacles and orbs, speed growth,
 * pointer control of the ball and the colour it picks up. Collisions are simulated by sending
 * OnTriggerEnter with a chosen collider, and positions are checked against speeds traced per
 * frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

public class PlayTests : Host
{
    [Fact]
    public void TutorialHintStopsTheBallAndShowsTheHint()
    {
        Play("tutorial", 40);
        Assert.Equal(1, PlayerPrefs.GetInt("First"));
        var hint = Object.FindObjectOfType<Tutorial>();
        hint.SendMessage("OnTriggerEnter", hint.pj.GetComponent<Collider>(), SendMessageOptions.RequireReceiver);
        Input.touching = true;
        Engine.Frames(40);
        // With the hint shown, the ball stays at x 0 while touching and time runs at 0.1 until
        // timesc(1) restores it.
        Assert.Equal(0, hint.pj.transform.position.x, 3);
        Assert.Equal(0.1f, Time.timeScale);
        Assert.True(hint.popup.activeSelf);
        Assert.Equal("Desliza\npara esquivar", hint.texto.text);
        hint.timesc(1);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void SpawnerQueuesPrefabOneFirstThenOneASecondDistanciaBehind()
    {
        var spawner = Spawner(30, 3, Obstacle("Wall"), Obstacle("Gate"));
        Engine.Frames(1);
        // The first spawned object is the second prefab, Gate; after 150 more frames three objects
        // sit 10 apart along z.
        Assert.Equal("Gate", Assert.Single(spawner.Objs).name);
        Engine.Frames(150);
        Assert.Equal(3, spawner.Objs.Count);
        Assert.Equal(new[] { 22.5f, 32.5f, 42.5f }, spawner.Objs.Select(o => o.transform.position.z), (a, b) => System.Math.Abs(a - b) < 1e-3);
    }

    [Fact]
    public void ObstacleTakesAPlaceOnItsCurveAndCountsOncePerPass()
    {
        var spawner = Spawner(2, 1, Obstacle("Wall"), Obstacle("Wall"));
        Engine.Frames(22);
        var wall = spawner.Objs[0].GetComponent<obstacle>();
        // The wall's child sits on a curve set by u: x runs from -1.609 to 1.609 as u goes from 0
        // to 1 and y is u / 2, so u = 0.5 gives (0, 0.25).
        Assert.Equal(new Vector2(Mathf.Lerp(-1.609f, 1.609f, wall.u), wall.u / 2), wall.change.transform.localPosition);
        Assert.Equal(0, PlayerPrefs.GetInt("XpChallenge"));
        // XpChallenge rises by one when the wall passes, and by one more on its next pass 22
        // frames later.
        Engine.Frames(120);
        Assert.Equal(1, PlayerPrefs.GetInt("XpChallenge"));
        Assert.Equal(2, wall.transform.position.z, 1);
        Engine.Frames(22);
        Assert.Equal(2, PlayerPrefs.GetInt("XpChallenge"));
    }

    [Fact]
    public void PararStopsAndReanudarRestartsObstacles()
    {
        var spawner = Spawner(30, 1, Obstacle("Wall"), Obstacle("Wall"));
        Engine.Frames(2);
        spawner.parar();
        Engine.Frames(10);
        // At speed 0.05, 29.95 is one step from 30; parar holds it for ten frames, and after
        // reanudar ten steps give 29.95 - 10 × 0.05 = 29.45.
        Assert.Equal(29.95f, spawner.Objs[0].transform.position.z, 3);
        spawner.reanudar();
        Engine.Frames(10);
        Assert.Equal(29.45f, spawner.Objs[0].transform.position.z, 3);
    }

    [Fact]
    public void OrbMovesIsQueuedAgainBehindTheCameraAndStops()
    {
        var spawner = Spawner(1, 1, Orb(), Orb());
        Engine.Frames(110);
        // After 110 frames the orb is behind the camera at -4.45; 15 frames later it has been
        // queued again between 0 and 1, and parar then holds it exactly there.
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
        var spawner = Spawner(30, 0);
        Engine.Frames(100);
        Assert.Equal(0.05f, spawner.velocidad);
        PlayerPrefs.SetInt("ChallengeLevel", 2);
        Engine.Frames(100);
        // Speed stays 0.05 at challenge level 0; at level 2, 100 frames add 100 × 0.02 × 0.001 =
        // 0.002.
        Assert.Equal(0.05f + 100 * 0.02f * 0.001f, spawner.velocidad, 5);
    }

    [Fact]
    public void BallFollowsThePointerAfterTheIntroTiltingAndSpinning()
    {
        Spawner(30, 0);
        Screen.width = 1000;
        var b = Ball();
        Input.touching = true;
        // During the first 29 frames the intro keeps the ball at x 0 while touching; later its
        // Animator has been removed.
        Engine.Frames(29);
        Assert.Equal(0, b.transform.position.x, 3);
        Engine.Frames(200);
        Assert.Null(b.GetComponent<Animator>());
        // On a 1000-wide screen the pointer at x 0 puts the ball at -1.199, and at 750 it moves to
        // (2 × 750 / 1000 - 1) × 1.199 = 0.5995.
        Assert.Equal(-1.199f, b.transform.position.x, 3);
        Assert.Equal(0.2f, b.transform.position.y, 3);
        // An up-axis x component of 0.7071 is a 45 degree tilt, and the mesh's spin after 229
        // frames matches 2.25 degrees a frame.
        Assert.Equal(0.7071f, (b.transform.rotation * new Vector3(0, 1, 0)).x, 3);
        Assert.Equal(System.MathF.Cos(229 * 2.25f * System.MathF.PI / 180), (b.mesh.transform.rotation * new Vector3(1, 0, 0)).x, 3);
        Input.mousePosition = new Vector3(750, 0, 0);
        Engine.Frames(200);
        Assert.Equal(0.5995f, b.transform.position.x, 2);
    }

    [Fact]
    public void PassingAnObstacleColorGivesTheBallItsColour()
    {
        Play("Infinite", 2);
        var gate = Object.FindObjectOfType<ObstacleColor>();
        var look = Object.FindObjectOfType<PJColor>();
        // A collider other than the ball's leaves the emission white; the ball's takes the colour
        // at the gate's id, used for emission and a trail fading from alpha 1 to 0.
        gate.SendMessage("OnTriggerEnter", Add<Collider>(), SendMessageOptions.RequireReceiver);
        Engine.Frames(1);
        Assert.Equal(Color.white, look.GetComponent<Renderer>().material.GetColor("_EmissionColor"));
        gate.SendMessage("OnTriggerEnter", look.GetComponent<Collider>(), SendMessageOptions.RequireReceiver);
        Engine.Frames(1);
        Color shown = Object.FindObjectOfType<GetColorFree>().colors[gate.id];
        Assert.Equal(shown, look.GetComponent<Renderer>().material.GetColor("_EmissionColor"));
        Gradient trail = look.GetComponent<TrailRenderer>().colorGradient;
        Assert.Equal(new[] { shown, shown, Color.white }, trail.colorKeys.Select(k => k.color));
        Assert.Equal(new[] { 1f, 0f }, trail.alphaKeys.Select(k => k.alpha));
    }
}
