/*
 * Checks the visual behaviours by building them on bare objects, running engine frames and reading
 * back texture, skybox, alpha, positions and scales. Frame counts stand in for elapsed time, so
 * each assertion depends on how many frames have run since the objects were added.
 */
using System.Linq;
using PathCreation;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class LooksTests : Host
{
    [Fact]
    public void RoadSkyScrollAndEmptyBehavioursTakeTheirPlaces()
    {
        // A saved road index of 1 should pick the second texture, which is checked by identity.
        PlayerPrefs.SetInt("road", 1);
        Texture[] roads = { new Texture(), new Texture() };
        Material[] skies = { new Material(), new Material() };
        Renderer road = null;
        ScrollRect scroll = null;
        Load("Infinite", () =>
        {
            road = Add<Renderer>();
            road.gameObject.AddComponent<RoadTexture>().texturas = roads;
            Add<SkyAleatorio>().skyBox = skies;
            scroll = Add<ScrollRect>();
            scroll.gameObject.AddComponent<StartPosScroll>();
            Add<CScene>().gameObject.AddComponent<OrbeColor>();
        });
        Engine.Frames(1);
        Assert.Same(roads[1], road.material.GetTexture("_MainTex"));
        Assert.Contains(RenderSettings.skybox, skies);
        Assert.Equal(0.5f, scroll.horizontalNormalizedPosition);
    }

    [Fact]
    public void OpacityFadesInAgainEachTimeItIsQueuedAgain()
    {
        var sprite = Add<SpriteRenderer>();
        sprite.gameObject.AddComponent<Opacity>();
        // Alpha is zero as soon as the component is added, and after eleven frames the sprite is
        // expected to be fully opaque.
        Assert.Equal(0, sprite.color.a);
        Engine.Frames(11);
        Assert.Equal(1, sprite.color.a);
        // Moving the sprite to z -4.5 and then to 30 queues it again, so the fade restarts and one
        // frame later alpha reads 0.1.
        sprite.transform.position = new Vector3(0, 0, -4.5f);
        Engine.Frames(1);
        sprite.transform.position = new Vector3(0, 0, 30);
        Engine.Frames(1);
        Assert.Equal(0.1f, sprite.color.a, 4);
    }

    [Fact]
    public void PathPlacerPutsASphereAtEachEvenlySpacedPoint()
    {
        // The path runs 1 along x and then 0.5 up y, 1.5 in all, so spacing 0.5 gives points at
        // distances 0, 0.5, 1 and 1.5, the four positions expected below.
        Add<PathCreator>().path = new PointPath(new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 0.5f));
        Add<PathCreation.Examples.PathPlacer>().spacing = 0.5f;
        Engine.Frames(1);
        var spheres = Engine.objects.Where(g => g.name == "Sphere").Select(g => g.transform).ToList();
        Assert.Equal(new[] { new Vector3(0, 0, 0), new Vector3(0.5f, 0, 0), new Vector3(1, 0, 0), new Vector3(1, 0.5f, 0) }, spheres.Select(s => s.position));
        Assert.All(spheres, s => Assert.Equal(0.25f, s.localScale.x));
    }

    [Fact]
    public void MakManagerPlacesRunsAlongThePointsTwoSecondsAfterStart()
    {
        var mask = new GameObject("Mask", prefab: true);
        var active = mask.AddComponent<ParticleActive>();
        active.ps = new GameObject("Particles", prefab: true);
        active.ps.transform.parent = mask.transform;
        active.ps.SetActive(false);
        // The prefab's particles and ParticleActive start off, so a copy found with them on was
        // switched on after placement.
        active.enabled = false;
        var maker = new GameObject();
        var points = maker.AddComponent<randomCreator>().points.Select(p => p.position).ToList();
        maker.AddComponent<MakManager>().mask = new[] { mask };
        // No copy exists after 99 frames and copies exist three frames later, which marks the
        // delay in the test name.
        Engine.Frames(99);
        Assert.DoesNotContain(Engine.objects, g => g.name == "Mask");
        Engine.Frames(3);
        var placed = Engine.objects.Where(g => g.name == "Mask").ToList();
        Assert.InRange(placed.Count, 5 * 20, 5 * 39);
        Assert.All(placed, g => Assert.Contains(g.transform.position, points));
        var lit = placed.Where(g => g.GetComponent<ParticleActive>().ps.activeSelf).ToList();
        // lit × 3 lying between placed and placed + 15 means about one copy in three has its
        // particles on, and the next check requires those same copies to have ParticleActive
        // enabled.
        Assert.InRange(lit.Count * 3, placed.Count, placed.Count + 15);
        Assert.Equal(lit, placed.Where(g => g.GetComponent<ParticleActive>().enabled));
    }
}
