/*
 * Checks scene changes, quitting, the stored score and the dropdown sample by opening a numbered
 * scene, running one or more commands, and reading Host.scene or a shown text.
 */
using System;
using UnityEngine;
using Xunit;

public class SceneTests : Game
{
    [Theory]
    [InlineData(0, "call Menu ChangeLevel", 1)]
    [InlineData(2, "call GameOver LoadSceneWorld", 1)]
    [InlineData(2, "call GameOver MainMenuScene", 0)]
    [InlineData(1, "key Escape", 0)]
    [InlineData(1, "key L", 2)]
    public void Buttons_and_keys_open_their_scene(int scene, string command, int opened)
    {
        Open(scene);
        Run(command);
        Assert.Equal(opened, Host.scene);
    }

    [Fact]
    public void Menu_quits_by_its_button_and_by_Escape()
    {
        int quits = 0;
        Action quit = () => quits++;
        // Quits are counted through Application.quitting. The handler is removed before the
        // assert, so the static event does not carry the counter into other tests.
        Application.quitting += quit;
        Open(0);
        Run("call Menu SalirJuego", "key Escape");
        Application.quitting -= quit;
        Assert.Equal(2, quits);
    }

    [Fact]
    public void Game_over_shows_the_last_score_and_keeps_the_best_across_runs()
    {
        Open(1);
        Run("touch Player Coin", "key L", "wait 0.02");
        Assert.Equal("200", Shown("finalscore"));
        Assert.Equal("200", Shown("maxscore"));
        // Opening again resets Host with the same prefs file, so maxscore keeps 200 while
        // finalscore shows the new run's 0.
        Open(1);
        Run("key L", "wait 0.02");
        Assert.Equal("0", Shown("finalscore"));
        Assert.Equal("200", Shown("maxscore"));
    }

    [Fact]
    public void Dropdown_sample_writes_both_values_or_the_error()
    {
        Open(3);
        Run("call Sample OnButtonClick");
        Assert.Equal("Error: Please make a selection", Shown("Text"));
        // Only DropdownB is chosen, so the other keeps value 0, giving "0 - 2".
        Run("select DropdownB 2", "call Sample OnButtonClick");
        Assert.Equal("Selected values:\n0 - 2", Shown("Text"));
    }
}
