/*
 * Checks the level pieces by running quarter-second frames and asserting positions, enabled flags
 * and texts at set points. The platform tests build a three-node path at (0, 0), (2, 0) and (2, 2)
 * and read the order in which the platform sits on those nodes. The other tests either build one
 * piece alone, or play Lvl1 and use Put, which moves the player and runs the frame whose trigger
 * check sees the new overlap.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : EngineTest
{
    static MovePlatform Platform(float y, bool cyclical)
    {
        MovePlatform platform = Make("Platform", 0, y).AddComponent<MovePlatform>();
        (platform.Speed, platform.Cyclical, platform.DrawLine) = (4, cyclical, true);
        platform.Nodes.AddRange(new[] { Make("Node0").transform, Make("Node1", 2).transform, Make("Node2", 2, 2).transform });
        return platform;
    }

    // The nodes that the platform reaches, in turn.
    static List<int> Visits(MovePlatform platform, int count)
    {
        List<int> visits = new List<int>();
        while (visits.Count < count)
        {
            Frames();
            // A node counts only where the platform stands within 1e-5 of it, so frames that end
            // between nodes add nothing.
            int node = platform.Nodes.FindIndex(n => n.position == platform.transform.position);
            if (node >= 0)
            {
                visits.Add(node);
            }
        }
        return visits;
    }

    [Fact]
    public void APlatformGoesBackAndForthTurningAtBothEndsAndDrawsItsPath()
    {
        MovePlatform platform = Platform(0, false);
        // After node 2 come 1 and then 0: a platform that is not cyclical is expected to turn back
        // at each end.
        Assert.Equal(new[] { 0, 1, 2, 1, 0, 1 }, Visits(platform, 6));
        LineRenderer line = platform.GetComponent<LineRenderer>();
        Assert.Equal((3, false), (line.positionCount, line.loop));
        Assert.Equal(new Vector3(2, 2), line.GetPosition(2));
    }

    [Fact]
    public void ACyclicalPlatformGoesRoundBackwardsAfterChangeDirection()
    {
        MovePlatform platform = Platform(-2, true);
        Frames();
        // By now the first frame has run Awake and Start on the platform. The expected order then
        // wraps from node 0 straight to node 2.
        platform.ChangeDirection(-1);
        Assert.Equal(new[] { 2, 1, 0, 2, 1 }, Visits(platform, 5));
        Assert.True(platform.GetComponent<LineRenderer>().loop);
    }

    [Fact]
    public void APlayerOnAPlatformRidesItUntilLeaving()
    {
        Transform player = PlayLvl1();
        // The platform's box spans y 2.5 to 3.5 and the player's 3 to 4, so at y 3.5 they overlap
        // (0.5 < 1). The player is expected to move 1 unit with the platform over four frames.
        Put(player, 0, 3.5f);
        Frames(4);
        Assert.Equal(new Vector3(1, 3.5f), player.position);
        // At y 6 the gap is 3, so this frame reports a trigger exit and the player is expected to
        // stay put afterwards.
        Put(player, 1, 6);
        Vector3 left = player.position;
        Frames(4);
        Assert.Equal(left, player.position);
    }

    [Fact]
    public void AVanishingPlatformIsShownForMaxTimeVisibleAndGoneForMaxTimeInvisible()
    {
        GameObject platform = Make("Vanishing");
        SpriteRenderer sprite = platform.AddComponent<SpriteRenderer>();
        DissappearPlatform vanishing = platform.AddComponent<DissappearPlatform>();
        (vanishing.MaxTimeVisible, vanishing.MaxTimeInvisible) = (1, 3);
        string seen = "";
        for (int i = 0; i < 20; i++)
        {
            Frames();
            seen += (sprite.enabled ? 1 : 0) + (platform.GetComponent<BoxCollider2D>().enabled ? 1 : 0);
        }
        // Each frame appends the sum of the two flags: 2 when both are on and 0 when both are off.
        // Four frames of 0.25 s make MaxTimeVisible 1, and twelve make MaxTimeInvisible 3.
        Assert.Equal("2222" + "000000000000" + "2222", seen);
    }

    [Fact]
    public void ALauncherFiresAMaceEveryFireRateThatFliesToItsTargetAndGoes()
    {
        GameObject mace = Engine.Prefab("Mace");
        mace.AddComponent<MaceMove>();
        Fire launcher = Make("Launcher").AddComponent<Fire>();
        Make("Target", 2).transform.SetParent(launcher.transform);
        (launcher.FireRate, launcher.Speed, launcher.Mace) = (1, 4, mace);
        // No mace is expected within the first FireRate of 1 s (four frames). One is expected by
        // 1.5 s, gone a frame later, and a new one after two more frames.
        Frames(4);
        Assert.Null(GameObject.Find("Mace(Clone)"));
        Frames(2);
        Assert.Equal(new Vector3(1, 0), GameObject.Find("Mace(Clone)").transform.position);
        Frames();
        Assert.Null(GameObject.Find("Mace(Clone)"));
        Frames(2);
        Assert.NotNull(GameObject.Find("Mace(Clone)"));
    }

    [Fact]
    public void TouchingTheLeverOpensTheDoor()
    {
        Put(PlayLvl1(), 8);
        Assert.Equal((false, false), (Find<BoxCollider2D>("Door").enabled, Find<SpriteRenderer>("Door").enabled));
        Assert.Equal("lever on", Find<SpriteRenderer>("Lever").sprite.name);
        Assert.Single(Find<AudioSource>("Lever").played);
    }

    [Fact]
    public void TTeleportsOnlyFromInsideTheTeleporter()
    {
        Transform player = PlayLvl1();
        Put(player, 10);
        // The player enters and then leaves the teleporter, so the T press at x 9 comes after a
        // trigger exit.
        Put(player, 9);
        Engine.Hold(KeyCode.T);
        Frames();
        Engine.Release(KeyCode.T);
        Assert.Equal(new Vector3(9, 0), player.position);
        Put(player, 10);
        Engine.Hold(KeyCode.T);
        Frames();
        Assert.Equal(new Vector3(13, 0), player.position);
    }

    [Fact]
    public void ATipShowsWhileThePlayerIsInside()
    {
        Transform player = PlayLvl1();
        Put(player, 2);
        Text tip = Find<Text>("TipText");
        Assert.Equal(("Press T in the teleporter", 14, 1f), (tip.text, tip.fontSize, tip.color.r));
        Put(player, 0);
        Assert.Equal("", tip.text);
    }

    [Fact]
    public void EveryPortalCodeMarkerTakesTheColour()
    {
        PlayLvl1();
        Assert.Equal(new Color(0, 0, 1, 1), Find<SpriteRenderer>("Code").color);
    }
}
