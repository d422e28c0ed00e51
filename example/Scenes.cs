/*
 * Builds each scene's objects in code and registers one builder per scene name with Engine; a
 * builder runs when a pending load takes effect, and Awake waits until the whole scene exists. The
 * helper methods make the shared pieces (spawner, obstacle, orb, ball, language manager), and the
 * builders combine them. Prefabs are made with prefab set to true, so they stay out of the scene
 * until Instantiate copies them, children and cross-references included.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the scene files would hold, built in code: the objects, components and fields that the
/// scripts read. The tests build their objects with the same pieces.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Outside a scene build, AddComponent runs Awake at once, so any fields set after this call
    /// are not yet seen by that Awake.
    /// </summary>
    public static T Add<T>(string name = "GameObject") where T : Component, new() => new GameObject(name).AddComponent<T>();

    /// <summary>The object tagged "Manager" that gives the device language's id.</summary>
    public static IdiomaManager Manager(SystemLanguage language)
    {
        // The language is set before IdiomaManager is added, because outside a scene build its
        // Awake runs during AddComponent.
        Application.systemLanguage = language;
        return new GameObject("Manager") { tag = "Manager" }.AddComponent<IdiomaManager>();
    }

    /// <summary>
    /// Objs starts empty and distancia is fixed at 10. For example, Spawner(30, 0) with no prefabs
    /// gives a spawner with nothing to place.
    /// </summary>
    public static Spawner Spawner(float z, int numSpawns, params GameObject[] prefab)
    {
        var spawner = Add<Spawner>("Spawner");
        spawner.transform.position = new Vector3(0, 0, z);
        spawner.numSpawns = numSpawns;
        spawner.prefab = prefab;
        spawner.distancia = 10;
        spawner.Objs = new List<GameObject>();
        return spawner;
    }

    /// <summary>An obstacle prefab: its Animator and the child it moves across the lane.</summary>
    public static GameObject Obstacle(string name)
    {
        // The flag keeps the prefab out of Engine.objects, so it gets no messages. Mover is a
        // prefab as well and hangs under it as a child, which is how Instantiate finds and copies
        // it.
        var prefab = new GameObject(name, prefab: true);
        var o = prefab.AddComponent<obstacle>();
        o.change = new GameObject("Mover", prefab: true);
        o.change.transform.parent = prefab.transform;
        // The curve is a straight line here, so for example Evaluate(0.5) gives 0.25.
        o.curve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 0.5f));
        o.anim = prefab.AddComponent<Animator>();
        return prefab;
    }

    public static GameObject Orb()
    {
        var prefab = new GameObject("Orb", prefab: true);
        prefab.AddComponent<OrbeMovimiento>();
        return prefab;
    }

    /// <summary>The player: its steering, with its spinning mesh and intro Animator.</summary>
    public static ball Ball()
    {
        var player = new GameObject("Ball") { tag = "Player" };
        var b = player.AddComponent<ball>();
        b.mesh = new GameObject("Mesh");
        b.mesh.transform.parent = player.transform;
        // The curve is V-shaped: 0.2 at both ends and 0 at the middle. Evaluate(0.25) gives 0.1.
        b.curve = new AnimationCurve(new Keyframe(0, 0.2f), new Keyframe(0.5f, 0), new Keyframe(1, 0.2f));
        player.AddComponent<Animator>();
        // This Collider is the argument Program passes when it delivers the tutorial's trigger
        // contact.
        player.AddComponent<Collider>();
        return b;
    }

    /// <summary>
    /// Builds five entries: the Spanish text first and the English text in the other four. Each
    /// text keeps its semicolon.
    /// </summary>
    static string[] Texts(string spanish, string english) => new[] { spanish, english, english, english, english };

    public static void Register()
    {
        Engine.Register("Splash", () =>
        {
            var loader = Add<LoadAsyncScene>();
            // After one second LoadAsyncScene moves on to the Menu scene.
            loader.startTime = 1;
            loader.scene = "Menu";
        });
        Engine.Register("Menu", () =>
        {
            Manager(SystemLanguage.Spanish);
            var services = new GameObject("Onesignal");
            services.AddComponent<onesignalStart>();
            services.AddComponent<RewardedAds>();
            Add<PlayGamesScript>().gameObject.AddComponent<LeaderBoard>();
            var menu = Add<MenuController>();
            // Builds seven panel Animators, and only panel 0 starts with Open set to true.
            menu.anim = Enumerable.Range(0, 7).Select(i => Add<Animator>("Panel" + i)).ToArray();
            menu.anim[0].SetBool("Open", true);
            menu.PlayButtonOptional = new GameObject("Play optional");
            var play = Add<PlayButton>("Play");
            play.anim = play.gameObject.AddComponent<Animator>();
            Add<Text>("Best").gameObject.AddComponent<Stats>().mejorPuntuacion = true;
            var quest = Add<Quest>();
            quest.quests = Enumerable.Range(0, 4).Select(i => new GameObject("Reto" + i)).ToArray();
            // Inactive quest objects get no messages, and Find skips them until SetActive(true).
            foreach (var q in quest.quests)
                q.SetActive(false);
            Add<Text>("Title").gameObject.AddComponent<IdiomaLoader>().textos = Texts("Esquiva;y corre", "Dodge;and run");
        });
        Engine.Register("tutorial", () =>
        {
            Manager(SystemLanguage.Spanish);
            Spawner(30, 0);
            var hint = Add<Tutorial>("Hint");
            hint.pj = Ball();
            hint.TS = 0.1f;
            hint.popup = new GameObject("Popup");
            hint.texto = hint.popup.AddComponent<Text>();
            hint.popup.SetActive(false);
            hint.textoAPoner = Texts("Desliza;para esquivar", "Swipe;to dodge");
            Add<PlayButton>("Continue");
        });
        Engine.Register("Infinite", () =>
        {
            // The name must be "Main Camera", because GetColorFree's Start finds GameManager by
            // that name.
            Add<GameManager>("Main Camera");
            // Index 0 is white and index 1 is the blue that the wall's colour id 1 selects through
            // colors[gm.color].
            Add<GetColorFree>("MapManager").colors = new[] { Color.white, new Color(0, 0.5f, 1) };
            var wall = Obstacle("Wall");
            wall.AddComponent<ObstacleColor>().id = 1;
            // Places the spawner at z 20 with 6 spawns. The orb and the wall are the prefabs it
            // can copy.
            Spawner(20, 6, Orb(), wall).velocidad = 0.2f;
            var player = Ball().gameObject;
            player.AddComponent<Renderer>();
            player.AddComponent<TrailRenderer>();
            player.AddComponent<PJColor>();
            Add<Stats>();
        });
    }
}
