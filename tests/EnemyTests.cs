/*
 * Checks the enemies of scene 1 by placing them and the player with commands and faking contacts
 * with "touch A B". The tests then read animator flags, velocities, the score text and the
 * player's controlMuerte field. A stomp is set up by placing the player above the enemy at the
 * same x, and a side hit by placing the player at ground height.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : Game
{
    [Fact]
    public void Goomba_walks_only_near_the_player_and_turns()
    {
        Open(1);
        Run("wait 0.5");
        // Half a second after opening, the Goomba has moved left of 10. Placed at 20, it stays
        // exactly put, which is how "only near the player" is tested.
        Assert.True(Position("Goomba").x < 10f);
        Run("place Goomba 20 0", "wait 0.5");
        Assert.Equal(20f, Position("Goomba").x);
        // Touching Pipe reverses the Goomba, so from 10 it ends up to the right.
        Run("place Goomba 10 0", "touch Goomba Pipe", "wait 0.5");
        Assert.True(Position("Goomba").x > 10f);
    }

    [Fact]
    public void Goomba_stomped_from_above_scores_and_dies()
    {
        Open(1);
        Run("place Player 10 1.5", "touch Player Goomba");
        Assert.Equal("100", Shown("score"));
        Assert.True(Get<Animator>("Goomba").GetBool("Death"));
        Assert.Equal(1, Get<Movimiento2D>("Player").controlMuerte);
        Run("call Goomba DeathFunction");
        Assert.Null(Find("Goomba"));
    }

    [Theory]
    [InlineData("Goomba", "8")]
    [InlineData("Koopa", "12")]
    [InlineData("Turtle", "16")]
    public void Hit_from_the_side_shrinks_the_player(string enemy, string x)
    {
        Open(1);
        // The player is made big first, so a side hit shrinks instead of kills, and the score
        // staying 0 shows that side hits give no points.
        Run("call Player Big", "place Player " + x + " 0", "touch Player " + enemy);
        Assert.False(Get<Movimiento2D>("Player").isBig);
        Assert.Equal("0", Shown("score"));
    }

    [Fact]
    public void Koopa_stomped_is_a_shell_for_a_while_then_walks_again()
    {
        Open(1);
        Run("place Koopa 14 0", "place Player 14 1.5", "touch Player Koopa");
        var animator = Get<Animator>("Koopa");
        Assert.True(animator.GetBool("IsShell"));
        // The stomp bounces the player up at 6, the same speed as a jump in PlayerTests.
        Assert.Equal(6f, Get<Rigidbody2D>("Player").velocity.y, 3);
        float x = Position("Koopa").x;
        // The shell holds its x through 2.9 s, has ShellMoves set by 3.1 s, and by 5.7 s is no
        // longer a shell and has walked left of where it was stomped.
        Run("wait 2.9");
        Assert.Equal(x, Position("Koopa").x);
        Run("wait 0.2");
        Assert.True(animator.GetBool("ShellMoves"));
        Run("wait 2.6");
        Assert.False(animator.GetBool("IsShell"));
        Assert.True(Position("Koopa").x < x);
    }

    [Fact]
    public void Turtle_dies_from_a_stomp_up_to_65_degrees()
    {
        Open(1);
        Run("place Player 19.43 1", "touch Player Turtle");
        Assert.True(Get<Animator>("Turtle").GetBool("Death"));
        Assert.Equal(1, Get<Movimiento2D>("Player").controlMuerte);
    }

    [Fact]
    public void Koopa2_turns_past_a_boundary_and_a_stomp_makes_a_sliding_shell()
    {
        Open(1);
        Run("wait 0.02");
        // Koopa2 walks right at 2. Placed at 24.5, one step later it walks left at -2.
        Assert.Equal(2f, Get<Rigidbody2D>("Koopa2").velocity.x);
        Run("place Koopa2 24.5 0", "wait 0.02");
        Assert.Equal(-2f, Get<Rigidbody2D>("Koopa2").velocity.x);
        Run("place Koopa2 22 0", "place Player 22 1.5", "touch Player Koopa2", "wait 0.02");
        Assert.True(Get<Animator>("Koopa2").GetBool("IsShell"));
        // A stomped Koopa2 turns into a shell sliding at -5, and the player's Death flag stays
        // off.
        Assert.Equal(-5f, Get<Rigidbody2D>("Koopa2").velocity.x);
        Assert.False(Get<Animator>("Player").GetBool("Death"));
    }

    [Fact]
    public void Koopa2_hit_below_its_top_sets_the_players_death()
    {
        Open(1);
        // At height 0.5 the player meets Koopa2 below its top, so the player dies and no shell
        // forms.
        Run("place Player 21 0.5", "touch Player Koopa2");
        Assert.True(Get<Animator>("Player").GetBool("Death"));
        Assert.False(Get<Animator>("Koopa2").GetBool("IsShell"));
    }
}
