/*
 * Checks Movimiento2D on the player of scene 1. The axis and button commands feed input, and "call
 * Player Big" and "Small" switch size. The asserts read the Rigidbody2D velocity, the scale, the
 * animator and the component's own fields.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : Game
{
    static Movimiento2D Player => Get<Movimiento2D>("Player");

    static Vector2 Velocity => Get<Rigidbody2D>("Player").velocity;

    static Animator Animator => Get<Animator>("Player");

    [Fact]
    public void Horizontal_sets_speed_facing_and_animation()
    {
        Open(1);
        Run("axis Horizontal -1", "wait 0.02");
        Assert.Equal(-5f, Velocity.x);
        Assert.Equal(-1f, Find("Player").transform.localScale.x);
        // VelocidadMovimiento is 1 while moving left and -1 while moving right, the opposite of
        // the velocity's sign.
        Assert.Equal(1, Animator.parameters["VelocidadMovimiento"]);
        Run("axis Horizontal 1", "wait 0.02");
        Assert.Equal(5f, Velocity.x);
        Assert.Equal(1f, Find("Player").transform.localScale.x);
        Assert.Equal(-1, Animator.parameters["VelocidadMovimiento"]);
    }

    [Fact]
    public void Crouching_stops_a_big_player_but_not_a_small_one()
    {
        Open(1);
        Run("axis Vertical -1", "axis Horizontal 1", "wait 0.02");
        Assert.True(Animator.GetBool("Crouch"));
        Assert.Equal(5f, Velocity.x);
        Run("call Player Big", "wait 0.02");
        // The same input after Big gives 0 x velocity, so crouching holds a big player in place.
        Assert.Equal(0f, Velocity.x);
    }

    [Fact]
    public void Jump_only_while_on_a_floor()
    {
        Open(1);
        Run("button Jump");
        // With no floor contact a jump leaves y at 0.
        Assert.Equal(0f, Velocity.y);
        Run("touch Player Floor", "button Jump");
        Assert.Equal(6f, Velocity.y, 3);
        // No wait runs between presses, so y still holds the first jump's 6. These asserts only
        // show that later presses leave y unchanged.
        Run("leave Player Floor", "button Jump");
        Assert.Equal(6f, Velocity.y, 3);
        Run("touch Player Pipe", "leave Player Pipe", "button Jump");
        Assert.Equal(6f, Velocity.y, 3);
    }

    [Fact]
    public void Big_to_small_to_dead_and_back()
    {
        Open(1);
        Run("call Player Big", "call Player Small");
        Assert.False(Player.isBig);
        // Going small from big sets the collider width to 1.6.
        Assert.Equal(1.6f, Get<BoxCollider2D>("Player").size.x);
        // A hit while small is death: the collider becomes a trigger, Muertesita is set and
        // velocidad drops to 0.
        Run("call Player Small");
        Assert.True(Get<BoxCollider2D>("Player").isTrigger);
        Assert.True(Animator.GetBool("Muertesita"));
        Assert.Equal(0f, Player.velocidad);
        // Muertesita is still set at 2.4 s and cleared by 2.5 s, when velocidad is back to 5.
        Run("wait 2.4");
        Assert.True(Animator.GetBool("Muertesita"));
        Run("wait 0.1");
        Assert.False(Animator.GetBool("Muertesita"));
        Assert.Equal(5f, Player.velocidad);
        Assert.Equal(1, Player.controlMuerte);
    }

    [Fact]
    public void Enemies_do_not_touch_the_player_for_a_while_after_a_hit()
    {
        Open(1);
        Run("call Player Big", "place Player 8 0", "touch Player Goomba");
        Assert.Equal(1, Player.controlMuerte);
        Run("touch Player Goomba");
        Assert.Equal(1, Player.controlMuerte);
        // A touch right after the hit leaves controlMuerte at 1, while a touch after 1.74 s
        // changes it to 0.
        Run("wait 1.74", "touch Player Goomba");
        Assert.Equal(0, Player.controlMuerte);
    }
}
