/*
 * Plays typed lines through Host and checks the printed screens, each of which begins with the
 * time. Run redirects the console, so Host.Main reads the given lines and its whole output comes
 * back as one text. Console, Engine.objects, Time and Input are static and shared by every test;
 * Host.Start reloads the scene and resets the time.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class CourseTests
{
    // Plays the lines through the host as `dotnet run` does: what was logged at start, then each screen.
    static string[] Run(params string[] lines)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader(string.Join("\n", lines)));
        Host.Main();
        // Splitting on "time " gives the text logged before the first screen, then one piece per
        // screen.
        return output.ToString().Split("time ");
    }

    [Fact]
    public void AtStartTheMenuIsOpenAndTheGamePaused()
    {
        var screens = Run("up 5");
        Assert.Equal("Welcome to the game\n", screens[0]);
        // Five frames of "up" leave the time at 0.0 and the player at the origin, so frames while
        // paused have zero length.
        Assert.StartsWith("0.0\nplayer <0, 0, 0>", screens[^1]);
        Assert.Contains("menu panel", screens[^1]);
    }

    [Fact]
    public void PlayClosesTheMenuAndTimeRuns()
    {
        var screen = Run("play", "3")[^1];
        // Play runs 1 frame and "3" runs 3 more: 4 × 0.1 = 0.4 seconds.
        Assert.StartsWith("0.4", screen);
        Assert.DoesNotContain("menu panel", screen);
    }

    [Fact]
    public void ArrowKeysMoveThePlayer() => Assert.Contains("player <-1, 0, 2>", Run("play", "up 2", "left")[^1]);

    [Fact]
    public void BumpingAnObstacleTurnsItRed() => Assert.Contains("wall <0, 0, 3> red", Run("play", "up 3")[^1]);

    [Fact]
    public void ABumpScoresOnceAnObstacle() => // the wall twice, the spinner, the finish
        Assert.Contains("Well Done!\n Points:3", Run("play", "up 3", "down 2", "up 21")[^1]);

    [Fact]
    public void TheSpinnerTurnsAndStopsWhilePaused() =>
        Assert.Contains("spinner <0, 0, 6> turned <0, 24, 0>", Run("play", "4", "esc", "5", "esc", "2")[^1]);

    [Fact]
    public void TheDropperShowsAndFallsAfterThreeSeconds()
    {
        var screens = Run("play", "28", "2", "retry");
        // screens[^3] is at 2.9 seconds, before the drop; screens[^2] is two frames later, after
        // three seconds; the retry in screens[^1] lays out a new course.
        Assert.DoesNotContain("dropper", screens[^3] + screens[^1]);
        Assert.Contains("dropper <2, 9", screens[^2]);
    }

    [Fact]
    public void WalkingThroughTheInvisibleWallDropsTheBalls()
    {
        var screens = Run("play", "up 11", "up", "20");
        Assert.DoesNotContain("Balls", screens[^3]);
        // Falling from y 8 at the stub's 5 units a second takes 16 frames, so after the 20 frames
        // every ball rests at y 0.
        Assert.Equal(15, screens[^1].Split('\n').Count(line => line.StartsWith("Balls") && line.Contains(", 0, ")));
    }

    [Fact]
    public void TouchingTheFinishOpensThePanelAndStopsTime()
    {
        var screen = Run("play", "up 22", "5")[^1];
        // One frame of play plus 22 frames up gives 2.3, and the 5 frames after the finish add no
        // time.
        Assert.StartsWith("2.3", screen);
        Assert.Contains("finish panel <0, 0, 0>: Well Done!\n Points:3", screen);
    }

    [Fact]
    public void EscapeOpensTheMenuHidesTheFinishPanelAndPauses()
    {
        var screen = Run("play", "up 22", "play", "esc", "up 3")[^1];
        // The player still at z 22 shows that the frames of up after esc did not move it.
        Assert.StartsWith("2.5\nplayer <0, 0, 22>", screen);
        Assert.Contains("menu panel", screen);
        Assert.DoesNotContain("finish panel", screen);
    }

    [Fact]
    public void ExitQuits() => Assert.Equal(4, Run("play", "exit", "play").Length); // the last line is not played

    [Fact]
    public void RetryLaysOutAFreshCourseWithTheMenuOpen()
    {
        var screen = Run("play", "up 3", "retry", "up 2")[^1];
        // After retry the player is back at the origin and, with the menu open, does not move.
        Assert.Contains("player <0, 0, 0>\nwall <0, 0, 3>\n", screen);
        Assert.Contains("menu panel", screen);
    }

    [Fact]
    public void OnlyThePlayerPaintsTriggersAndFinishes()
    {
        Host.Start();
        Host.Play("play");
        // Lay creates the player first, so it is the first of the objects after Start.
        Engine.objects[0].tag = "Untagged";
        var screen = Host.Play("up 22");
        Assert.DoesNotContain("red", screen);
        Assert.DoesNotContain("Balls", screen);
        Assert.DoesNotContain("finish panel", screen);
    }
}
