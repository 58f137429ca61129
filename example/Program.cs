// The start: does the engine's part for the scripts of src/ on the stand-in in stubs/UnityEngine.
// It registers the scenes, opens the main menu, presses Play and walks the player through Lvl1.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Registration must come first: LoadScene looks the name up in the build list. The order here
// gives the build indexes MainMenu 0, Lvl1 1, Lvl2 2 and DeathScene 3.
GameScenes.Register();
// This only marks MainMenu for loading; its objects are made at the end of the next Frame.
SceneManager.LoadScene("MainMenu");
Engine.Frame(0.25f);
// The first frame builds the menu at its end. The second runs Awake, Start and Update on it, so
// ClickPlay meets a started menu.
Engine.Frame(0.25f);
GameObject.Find("Menu").GetComponent<MainMenuFunctions>().ClickPlay();
// The key stays held until released, and its press counts as a key-down on the next frame only;
// calling Hold again while it is held does not renew that.
Engine.Hold(KeyCode.RightArrow);
do
{
    // The frame comes before the lookups, so on the first pass it builds the scene that ClickPlay
    // loaded and Player exists when it is searched for.
    Engine.Frame(0.25f);
    Vector3 at = GameObject.Find("Player").transform.position;
    // Inside the teleporter, the player presses T to get over the spikes.
    if (at == new Vector3(10, 0)) Engine.Hold(KeyCode.T); else Engine.Release(KeyCode.T);
    Console.WriteLine($"{SceneManager.GetActiveScene().name}: player at {at}, {GameObject.Find("Lives").GetComponent<Text>().text}, tip \"{GameObject.Find("TipText").GetComponent<Text>().text}\"");
}
while (SceneManager.GetActiveScene().name == "Lvl1");

// The build list, each scene making its objects as the scene file would; the tests play these scenes too.
public static class GameScenes
{
    public static void Register()
    {
        Engine.AddScene("MainMenu", MainMenu);
        Engine.AddScene("Lvl1", Level);
        Engine.AddScene("Lvl2", Level);
        Engine.AddScene("DeathScene", () => Make<DeathMenu>("DeathMenu", 0, 0));
    }

    // Makes an object at (x, y) holding the component T, and a trigger box when asked.
    static T Make<T>(string name, float x, float y, bool trigger = false) where T : Component, new()
    {
        GameObject made = new GameObject(name);
        made.transform.position = new Vector3(x, y);
        if (trigger) made.AddComponent<BoxCollider2D>();
        // GetComponent comes first, so Make<Transform> returns the object's own transform and
        // Make<BoxCollider2D> with trigger set returns that box rather than adding a second.
        return made.GetComponent<T>() ?? made.AddComponent<T>();
    }

    public static void MainMenu()
    {
        // The same Menu object carries both menu scripts, and callers fetch either one from it by
        // name.
        Make<MainMenuFunctions>("Menu", 0, 0).gameObject.AddComponent<LevelSelectFunctions>();
        foreach (SoundType type in new[] { SoundType.Music, SoundType.SFX })
        {
            Make<Slider>(type + "Slider", 0, 0).gameObject.AddComponent<ManageSound>().SoundClass = type;
        }
        foreach (string skin in new[] { "Default", "Red" })
        {
            Image button = Make<Image>(skin + "Skin", 0, 0);
            button.gameObject.AddComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Skins/" + skin);
            button.gameObject.AddComponent<SelectSkin>();
        }
    }

    public static void Level()
    {
        Make<Transform>("Spawnpoint", -1, 0);
        // The ground's box spans y -1.5 to -0.5, so the 1-unit player box at y 0 misses it: a gap
        // of 1 is not less than (1 + 1) / 2.
        BoxCollider2D ground = Make<BoxCollider2D>("Ground", 0, -1);
        (ground.gameObject.tag, ground.size) = ("Ground", new Vector2(100, 1));
        Make<ShowMessage>("TipText", 0, 0).gameObject.AddComponent<Text>();

        Spawn player = Make<Spawn>("Player", 0, 0, true);
        (player.gameObject.tag, player.StartingLives, player.LivesText) = ("Player", 3, Make<Text>("Lives", 0, 0));
        Move move = player.gameObject.AddComponent<Move>();
        // Set reaches these fields by reflection, private ones too; a name that is not a field of
        // Move makes GetField give null and the call throw.
        Engine.Set(move, "LeftKey", KeyCode.LeftArrow);
        Engine.Set(move, "RightKey", KeyCode.RightArrow);
        move.MoveRate = 4;
        Jump jump = player.gameObject.AddComponent<Jump>();
        (jump.JumpKey, jump.MaxJumps, jump.JumpVelocity) = (KeyCode.Space, 2, 5);
        (jump.JumpSound, jump.DoubleJumpSound) = (new AudioClip { name = "jump" }, new AudioClip { name = "double jump" });
        player.gameObject.AddComponent<SpriteRenderer>();
        player.gameObject.AddComponent<Rigidbody2D>();
        player.gameObject.AddComponent<AudioSource>();
        AudioSource feet = Make<AudioSource>("Feet", 0, -0.5f, true);
        (feet.clip, feet.GetComponent<BoxCollider2D>().size) = (new AudioClip { name = "land", length = 1 }, new Vector2(1, 0.2f));
        // SetParent keeps Feet's world place, so it sits 0.5 below the player and moves with it.
        // Its 0.2-high box then reaches the ground's top edge, since 0.5 is less than (0.2 + 1) /
        // 2.
        feet.transform.SetParent(player.transform);
        feet.gameObject.AddComponent<CheckonGround>();

        Make<FollowPlayer>("Camera", 0, 0).Setback = -10;
        DisplayTip tip = Make<DisplayTip>("Tip", 2, 0, true);
        (tip.Message, tip.FontSize, tip.Colour) = ("Press T in the teleporter", 14, new Color(1, 1, 1, 1));
        Make<CheckpointReached>("Checkpoint", 4, 0, true);
        Make<CollectExtraLife>("ExtraLife", 6, 0, true);
        LeverActivated lever = Make<LeverActivated>("Lever", 8, 0, true);
        (lever.Door, lever.CheckedLever) = (Make<SpriteRenderer>("Door", 16, 4, true).gameObject, new Sprite { name = "lever on" });
        lever.gameObject.AddComponent<SpriteRenderer>();
        lever.gameObject.AddComponent<AudioSource>().clip = new AudioClip { name = "lever", length = 0.5f };
        Make<Teleport>("Teleporter", 10, 0, true).TeleportLocation = Make<Transform>("Landing", 13, 0);
        // The spikes sit one unit past the teleporter, so a player at x 10 touches the teleporter
        // but not the spikes: a gap of 1 is not less than (1 + 1) / 2.
        Make<KillPlayer>("Spikes", 11, 0, true);
        SetPortalCode codes = Make<SetPortalCode>("PortalCodes", 10, 1);
        (codes.Colour, codes.PortalCodes) = (new Color(0, 0, 1, 1), new() { Make<SpriteRenderer>("Code", 13, 1) });

        MovePlatform platform = Make<MovePlatform>("Platform", 0, 3, true);
        (platform.gameObject.tag, platform.Speed, platform.DrawLine) = ("Ground", 1, true);
        platform.Nodes.AddRange(new[] { Make<Transform>("Node1", 0, 3), Make<Transform>("Node2", 4, 3) });
        platform.gameObject.AddComponent<BoundPlayerToPlatform>();
        DissappearPlatform vanishing = Make<DissappearPlatform>("Vanishing", 6, 3, true);
        (vanishing.MaxTimeVisible, vanishing.MaxTimeInvisible) = (2, 1);
        vanishing.gameObject.AddComponent<SpriteRenderer>();
        // The prefab is taken out of the scene list, so it gets no frames or triggers. The
        // components added next are copied along with it by Instantiate.
        GameObject mace = Engine.Prefab("Mace");
        mace.AddComponent<BoxCollider2D>();
        mace.AddComponent<KillPlayer>();
        mace.AddComponent<MaceMove>();
        Fire launcher = Make<Fire>("Launcher", 8, 6);
        Make<Transform>("Target", 14, 6).SetParent(launcher.transform);
        (launcher.FireRate, launcher.Speed, launcher.Mace) = (1, 3, mace);

        Make<PauseMenuFunctions>("PauseMenu", 0, 0);
        Make<SetVolume>("Music", 0, 0).gameObject.AddComponent<AudioSource>().gameObject.AddComponent<DontDestroy>();
        Make<ChangeLvl>("LevelExit", 15, 0, true).gameObject.AddComponent<AudioSource>().clip = new AudioClip { name = "fanfare", length = 1 };
    }
}
