/*
 * Drives the example Scene under xUnit and checks what its scripts leave on screen: dialog text
 * for moods and the Space key, the marker's place, visibility and distance as the target moves,
 * range draws, and Program's console loop. Each test gets a new Scene, but the stub's object list
 * and keys are static, so Camera.main finds the newest Scene's camera.
 */
using System;
using System.IO;
using System.Linq;
using RangeUtils;
using UnityEngine;
using Xunit;

/// <summary>The engine's state is static, so every test stays in this one class.</summary>
public class Tests
{
    readonly Scene scene = new Scene();

    [Fact]
    public void CompanionShowsAConversationOfTheMoodAndIgnoresAnUnknownOne()
    {
        scene.monkee.ActivateConversation("surprised");
        Assert.Equal("Whoa!\nLook!", scene.dialogText.text);
        scene.monkee.ActivateConversation("angry");
        Assert.Equal("Whoa!\nLook!", scene.dialogText.text);
    }

    [Fact]
    public void SpaceMakesTheCompanionSayANeutralConversationAndNoSpaceNothing()
    {
        scene.Frame(KeyCode.Space);
        Assert.Contains(scene.dialogText.text, new[] { "Hello.\nNice day.", "Hm." });
        scene.monkee.ActivateConversation("ok");
        scene.Frame();
        Assert.Equal("Alright.", scene.dialogText.text);
    }

    /// <summary>
    /// Third row traced: depth 1000, scale 540 / tan 30° / 1000 ≈ 0.935, so x ≈ 960 + 3000 × 0.935
    /// ≈ 3766, off screen, and the marker is expected at 1900, half its width in from the edge;
    /// distance √(3000² + 1000²) ≈ 3162.
    /// </summary>
    [Theory]
    [InlineData(0, 100, false, 960, "100m")]
    [InlineData(0, 600.9f, true, 960, "600m")]
    [InlineData(3000, 1000, true, 1900, "3162m")]
    [InlineData(-100, -1000, true, 20, "1004m")]
    [InlineData(100, -1000, true, 1900, "1004m")]
    public void MarkerFollowsTheTarget(float x, float z, bool shown, float markerX, string distance)
    {
        scene.target.position = new Vector3(x, 0, z);
        scene.Frame();
        Assert.Equal(shown, scene.marker.enabled);
        Assert.Equal(shown, scene.distanceText.enabled);
        Assert.Equal(markerX, scene.marker.transform.position.x, 0.5f);
        Assert.Equal(540, scene.marker.transform.position.y, 0.5f);
        Assert.Equal(distance, scene.distanceText.text);
    }

    [Fact]
    public void RangesDrawFromMinToMax()
    {
        // A reversed range 5, 1 is expected to yield exactly 1 to 4: the bounds are taken in
        // either order and the top is excluded.
        int[] ints = Enumerable.Range(0, 1000).Select(_ => new IntRange(5, 1).Random).ToArray();
        Assert.Equal(new[] { 1, 2, 3, 4 }, ints.Distinct().OrderBy(i => i));
        Assert.All(Enumerable.Range(0, 1000), _ => Assert.InRange(new FloatRange(5, 1).Random, 1, 5));
    }

    [Fact]
    public void ExampleRunsAFrameForEachLine()
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader("say ok\ntarget 3000 0 1000\nrange 5 1\n"));
        Program.Main();
        Assert.Matches(@"^dialog: Alright\. .* 100m\n.*\(1900, 540\) 3162m\nIntRange: [1-4] FloatRange: .*\n.* 3162m\n$", output.ToString());
    }
}
