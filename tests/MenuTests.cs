/*
 * Drives the menus' public methods as the buttons would and checks the active scene after the
 * following frame, since loads happen at the end of a frame. Also checks that pausing holds motion
 * and timers, and that an object made to stay outlives a scene load.
 */
using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
    [Fact]
    public void PlayLoadsLvl1AndExitQuits()
    {
        Play("MainMenu");
        MainMenuFunctions menu = Find<MainMenuFunctions>("Menu");
        menu.ClickPlay();
        Frames();
        Assert.Equal("Lvl1", Active());
        bool quit = false;
        Application.quitting += () => quit = true;
        menu.ExitGame();
        Assert.True(quit);
    }

    [Fact]
    public void LevelSelectLoadsTheNamedLevelAndNothingForAnUnknownName()
    {
        Play("MainMenu");
        LevelSelectFunctions select = Find<LevelSelectFunctions>("Menu");
        select.LoadLevel("Lvl2");
        Frames();
        Assert.Equal("Lvl2", Active());
        GameObject player = GameObject.Find("Player");
        select.LoadLevel("Lvl9");
        Frames();
        // Lvl9 is not in the build list, so nothing loads and the Player built for Lvl2 is still
        // the one found.
        Assert.Same(player, GameObject.Find("Player"));
    }

    [Fact]
    public void PauseFreezesMotionAndTimersResumeRestartsThemAndMainMenuUnfreezes()
    {
        Transform player = PlayLvl1();
        PauseMenuFunctions pause = Find<PauseMenuFunctions>("PauseMenu");
        Engine.Hold(KeyCode.RightArrow);
        pause.PauseGame();
        Frames(9);
        Assert.Equal((new Vector3(-1, 0), true), (player.position, Find<SpriteRenderer>("Vanishing").enabled));
        pause.ResumeGame();
        Frames(9);
        // From -1 to 8 is nine units in nine frames once resumed, and by then the vanishing
        // platform is expected to be off.
        Assert.Equal((new Vector3(8, 0), false), (player.position, Find<SpriteRenderer>("Vanishing").enabled));
        pause.PauseGame();
        pause.ReturnToMainMenu();
        Frames();
        Assert.Equal(("MainMenu", 1f), (Active(), Time.timeScale));
    }

    [Fact]
    public void TheDeathMenuReturnsToTheMainMenu()
    {
        Play("DeathScene");
        Find<DeathMenu>("DeathMenu").ReturnToMainMenu();
        Frames();
        Assert.Equal("MainMenu", Active());
    }

    [Fact]
    public void AnObjectWithDontDestroyOutlivesASceneLoadAndTheRestDoesNot()
    {
        PlayLvl1();
        GameObject music = GameObject.Find("Music");
        Play("DeathScene");
        Assert.Same(music, GameObject.Find("Music"));
        // The load removes every root object that is not marked kept, so Player goes while Music
        // stays.
        Assert.Null(GameObject.Find("Player"));
    }
}
