/*
 * Checks scene 1's HUD, pick-ups, boxes, mushroom, kill zones, level ends and timer by faking
 * contacts and time with commands. The asserts read the lives, score, coins and time texts,
 * Host.scene and PlayerPrefs. Removal is checked by Find returning null.
 */
using UnityEngine;
using Xunit;

public class WorldTests : Game
{
    [Fact]
    public void Hud_starts_at_three_lives_and_stores_the_score_every_frame()
    {
        Open(1);
        Run("wait 0.02");
        Assert.Equal("3", Shown("lives"));
        Assert.Equal("0", Shown("score"));
        Assert.Equal("0", Shown("coins"));
        Run("touch Player Coin");
        // The "last" key already holds the coin's 200 with no wait after the touch.
        Assert.Equal(200, PlayerPrefs.GetInt("last"));
    }

    [Fact]
    public void Coin_adds_a_coin_and_200_points_and_is_gone()
    {
        Open(1);
        Run("touch Player Coin");
        Assert.Equal("1", Shown("coins"));
        Assert.Equal("200", Shown("score"));
        Assert.Null(Find("Coin"));
    }

    [Fact]
    public void Coin_box_pays_once_and_shows_its_coin_briefly()
    {
        Open(1);
        Run("touch Player CoinBox");
        Assert.Equal("1", Shown("coins"));
        Assert.Equal("200", Shown("score"));
        // BoxCoin starts hidden, shows by 0.04 s, and is gone by 0.14 s. A second touch of CoinBox
        // adds no coin.
        Assert.False(Find("BoxCoin").activeSelf);
        Run("wait 0.04");
        Assert.True(Find("BoxCoin").activeSelf);
        Run("wait 0.1");
        Assert.Null(Find("BoxCoin"));
        Run("touch Player CoinBox");
        Assert.Equal("1", Shown("coins"));
    }

    [Fact]
    public void Mushroom_box_shows_the_mushroom_once()
    {
        Open(1);
        Run("touch Player ChampiBox");
        Assert.False(Find("Champi").activeSelf);
        Run("wait 0.04");
        Assert.True(Find("Champi").activeSelf);
        // The test hides Champi itself, so a second pay-out from the box would show up as Champi
        // active again.
        Find("Champi").SetActive(false);
        Run("touch Player ChampiBox", "wait 0.1");
        Assert.False(Find("Champi").activeSelf);
    }

    [Fact]
    public void Mushroom_walks_turns_and_makes_the_player_big()
    {
        Open(1);
        // The 0.06 s wait lets the mushroom appear before its x is read.
        Run("touch Player ChampiBox", "wait 0.06");
        float x = Position("Champi").x;
        Run("wait 0.5");
        Assert.True(Position("Champi").x > x);
        x = Position("Champi").x;
        Run("touch Champi Pipe", "wait 0.5");
        Assert.True(Position("Champi").x < x);
        Run("touch Player Champi");
        Assert.Equal("1000", Shown("score"));
        Assert.True(Get<Movimiento2D>("Player").isBig);
        // Growing big also sets the collider height to 2.68.
        Assert.Equal(2.68f, Get<BoxCollider2D>("Player").size.y);
        Assert.Null(Find("Champi"));
    }

    [Fact]
    public void A_fall_costs_a_life_and_puts_player_and_camera_back()
    {
        Open(1);
        // Player and camera are moved away before KillZone, so the asserts at (0, 0) and (4.02, 5)
        // can only pass through the reset.
        Run("wait 0.02", "place Player 3 -10", "place Camera 50 50", "touch Player KillZone");
        Assert.Equal("2", Shown("lives"));
        Run("wait 0.1");
        Assert.Equal(0f, Position("Player").x);
        Assert.Equal(0f, Position("Player").y);
        Assert.Equal(4.02f, Position("Camera").x);
        Assert.Equal(5f, Position("Camera").y);
    }

    [Fact]
    public void With_no_lives_left_a_fall_ends_the_game_after_a_second()
    {
        Open(1);
        Run("wait 0.02");
        // Three falls one second apart take lives from 3 to 0. The fourth fall still leaves scene
        // 1 at 0.96 s and opens scene 2 by 0.98 s.
        for (int i = 0; i < 3; i++) Run("touch Player KillZone", "wait 1");
        Assert.Equal("0", Shown("lives"));
        Run("touch Player KillZone", "wait 0.96");
        Assert.Equal(1, Host.scene);
        Run("wait 0.02");
        Assert.Equal(2, Host.scene);
    }

    [Fact]
    public void Bottom_limit_removes_anything_camera_limit_only_enemies()
    {
        Open(1);
        // LimitBottom removes both Coin and Pipe, while LimitCamera keeps Floor and removes only
        // Goomba.
        Run("touch LimitBottom Coin", "touch LimitBottom Pipe", "touch LimitCamera Floor", "touch LimitCamera Goomba");
        Assert.Null(Find("Coin"));
        Assert.Null(Find("Pipe"));
        Assert.NotNull(Find("Floor"));
        Assert.Null(Find("Goomba"));
    }

    [Theory]
    [InlineData("Flag", "5000")]
    [InlineData("Door", "0")]
    public void Level_end_opens_the_game_over_after_3_seconds(string end, string score)
    {
        Open(1);
        Run("touch Player " + end);
        // Flag adds 5000 and Door nothing, and either one opens scene 2 after 3 s but not at 2.9
        // s.
        Assert.Equal(score, Shown("score"));
        Run("wait 2.9");
        Assert.Equal(1, Host.scene);
        Run("wait 0.1");
        Assert.Equal(2, Host.scene);
    }

    [Fact]
    public void Timer_counts_down_in_whole_seconds_and_ends_the_game_at_zero()
    {
        Open(1);
        // Starting from 150, the text shows 139 after 10 s. At 150.1 s the game-over scene is
        // open.
        Run("set Timer totalTime 150", "wait 10");
        Assert.Equal("139", Shown("time"));
        Run("wait 140.1");
        Assert.Equal(2, Host.scene);
    }
}
