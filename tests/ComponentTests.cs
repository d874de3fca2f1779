/*
 * xUnit checks on single scene components, each on a fresh Game: a test taps named objects,
 * advances time only through Wait, and reads back active state, interactability, texts and the
 * change lines that Changes returns.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Panel swap, panel out, button sound, likes counter and prefab grid.</summary>
public class ComponentTests
{
    [Fact]
    public void BackButtonSwapsPanelsAndIsOffDuringTheAnimation()
    {
        Game game = new Game();
        Transform panel = game.Object("SwapPanel").transform;
        Vector3 start = panel.position;
        game.Tap("SwapBackBt");
        Assert.True(game.On("SwapPanelInner"));
        Assert.False(game.Interactable("SwapBackBt"));
        Assert.Contains("SwapPanel: > Swap", game.Changes());
        // The panel is moved mid-animation, yet its y ends at the start value, so the swap puts
        // the panel back where it began whatever happened in between.
        panel.position = new Vector3(9, 9, 0);
        // At 0.6 s the outer panel is still on and by 0.7 s it is off, which is also when the back
        // button takes taps again.
        game.Wait(0.6);
        Assert.True(game.On("SwapPanel"));
        game.Wait(0.1);
        Assert.False(game.On("SwapPanel"));
        Assert.True(game.Interactable("SwapBackBt"));
        Assert.Equal(start.y, panel.position.y);
    }

    [Fact]
    public void TapOnTheColliderPlaysThePanelsOut()
    {
        Game game = new Game();
        game.Changes();
        game.Tap("OutTapArea");
        Assert.Contains("OutPanel: > Out", game.Changes());
    }

    [Fact]
    public void SoundButtonPlaysItsClip()
    {
        Game game = new Game();
        game.Changes();
        game.Tap("SoundBt");
        Assert.Contains("SoundBt: plays Click", game.Changes());
    }

    [Fact]
    public void LikesCounterWaitsASecondThenCountsDownToZero()
    {
        Game game = new Game();
        // The text holds 100 through the first 0.9 s, is partway down at 1.4 s and reads 0 by 4.4
        // s.
        game.Wait(0.9);
        Assert.Equal("100", game.Text("LikesCounterText"));
        game.Wait(0.5);
        int shown = int.Parse(game.Text("LikesCounterText"));
        Assert.InRange(shown, 1, 99);
        game.Wait(3);
        Assert.Equal("0", game.Text("LikesCounterText"));
    }

    [Fact]
    public void GridLaysOutTwentyFiveCopiesOfTheResourcePrefabs()
    {
        Game game = new Game();
        List<string> made = game.Changes().FindAll(c => c.Contains("(Clone): made at"));
        Assert.Equal(25, made.Count);
        // Five x values from -4 to 4 and five y values from 5 down to -3, both in steps of 2, make
        // 25 cells, and each must hold exactly one copy.
        for (int x = -4; x <= 4; x += 2)
        {
            for (int y = 5; y >= -3; y -= 2)
            {
                Assert.Single(made.FindAll(c => c.EndsWith("made at (" + x + ", " + y + ")")));
            }
        }
        Assert.All(made, c => Assert.Matches(@"^(140|140p2|140p3|140p4|96)\(Clone\)", c));
    }
}
