// The start. Unity loads the scripts in src/ and Unity is not here, so this program does Unity's part
// for one scene: from the real scripts it builds a small dungeon hallway (what the editor's scene
// would hold, with blank textures), then presses keys as a player would and prints what happens.
// The builders in Dungeon are shared with the tests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Dungeon
{
    // Statics keep their values across Engine.Reset, as across Unity's scene loads; a fresh start
    // of the game begins from the values the program started with.
    static readonly List<KeyValuePair<FieldInfo, object>> startStatics = typeof(HHOGUI).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly && !f.DeclaringType.IsGenericTypeDefinition)
        .Select(f => new KeyValuePair<FieldInfo, object>(f, f.GetValue(null))).ToList();

    // A fresh start of the game with empty PlayerPrefs: the key bindings a d w e f q k z x b.
    public static void Start()
    {
        foreach (var pair in startStatics) pair.Key.SetValue(null, pair.Value);
        Engine.PlayerPrefsPath = Path.Combine(Path.GetTempPath(), "dungeon-prefs-" + Environment.ProcessId + ".txt");
        File.Delete(Engine.PlayerPrefsPath);
        Engine.Reset();
    }

    public static Texture[] Textures(string name, int count)
    {
        return Enumerable.Range(0, count).Select(i => new Texture(name + i)).ToArray();
    }
    public static AudioClip[] Clips(string name, int count)
    {
        return Enumerable.Range(0, count).Select(i => new AudioClip(name + i)).ToArray();
    }
    // A HUD icon by the points it stands for: 0 empty, 1 half, 2 or more full.
    public static Texture[] Icons(string name)
    {
        var icons = Textures(name, 3);
        return Fill(21, i => icons[Math.Min(i, 2)]);
    }
    public static T[] Fill<T>(int count, Func<int, T> item) { return Enumerable.Range(0, count).Select(item).ToArray(); }

    public static GameObject Child(GameObject parent, string name, float x, float y)
    {
        var go = new GameObject(name);
        go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }
    public static GameObject Drawn(GameObject parent, string name)
    {
        var go = Child(parent, name, 0, 0);
        go.AddComponent<Renderer>();
        return go;
    }
    public static GameObject Box(string name, float x, float y, float width, float height)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0);
        go.AddComponent<BoxCollider>().size = new Vector3(width, height, 1);
        return go;
    }
    // A body of the size of a person, standing with its middle at (x, y).
    public static GameObject Body(string name, string tag, float x, float y)
    {
        var go = Box(name, x, y, 0.8f, 1, 1);
        go.tag = tag;
        go.AddComponent<Rigidbody>();
        go.AddComponent<AudioSource>();
        return go;
    }
    static GameObject Box(string name, float x, float y, float width, float height, float depth)
    {
        var go = Box(name, x, y, width, height);
        go.GetComponent<BoxCollider>().size = new Vector3(width, height, depth);
        return go;
    }
    // Feet (0, 3), middle (1, 2) and weapon (4 right, 5 left) points of a body.
    public static Transform[] TraPoints(GameObject body)
    {
        return new[] { Child(body, "Feet0", -0.3f, -0.45f), Child(body, "Middle1", 0, 0.3f), Child(body, "Middle2", 0, -0.3f),
            Child(body, "Feet3", 0.3f, -0.45f), Child(body, "Weapon4", 0.35f, 0), Child(body, "Weapon5", -0.35f, 0) }
            .Select(g => g.transform).ToArray();
    }
    public static GameObject Asset(string name)
    {
        return Engine.Prefab(new GameObject(name));
    }

    public static GameObject Storage()
    {
        var storage = new GameObject("Storage");
        storage.tag = "Storage";
        return storage;
    }
    public static GameObject Floor(float fromX, float toX)
    {
        return Box("Floor", (fromX + toX) / 2, -1, toX - fromX, 1);
    }

    public static GameObject LootPrefab()
    {
        var loot = new GameObject("Loot");
        var script = loot.AddComponent<LANRAVANLoot>();
        script.Render = new[] { Drawn(loot, "Costume"), Drawn(loot, "Weapon") };
        script.Textures = Textures("item", 240);
        return Engine.Prefab(loot);
    }
    public static GameObject CandyPrefab()
    {
        var candy = new GameObject("Candy");
        candy.AddComponent<AudioSource>();
        var script = candy.AddComponent<LANRAVANCandy>();
        script.Render = Drawn(candy, "Render");
        script.CandyTextures = Textures("candy", 12);
        script.PickUp = Clips("candy", 3);
        return Engine.Prefab(candy);
    }

    // The player as the hallway scene holds it. It stands on the "Ignore Raycast" layer, so the
    // enemies' wall rays pass it and they walk into it.
    public static LANRAVANController Player(float x, float y)
    {
        var player = Body("Player", "Player", x, y);
        player.layer = 2;
        var c = player.AddComponent<LANRAVANController>();
        c.GroupedTextures = Child(player, "Textures", 0, 0);
        c.RenderObject = new[] { "Head", "Arms", "Body", "Legs", "Weapon" }.Select(n => Drawn(c.GroupedTextures, n)).ToArray();
        c.HeldWeapon = c.RenderObject[4];
        c.HeldWeapon.AddComponent<Animation>();
        c.TraPoint = TraPoints(player);
        c.ProjectileSpawns = new[] { Child(player, "ShootRight", 0.6f, 0).transform, Child(player, "ShootLeft", -0.6f, 0).transform };
        c.ParticleSpawn = player.transform;
        c.CurrentCostumeIDs = new int[4];
        c.HeadTexture = Textures("head", 29); c.BodyTexture = Textures("body", 29);
        c.ArmIdleTexture = Textures("arms", 29); c.ArmIdleWeaponTexture = Textures("armsweapon", 29);
        c.ArmAttackTexture = Textures("armsattack", 29); c.ArmThrustTexture = Textures("armsthrust", 29);
        c.LegWalkingTexture = Textures("legswalk", 290); c.LegIdleTexture = Textures("legsidle", 29);
        c.LegJumpingTexture = Textures("legsjump", 29); c.WeaponTexture = Textures("weapon", 120);
        c.WeaponType = new int[120]; c.WeaponDamage = Fill(120, i => 10);
        c.WeaponSpeed1 = Fill(120, i => 0.1f); c.WeaponSpeed2 = Fill(120, i => 0.2f);
        c.WeaponRange = Fill(120, i => 1.5f); c.WeaponKnockback = Fill(120, i => 3f);
        c.WeaponProperties = new float[6];
        c.Projectile = Fill(6, i => Arrow(i % 2 == 0 ? 1 : -1));
        // Magic (2, 3) and type-5 (4, 5) shots fly by themselves.
        for (int i = 2; i < 6; i++) c.Projectile[i].AddComponent<LANRAVANArrow>().Speed = i % 2 == 0 ? 25 : -25;
        c.EnemyHitParticles = Fill(42, i => Asset("HitParticles" + i));
        c.DeathParticles = Asset("DeathParticles");
        c.Loot = LootPrefab();
        c.KnifeThrow = new AudioClip("knife"); c.BillyGrunt = new AudioClip("grunt"); c.RunningAudio = new AudioClip("running");
        c.HurtAudio = Clips("hurt", 3);
        c.BlackScreen = Child(player, "BlackScreen", 0, 0); c.BlackScreen.SetActive(false);
        c.DoorEffect = Child(player, "DoorEffect", 0, 0); c.DoorEffect.SetActive(false);
        c.SpeedParticles = Fill(3, i => Child(player, "SpeedParticles" + i, 0, 0));
        foreach (var p in c.SpeedParticles) p.AddComponent<ParticleEmitter>().emit = false;
        c.WaveText = Fill(4, i => Drawn(player, "WaveText" + i));
        c.WaveNumberTexture = Textures("wave", 20);

        var gui = player.AddComponent<HHOGUI>();
        gui.GuiSkin = new GUISkin();
        gui.HeartTexture = Icons("heart"); gui.ManaTexture = Icons("mana"); gui.BarTexture = Icons("bar");
        gui.GUIBackGround = Textures("background", 7); gui.GUIButton = Textures("button", 8); gui.GUIEmptySlotTexture = Textures("emptyslot", 8);
        gui.HeadTextures = Textures("head", 29); gui.BodyTextures = Textures("body", 29);
        gui.ArmsTextures = Textures("arms", 29); gui.LegsTextures = Textures("legs", 29); gui.WeaponTextures = Textures("weapon", 120);
        gui.IDProperties = Fill(240, id => Math.Min(id / 29, 4));
        gui.ItemDescription = Fill(120, i => "weapon " + i);
        gui.HeadDesc = Fill(29, i => "head " + i); gui.BodyDesc = Fill(29, i => "body " + i);
        gui.ArmsDesc = Fill(29, i => "arms " + i); gui.LegsDesc = Fill(29, i => "legs " + i);
        gui.Desc = new string[9];
        gui.BuffNames = Fill(16, i => "buff " + i);
        gui.CostumeBuffIDs = new int[29]; gui.CostumeBuffAmounts = new float[29];
        gui.CollectibleTextures = Textures("collectible", 2); gui.CollectibleDesc = new[] { "candies", "arrows" };
        gui.MenuDescriptions = Fill(8, i => "menu " + i);
        gui.HurtAudio = Clips("hurt", 87);
        gui.PauseButton = Child(player, "PauseButton", 0, 0);
        gui.Loot = c.Loot;

        var keys = player.AddComponent<LANRAVANKeyBindings>();
        keys.KeyBindings = new char[12];
        keys.KeyBindingsFine = "adwefqkzxb".ToCharArray();

        // Before the commands: a loaded run's room (LANRAVANGeneralCommands, LoadingDone) is the one
        // LANRAVANDoorCommand.Update has chosen for the loaded stage in the same frame.
        var doors = player.AddComponent<LANRAVANDoorCommand>();
        doors.BossRoom = Fill(10, i => Asset("BossRoom" + i)); doors.StandardHall = Fill(6, i => Asset("Hall" + i));
        doors.ShopHall = Fill(6, i => Asset("ShopHall" + i)); doors.CryptoStages = Fill(4, i => Asset("CryptoStage" + i));

        var commands = player.AddComponent<LANRAVANGeneralCommands>();
        commands.QuestionMark = Asset("QuestionMark");
        commands.Allies = Fill(4, i => Child(player, "Ally" + i, 0, 0));
        foreach (var ally in commands.Allies) ally.SetActive(false);
        commands.MainFloor = Child(player, "MainFloor", 0, 0);

        var loot = player.AddComponent<LANRAVANClosestLoot>();
        loot.Player = player.transform;
        loot.Text = Child(player, "PickUpText", 0, 1);
        loot.Audio = Asset("PickUpSound");
        return c;
    }

    // An arrow flying the way dir points (its x velocity is set by whoever shoots it). It is on the
    // "Ignore Raycast" layer, so the shooter's damage ray passes it.
    public static GameObject Arrow(int dir)
    {
        var arrow = Box(dir > 0 ? "ArrowRight" : "ArrowLeft", 0, 0, 0.5f, 0.1f);
        arrow.layer = 2;
        arrow.GetComponent<BoxCollider>().isTrigger = true;
        arrow.AddComponent<Rigidbody>().useGravity = false;
        return Engine.Prefab(arrow);
    }

    // A ground enemy as the "Enemy-Zombie" prefab holds it.
    public static HHOAI Zombie()
    {
        var zombie = Body("Enemy-Zombie", "Enemy", 0, 0);
        var ai = zombie.AddComponent<HHOAI>();
        ai.GroupedTextures = Child(zombie, "Textures", 0, 0);
        ai.Head = Drawn(Child(ai.GroupedTextures, "Head", 0, 0.3f), "ID0");
        ai.Legs = Drawn(ai.GroupedTextures, "Legs");
        ai.LegWalkingTexture = Textures("zombielegs", 10);
        ai.IdleTexture = new Texture("zombieidle"); ai.JumpTexture = new Texture("zombiejump");
        ai.TraPoint = TraPoints(zombie);
        ai.LootDrop = LootPrefab();
        ai.Candy = CandyPrefab();
        ai.IDNumbers = new[] { "120", "30" };
        ai.CandyGiveAmountMin = 3; ai.CandyGiveAmountMax = 9;
        ai.DeathParticles = Asset("ZombieDeath");
        var head = Asset("DecapitatedHead");
        head.AddComponent<Renderer>();
        ai.DecapitatedHead = head;
        return Engine.Prefab(ai);
    }

    // A hallway: storage, a floor from x -40 to 10 with its top at y -0.5, the player at the
    // hallway's start (LANRAVANDoorCommand.XPosition, -32) and a spawner at x -26 holding a zombie.
    public static LANRAVANController Hallway()
    {
        Start();
        Storage();
        Floor(-40, 10);
        var player = Player(-32, 0);
        var spawn = new GameObject("Spawn");
        spawn.transform.position = new Vector3(-26, 0, 0);
        spawn.AddComponent<LANRAVANSpawn>().Enemy = new[] { Zombie().gameObject };
        return player;
    }
}

public static class Program
{
    static LANRAVANController player;
    static HHOAI zombie;
    static float nextReport;

    public static int Main()
    {
        player = Dungeon.Hallway();
        Console.WriteLine("A hallway: the player at x -32, a zombie spawner at x -26.");
        Frames(0.5f);
        zombie = GameObject.FindWithTag("Enemy").GetComponent<HHOAI>();
        float end = Time.time + 60, lastX = 0;
        while (zombie != null && Time.time < end)
        {
            lastX = zombie.transform.position.x;
            float gap = lastX - player.transform.position.x;
            if (gap > 1.3f) Hold("d", 0.1f);
            else if (gap < -1.3f) Hold("a", 0.1f);
            else { Hold("x", 0.04f); Frames(0.3f); }
        }
        Console.WriteLine(zombie == null ? "The zombie is dead." : "The zombie still stands.");
        Frames(0.5f);
        int candies = HHOGUI.Candies, weapon2 = HHOGUI.WeaponSlot2ID, body = HHOGUI.BodySlotID;
        GameObject drop = GameObject.FindWithTag("Loot");
        float dropX = drop != null ? drop.transform.position.x : lastX;
        while (Mathf.Abs(dropX - player.transform.position.x) > 0.3f && Time.time < end)
            Hold(dropX > player.transform.position.x ? "d" : "a", 0.04f);
        if (drop != null) Hold("e", 0.04f);
        Frames(1);
        bool pickedUp = HHOGUI.Candies > candies || HHOGUI.WeaponSlot2ID != weapon2 || HHOGUI.BodySlotID != body;
        Console.WriteLine(pickedUp ? "The drop is picked up." : "Nothing was picked up.");
        return zombie == null && pickedUp ? 0 : 1;
    }

    static void Hold(string key, float seconds)
    {
        Engine.Press(key);
        Frames(seconds);
        Engine.Release(key);
        Frames(0.02f);
    }

    static void Frames(float seconds)
    {
        for (float t = 0; t < seconds; t += Engine.FrameTime)
        {
            Engine.Step();
            if (Time.time < nextReport) continue;
            nextReport = Time.time + 0.5f;
            string health = zombie == null ? "gone" : zombie.Health.ToString("F1");
            string shown = string.Join(" ", Engine.Drawn.Select(d => d.name).Concat(Engine.Shown));
            Console.WriteLine("t {0:F1}  x {1:F2}  hearts {2}  zombie {3}  candies {4}  weapons {5}/{6} head {7} body {8}  HUD: {9}",
                Time.time, player.transform.position.x, HHOGUI.CurrentHearts, health, HHOGUI.Candies,
                HHOGUI.WeaponSlot1ID, HHOGUI.WeaponSlot2ID, HHOGUI.HeadSlotID, HHOGUI.BodySlotID, shown);
        }
    }
}
