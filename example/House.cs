// The start: does the engine's part for the game in src/. It lays out the scenes as the editor would,
// turns typed commands into keys and frames, and prints a line of what the screen shows.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class House
{
    public static PlayerMovement player;

    public static void Main()
    {
        var quit = false;
        Application.quitting += () => quit = true;
        Open();
        Console.WriteLine(Screen());
        string command;
        while (!quit && (command = Console.ReadLine()) != null)
        {
            Play(command);
            Console.WriteLine(Screen());
        }
    }

    /// <summary>
    /// Registers the build list and the prefabs, then loads the first scene. The prefabs are made
    /// before that load, which takes them out of the scene again.
    /// </summary>
    public static void Open()
    {
        SceneManager.SetBuildList(("Menu", Menu), ("Game", Level), ("GameOver", () => { }));
        Resources.prefabs["Prefabs/Muneca"] = Doll();
        Resources.prefabs["Prefabs/OvilloLana"] = Make("OvilloLana", 0, 0, 0.5f, 0.5f);
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// left, right, up, down or wait N hold that arrow (or none) N frames; E and Q press for one frame;
    /// PlayGame, CreditsGame and cambiarFoto are the menu's buttons.
    /// </summary>
    public static void Play(string command)
    {
        var words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var frames = words.Length > 1 && int.TryParse(words[1], out var count) ? count : 1;
        var menu = GameObject.Find("Menu")?.GetComponent<IntroM>();
        switch (words.FirstOrDefault())
        {
            case "left":
                Hold("Horizontal", -1, frames);
                break;
            case "right":
                Hold("Horizontal", 1, frames);
                break;
            case "up":
                Hold("Vertical", 1, frames);
                break;
            case "down":
                Hold("Vertical", -1, frames);
                break;
            case "wait":
                Hold("Vertical", 0, frames);
                break;
            case "E":
            case "Q":
                Input.Press(Enum.Parse<KeyCode>(words[0]));
                PlayerLoop.Step();
                break;
            case "PlayGame":
            case "CreditsGame":
            case "cambiarFoto":
                if (menu == null)
                {
                    Console.WriteLine("no menu here");
                    break;
                }
                typeof(IntroM).GetMethod(words[0]).Invoke(menu, null);
                break;
            default:
                Console.WriteLine("unknown command: " + command);
                break;
        }
    }

    static void Hold(string axisName, float value, int frames)
    {
        Input.Hold(axisName, value);
        for (var i = 0; i < frames; i++)
        {
            PlayerLoop.Step();
        }
        Input.Hold(axisName, 0);
    }

    public static string Screen()
    {
        var scene = SceneManager.GetActiveScene().name;
        var menu = GameObject.Find("Menu")?.GetComponent<IntroM>();
        if (menu != null)
        {
            return scene + ": picture " + (menu.image.activeSelf ? menu.image : menu.image2).name;
        }
        if (scene != "Game")
        {
            return scene;
        }
        var gui = GameObject.Find("GUI").GetComponent<GUIComponent>();
        var music = MusicManager.instance.source;
        var family = GameObject.FindGameObjectsWithTag("Enemy").Select(found => found.GetComponent<EnemyMovement>())
            .Select(member => $" | {member.name} {At(member.transform)}{(member.playerSighted ? " chasing" : "")}{(member.isDoingEvent ? " on its event" : "")}");
        return $"{scene}: player {At(player.transform)}{(player.isHidden ? " hidden" : "")}"
            + $" | hand {ItemFollowing.instance.item?.name ?? "empty"}"
            + $" | prompts{(gui.letrae.isHidden ? "" : " E")}{(gui.letraq.isHidden ? "" : " Q")}"
            + string.Concat(family)
            + $" | music {(music.isPlaying ? music.clip.name : "none")}";
    }

    static string At(Transform transform)
    {
        return $"({transform.position.x:0.00}, {transform.position.y:0.00})";
    }

    static void Menu()
    {
        var menu = Make("Menu", 0, 0).AddComponent<IntroM>();
        menu.image = Make("Intro", 0, 0);
        menu.image2 = Make("Intro2", 0, 0);
        menu.image2.SetActive(false);
    }

    /// <summary>
    /// The room, 20 by 12 within its walls; the player starts at its lower left, out of the family's sight.
    /// </summary>
    static void Level()
    {
        Make("Wall", 0, 6.5f, 22, 1);
        Make("Wall", 0, -6.5f, 22, 1);
        Make("Wall", -10.5f, 0, 1, 12);
        Make("Wall", 10.5f, 0, 1, 12);

        Doll().transform.position = new Vector2(-6, -2);

        var body = Make("Player", -6, -4, 0.8f, 0.8f, "Player");
        body.GetComponent<BoxCollider2D>().isTrigger = true;
        player = body.AddComponent<PlayerMovement>();
        player.rb = body.AddComponent<Rigidbody2D>();
        player.animator = body.AddComponent<Animator>();
        player.spriteRenderer = body.AddComponent<SpriteRenderer>();
        body.AddComponent<GameOver>();

        Make("ItemFollowing", 0, 0).AddComponent<ItemFollowing>();
        var music = Make("MusicManager", 0, 0).AddComponent<MusicManager>();
        music.source = music.gameObject.AddComponent<AudioSource>();
        music.calm = new AudioClip { name = "calm" };
        music.action = new AudioClip { name = "action" };
        music.source.clip = music.calm;
        music.source.Play();

        var gui = Make("GUI", 0, 0).AddComponent<GUIComponent>();
        gui.playerTransform = player.transform;
        gui.letrae = Prompt("LetraE", 0.15f);
        gui.letraq = Prompt("LetraQ", -0.15f);

        var spot = Make("HidingSpot", -4, -4, 0, 0, "HidingSpot").AddComponent<HidingSpot>();
        spot.playerTransform = player.transform;
        spot.actionRadius = 1;

        var phone = Make("Celular", 2, 5.7f, 0.4f, 0.4f);
        var padre = Family<DadBehavior>("Padre", 2, 5, 3, phone.name);
        padre.points = Points("PadrePoint", 2, 5, 6, 5, 6, 0, 2, 0);
        padre.cellphoneTransform = phone.transform;

        var girl = Family<GirlBehavior>("Nina", -9, 2, 2, "Muneca(Clone)");
        girl.points = new List<Transform> { Make("DollPosition", -2, 2).transform, Make("Door", -2, 5.5f).transform };

        // Chonky sees the yarn only when he walks back from his last waypoint to his first.
        var yarn = Make("OvilloLana", 6, -5.7f, 0.5f, 0.5f);
        var chonky = Family<ChonkyBehavior>("Chonky", 4, -5, 3, yarn.name);
        chonky.isPatrolling = true;
        chonky.points = Points("ChonkyPoint", 4, -5, 5.5f, -5, 7, -5, 7, -2, 9, -2, 9, -3.5f, 9, -5);
        chonky.foundPoints = new List<Transform> { yarn.transform, Make("NewLana", 8, -4).transform, Make("Cojin", 5, -3).transform, Make("Ventana", 9, -4).transform };
    }

    /// <summary>
    /// A family member on layer 8, which their rays look through.
    /// </summary>
    static T Family<T>(string name, float x, float y, float movementSpeed, string objectOfInterest) where T : EnemyMovement
    {
        var member = Make(name, x, y, 0.8f, 0.8f, "Enemy").AddComponent<T>();
        member.gameObject.layer = 8;
        member.movementSpeed = movementSpeed;
        member.distance = 25;
        member.playerTransform = player.transform;
        member.animator = member.gameObject.AddComponent<Animator>();
        member.spriteRenderer = member.gameObject.AddComponent<SpriteRenderer>();
        member.objectsOfInterest = new List<string> { objectOfInterest };
        return member;
    }

    static List<Transform> Points(string name, params float[] xy)
    {
        return Enumerable.Range(0, xy.Length / 2).Select(i => Make(name + i, xy[2 * i], xy[2 * i + 1]).transform).ToList();
    }

    static LetraE Prompt(string name, float offset)
    {
        var prompt = Make(name, 0, 0).AddComponent<LetraE>();
        prompt.playerTransform = player.transform;
        prompt.offset = offset;
        return prompt;
    }

    static GameObject Doll()
    {
        var doll = Make("Muneca", 0, 0, 0.5f, 0.5f, "Collectable");
        doll.AddComponent<SpriteRenderer>();
        var onFloor = doll.AddComponent<ItemOnFloor>();
        onFloor.item = ScriptableObject.CreateInstance<Item>();
        onFloor.item.name = "Muneca";
        onFloor.item.icon = new Sprite();
        onFloor.actionRadius = 1;
        return doll;
    }

    static GameObject Make(string name, float x, float y, float width = 0, float height = 0, string tag = "Untagged")
    {
        var made = new GameObject(name) { tag = tag };
        made.transform.position = new Vector2(x, y);
        if (width > 0)
        {
            made.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
        }
        return made;
    }
}
