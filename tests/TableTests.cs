/*
 * Each test builds its own Table, whose constructor clears the static scene. It then drives that
 * Table with Frame lines and checks the report or the state of a component. xUnit makes a new
 * instance for each test and runs one class's tests in sequence, which these shared statics need.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// the scene and input are static: one class
public class TableTests
{
    Table table = new Table();

    [Fact]
    public void FlipperSpringAimsAtPressedWhileHeldElseAtRest()
    {
        HingeJoint hinge = table.flipper.GetComponent<HingeJoint>();
        Assert.True(hinge.useSpring);
        table.Frame("flip");
        Assert.Equal(new JointSpring { spring = 10000f, damper = 150f, targetPosition = 45f }, hinge.spring);
        Assert.True(hinge.useLimits);
        table.Frame("");
        Assert.Equal(0f, hinge.spring.targetPosition);
    }

    [Fact]
    public void FlipActiveOnlyWhileAxisHeld()
    {
        Assert.Contains("FlipActive True", table.Frame("flip"));
        Assert.Contains("FlipActive False", table.Frame(""));
    }

    [Fact]
    public void ShooterSetsGravityAndShootsBallAlongMinusZ()
    {
        Assert.Equal("(0.00, -9.80, 0.00)", Physics.gravity.ToString());
        // The shooter's ball sits at (2, 1, 0) with force (0, 0, -100), and the trailing bar means
        // another ball is reported after it.
        Assert.Contains("ball (2.00, 1.00, 0.00) (0.00, 0.00, -100.00) |", table.Frame("space"));
    }

    [Fact]
    public void SpawnerPutsBallAtItselfOnSpace()
    {
        Assert.EndsWith("ball (4.00, 2.00, 0.00) (0.00, 0.00, 0.00)", table.Frame("space"));
    }

    [Fact]
    public void DeleteDestroysEveryBallAndNothingElse()
    {
        table.Frame("delete");
        table.Frame("space");
        table.Frame("delete");
        // The six placed parts remain, and ball never entered the scene.
        Assert.Equal(6, GameObject.scene.Count);
    }

    [Fact]
    public void CameraMovesTowardBallsMeanYAndStaysWithoutBalls()
    {
        Assert.StartsWith("camera 5.00", table.Frame("space"));
        table.Frame("");
        // balls at y 1 and 2: 5 + (1.5 - 5) * 0.3
        Assert.Equal("(0.00, 3.95, -10.00)", table.camera.transform.position.ToString());
    }

    [Fact]
    public void WallKicksBallAlongItsForward()
    {
        table.Frame("space");
        // The wall faces (1, 0, 0), and its push of 15 lands on the newest ball.
        Assert.EndsWith("(15.00, 0.00, 0.00)", table.Frame("wall"));
    }

    [Fact]
    public void BumperPushesBallAwayAndLightsUp()
    {
        table.Frame("space");
        // ball at (4, 2, 0), bumper at (1, 5, 0), strength 15
        string said = table.Frame("bumper");
        // (4, 2, 0) - (1, 5, 0) = (3, -3, 0), and times 15 that gives (45, -45, 0).
        Assert.EndsWith("(45.00, -45.00, 0.00)", said);
        Assert.Contains("LightUp True", said);
    }

    [Fact]
    public void WallAndBumperIgnoreOtherLayers()
    {
        // Balls copy the template's layer when they are made, so this must come before the space
        // frame.
        table.ball.layer = 0;
        table.Frame("space");
        string said = table.Frame("wall bumper");
        Assert.EndsWith("(0.00, 0.00, 0.00)", said);
        Assert.Contains("LightUp False", said);
    }

    [Fact]
    public void LightGoesOutWhenLitStateEnds()
    {
        table.Frame("space");
        table.Frame("bumper");
        Assert.False(table.bumper.GetComponent<Animator>().GetBool("LightUp"));
    }

    [Fact]
    public void ExamplePlaysOneLinePerFrameUntilInputEnds()
    {
        StringWriter output = new StringWriter();
        // Two lines give two reports, and the second holds the flip and the bumper hit together.
        Console.SetIn(new StringReader("space\nflip bumper\n"));
        Console.SetOut(output);
        Table.Main();
        Assert.Matches("^camera .+\ncamera .+flipper 45 FlipActive True \\| LightUp True .+\n$", output.ToString());
    }
}
