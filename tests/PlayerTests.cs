/*
 * Tests player behaviour in the first level through the helpers inherited from EngineTest. Each
 * test starts the level with PlayLvl1, then holds keys, runs frames or puts the player at an x
 * position. It then asserts on the position, the velocity, the clips played, the Lives text or the
 * active scene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests : EngineTest
{
    [Fact]
    public void HeldKeysWalkMoveRateUnitsASecondAndLeftWins()
    {
        Transform player = PlayLvl1();
        Engine.Hold(KeyCode.RightArrow);
        Frames(4);
        // From the start at x -1 (asserted in the hazard test), four frames of holding right reach
        // 3, which is one unit a frame.
        Assert.Equal(new Vector3(3, 0), player.position);
        Engine.Hold(KeyCode.LeftArrow);
        Frames(2);
        // With left now held as well, two frames take x from 3 back to 1, so left wins.
        Assert.Equal(new Vector3(1, 0), player.position);
    }

    [Fact]
    public void JumpsNearRestUpToMaxJumpsAndLandingResetsThemWithoutRestartingItsSound()
    {
        Transform player = PlayLvl1();
        Rigidbody2D body = player.GetComponent<Rigidbody2D>();
        Engine.Hold(KeyCode.Space);
        List<string> heard = new List<string>();
        // At rest: the jump; then still rising: nothing; near the peak: the double jump; past MaxJumps: nothing.
        foreach (float rising in new[] { 0.6f, 0.4f, 0, 0 })
        {
            Frames();
            // played builds up over the frames, so each entry lists every clip heard so far, not
            // only this frame's.
            heard.Add(string.Join(", ", player.GetComponent<AudioSource>().played.Select(c => c.name)));
            // The velocity set here is what the next frame's jump check sees.
            body.velocity = new Vector2(3, rising);
        }
        Assert.Equal(new[] { "jump", "jump", "jump, double jump", "jump, double jump" }, heard);
        Put(player, -1, 5);
        // Lifting the player to y 5 and setting it down lands it, which resets the jumps, so the
        // still-held space jumps again with y velocity 5.
        Put(player, -1, 0);
        Frames();
        Assert.Equal(5, body.velocity.y);
        Put(player, -1, 5);
        Put(player, -1, 0);
        Assert.Equal(2, Find<AudioSource>("Feet").played.Count);
    }

    [Fact]
    public void HazardsCostALifeAndRespawnUntilTheLastLoadsDeathScene()
    {
        Transform player = PlayLvl1();
        Assert.Equal((new Vector3(-1, 0), "Lives:3"), (player.position, Find<Text>("Lives").text));
        // x 11 is a hazard: lives drop from 3 to 2 and the player returns to the start at -1.
        Put(player, 11);
        Assert.Equal((new Vector3(-1, 0), "Lives:2"), (player.position, Find<Text>("Lives").text));
        Frames();
        Put(player, 11);
        Frames();
        Put(player, 11);
        // The third hazard, with one life left, loads DeathScene.
        Assert.Equal("DeathScene", Active());
    }

    [Fact]
    public void ACheckpointBecomesTheRespawnPoint()
    {
        Transform player = PlayLvl1();
        // Touching the checkpoint at x 4 makes the next hazard respawn the player there.
        Put(player, 4);
        Put(player, 11);
        Assert.Equal(new Vector3(4, 0), player.position);
    }

    [Fact]
    public void AnExtraLifeAddsOneAndGoes()
    {
        Put(PlayLvl1(), 6);
        Frames();
        Assert.Equal("Lives:4", Find<Text>("Lives").text);
        Assert.Null(GameObject.Find("ExtraLife"));
    }

    [Fact]
    public void TheExitPlaysOnceThenLoadsTheNextSceneAfterTheClip()
    {
        Transform player = PlayLvl1();
        Put(player, 15);
        Put(player, 20);
        // Re-entering the exit at 15 after leaving to 20 adds no second clip, and the scene
        // changes only one frame later.
        Put(player, 15);
        Frames();
        Assert.Equal("Lvl1", Active());
        Assert.Single(Find<AudioSource>("LevelExit").played);
        Frames();
        Assert.Equal("Lvl2", Active());
    }

    [Fact]
    public void TheCameraFollowsThePlayersX()
    {
        Put(PlayLvl1(), 3, 2);
        // Only x follows the player: y 2 is dropped and z stays -10.
        Assert.Equal(new Vector3(3, 0, -10), GameObject.Find("Camera").transform.position);
    }
}
