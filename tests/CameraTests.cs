/*
 * Checks the follow camera of scene 1 by opening the scene, driving it with text commands through
 * Run, and reading the camera's position or components back through the Game helpers. The mode
 * tests set camera fields by name and move the player. They then compare the camera with its
 * starting point (4.02, 5) by sign only, so the exact follow speed is never pinned down.
 */
using System;
using UnityEngine;
using Xunit;

public class CameraTests : Game
{
    static Vector3 Camera => Position("Camera");

    [Fact]
    public void Camera_size_becomes_newSize()
    {
        Open(1);
        Run("wait 0.02");
        Assert.Equal(8.03f, Get<UnityEngine.Camera>("Camera").orthographicSize);
    }

    // From (4.02, 5), the camera moves on x and y by these signs within a second.
    [Theory]
    [InlineData("", "20 0", 1, -1)]
    [InlineData("", "-5 0", 0, 0)]
    [InlineData("ambosLados true", "-5 0", -1, -1)]
    [InlineData("movimientoHorizontal false|movimientoVertical true", "0 20", 1, 1)]
    [InlineData("movimientoHorizontal false|movimientoTotal true", "-5 5", -1, 1)]
    public void Camera_follows_the_player_in_its_mode(string fields, string place, int x, int y)
    {
        Open(1);
        Run("wait 0.02");
        // Fields are split on '|' with empty entries dropped, so the empty string in the first two
        // rows sets nothing and leaves the default mode.
        foreach (var field in fields.Split('|', StringSplitOptions.RemoveEmptyEntries)) Run("set Camera " + field);
        Run("place Player " + place, "wait 1");
        // Rounding to three decimals before Math.Sign turns drift under 0.0005 into 0. That is why
        // the default-mode "-5 0" row expects 0, 0 even though the player moved left.
        Assert.Equal(x, Math.Sign(Math.Round(Camera.x - 4.02f, 3)));
        Assert.Equal(y, Math.Sign(Math.Round(Camera.y - 5f, 3)));
    }

    // With no player set and only free mode chosen, Start finds the player and keeps free mode.
    [Fact]
    public void Camera_Start_finds_the_player_and_keeps_free_mode()
    {
        Open(1);
        // Both fields are cleared directly, with no wait before, so the camera's start step has to
        // find the player itself. Only movimientoTotal is then set through a command.
        Get<FollowCamera>("Camera").player = null;
        Get<FollowCamera>("Camera").movimientoHorizontal = false;
        Run("set Camera movimientoTotal true", "place Player -5 5", "wait 1");
        Assert.True(Camera.x < 4.02f);
        Assert.True(Camera.y > 5f);
    }

    [Fact]
    public void FadeOut_plays_and_the_shake_puts_the_camera_back()
    {
        Open(1);
        Run("call Camera FadeOut");
        Assert.Equal("FadeOut", Get<Animator>("Camera").state);
        Run("call Camera ShakeShakeShake");
        // The shake moves the camera off 4.02 at once, and one second later it must be exactly
        // back at (4.02, 5).
        Assert.NotEqual(4.02f, Camera.x);
        Run("wait 1");
        Assert.Equal(4.02f, Camera.x);
        Assert.Equal(5f, Camera.y);
    }
}
