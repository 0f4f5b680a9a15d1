/*
 * Drives the menus through the shared game fixture: each test walks from the main menu by
 * selecting entries and pressing keys or pad buttons, waits for the expected screen, and checks
 * entry texts or game state. Entry indexes follow the main menu's order: 0 for the islands, 2 for
 * options and 3 for buying. Volumes, high score data, the paused flag and the difficulty are
 * shared static state, so the tests that change them put them back in finally blocks.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using HornSwaggerRTS;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;

/// <summary>
/// Tests in one xUnit collection run one at a time and share the single GameFixture instance, which
/// is why the restores matter.
/// </summary>
[Collection("game")]
public class MenuTests
{
    readonly GameFixture game;

    public MenuTests(GameFixture game)
    {
        this.game = game;
    }

    GameFileManager Files
    {
        // Looked up from the game's services on each read, so it always returns whichever manager
        // is registered at that moment.
        get { return (GameFileManager)Game1.GameServices.GetService(typeof(GameFileManager)); }
    }

    /// <summary>
    /// Opens the islands up to completedBefore, then finishes island as WaveManager does (paused,
    /// LevelCompleteScreen on top, here over the main menu) and accepts it; the stored score is
    /// one no new score beats, so nothing is written to the save file. The progress is put back
    /// after body.
    /// </summary>
    void WithIslandCompleted(int completedBefore, int island, Action body)
    {
        HighScoreData data = Files.HighScoreData;
        // Copies are taken so that finally can write the old values back into the same arrays that
        // data holds.
        LevelPlayStatus[] status = (LevelPlayStatus[])data.Status.Clone();
        int[] score = (int[])data.Score.Clone();
        try
        {
            // With completedBefore 3, indexes 0 to 2 become completed, index 3 unlocked and the
            // rest locked.
            for (int i = 0; i < data.Count; i++)
                data.Status[i] = i < completedBefore ? LevelPlayStatus.completed : i == completedBefore ? LevelPlayStatus.unlocked : LevelPlayStatus.locked;
            // The island number is 1-based, so island 4 stores its score at index 3.
            data.Score[island - 1] = int.MaxValue;
            GameplayScreen.GamePaused = true;
            game.ScreenManager.AddScreen(new LevelCompleteScreen(island, 0, false));
            // Enter is only pressed once the completion screen is on top, so the key reaches that
            // screen.
            game.WaitFor<LevelCompleteScreen>();
            game.Press(Keys.Enter);
            body();
        }
        finally
        {
            status.CopyTo(data.Status, 0);
            score.CopyTo(data.Score, 0);
            GameplayScreen.GamePaused = false;
            // The body may cycle the difficulty up to Nightmare, so both difficulty settings are
            // reset here.
            StaticHub.isNightmareEnabled = false;
            StaticHub.currentDifficulty = DifficultySetting.Captain;
        }
    }

    [Fact]
    public void OptionsStepTheMusicAndEffectsVolumesAndCancelGoesBack()
    {
        // The volumes are saved before any press so that finally can restore them.
        int music = Dashboard.musicVolume, effects = Dashboard.effectsVolume;
        MainMenuScreen main = game.ToMainMenu();
        game.Select(main, 2);
        game.Press(Keys.Enter);
        OptionsMenuScreen options = game.WaitFor<OptionsMenuScreen>();
        try
        {
            // The expected texts assume the default volumes of 30 and 80.
            Assert.Equal(new[] { "Music Volume: 30", "Effects Volume: 80", "Credits" }, GameFixture.Entries(options).Select(e => e.Text));

            game.Press(Keys.Enter);
            // One Enter raises the music from 30 to 40, and the player volume follows as 40 / 100
            // = 0.4.
            Assert.Equal("Music Volume: 40", GameFixture.Entries(options)[0].Text);
            Assert.Equal(0.4f, MediaPlayer.Volume, 3);

            game.Press(Keys.Down);
            game.Press(Keys.Enter);
            game.Press(Keys.Enter);
            game.Press(Keys.Enter);
            // Three presses take effects from 80 through 90 and 100, then wrap to 0.
            Assert.Equal("Effects Volume: 0", GameFixture.Entries(options)[1].Text);

            game.Press(Keys.Escape);
            game.WaitFor<MainMenuScreen>();
        }
        finally
        {
            Dashboard.musicVolume = music;
            Dashboard.effectsVolume = effects;
            // Writing the fields alone does not reach the player, so the restored music volume is
            // applied again.
            SoundManager.ChangeMusicVolume();
        }
    }

    [Fact]
    public void CreditsOpenFromOptionsAndBackReturnsThere()
    {
        MainMenuScreen main = game.ToMainMenu();
        game.Select(main, 2);
        game.Press(Keys.Enter);
        OptionsMenuScreen options = game.WaitFor<OptionsMenuScreen>();
        game.Select(options, 2);
        game.Press(Keys.Enter);
        game.WaitFor<CreditsMenuScreen>();

        // Enter on the credits returns to the options screen rather than to the main menu.
        game.Press(Keys.Enter);
        game.WaitFor<OptionsMenuScreen>();
        game.Press(Keys.Escape);
        game.WaitFor<MainMenuScreen>();
    }

    [Fact]
    public void BuyInTrialAsksToSignInAndTheGameStaysATrial()
    {
        MainMenuScreen main = game.ToMainMenu();
        game.Select(main, 3);
        game.Press(Keys.Enter);
        game.WaitFor<MessageBoxScreen>();

        // Accepting the sign-in message returns to the main menu; the game stays a trial and still
        // offers Buy.
        game.Press(Keys.Enter);
        game.WaitFor<MainMenuScreen>();
        Assert.True(Guide.IsTrialMode);
        Assert.Contains("Buy", GameFixture.Entries(main).Select(e => e.Text));
    }

    [Fact]
    public void IslandsMenuListsTheIslandsRefusesALockedOneAndCyclesTheDifficulty()
    {
        MainMenuScreen main = game.ToMainMenu();
        game.Select(main, 0);
        game.Press(Keys.Enter);
        LevelsMenuScreen islands = game.WaitFor<LevelsMenuScreen>();
        Assert.Equal(new[] { "Difficulty: Captain", "Tutorial", "Squared Island", "Twin Coves", "Pirate Island", "Tranquil Keys", "Escarp Island",
                             "Conch", "Skull Island", "One River", "Moat Island", "Two Rivers", "Lost" },
                     GameFixture.Entries(islands).Select(e => e.Text));

        // Island 5 is locked in the default progress.
        game.Select(islands, 5);
        game.Press(Keys.Enter);
        // A locked island keeps the islands menu on top, and the refusal appears only as floating
        // text in EffectsManager's private list.
        Assert.Same(islands, game.Top);
        IList texts = (IList)typeof(EffectsManager).GetField("textList", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        Assert.Contains(texts.Cast<object>(), t => (string)t.GetType().GetField("text").GetValue(t) == "Complete Earlier Islands to Unlock");

        game.Select(islands, 0);
        string[] seen = new string[3];
        // The cycle runs Captain, Pirate King, Cabin Boy and back to Captain, so three presses end
        // where they began.
        for (int i = 0; i < 3; i++)
        {
            game.Press(Keys.Enter);
            seen[i] = GameFixture.Entries(islands)[0].Text;
        }
        Assert.Equal(new[] { "Difficulty: Pirate King", "Difficulty: Cabin Boy", "Difficulty: Captain" }, seen);

        game.Press(Keys.Escape);
        game.WaitFor<MainMenuScreen>();
    }

    [Fact]
    public void FinishingAnIslandGroupShowsTheNewIslandsNoticeAndAClosesIt()
    {
        game.ToMainMenu();
        // Islands 1 to 3 are completed and island 4 is finished, which opens index 4 and shows the
        // notice.
        WithIslandCompleted(3, 4, () =>
        {
            game.WaitFor<LevelOpenedScreen>();
            Assert.Equal(LevelPlayStatus.unlocked, Files.HighScoreData.Status[4]);

            game.Press(Buttons.A);
            game.WaitFor<LevelsMenuScreen>();
            game.Press(Keys.Escape);
            game.WaitFor<MainMenuScreen>();
        });
    }

    [Fact]
    public void FinishingTheLastIslandShowsTheGameCompleteNoticeAndOpensNightmare()
    {
        game.ToMainMenu();
        // Finishing island 12 with the 11 before it completed is a finish of the whole game.
        WithIslandCompleted(11, 12, () =>
        {
            game.WaitFor<GameCompleteScreen>();
            game.Press(Buttons.A);
            LevelsMenuScreen islands = game.WaitFor<LevelsMenuScreen>();

            game.Select(islands, 0);
            // Nightmare joins the cycle only after the game is complete; at most four presses are
            // tried before the assertion.
            for (int i = 0; i < 4 && GameFixture.Entries(islands)[0].Text != "Difficulty: Nightmare"; i++)
                game.Press(Keys.Enter);
            Assert.Equal("Difficulty: Nightmare", GameFixture.Entries(islands)[0].Text);
            // A few frames are run so the Nightmare emitter can produce particles before its count
            // is checked.
            game.Frames(5);
            // The screen's private emitter handle indexes EmitterManager's static list, which is
            // read by reflection down to the emitter's particle count.
            int handle = (int)typeof(LevelsMenuScreen).GetField("emitterHandleNightmare", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(islands);
            object emitterData = ((IList)typeof(EmitterManager).GetField("emitterList", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))[handle];
            object emitter = emitterData.GetType().GetField("emitter").GetValue(emitterData);
            Assert.True((int)emitter.GetType().GetProperty("ActiveParticlesCount").GetValue(emitter) > 0);

            game.Press(Keys.Escape);
            game.WaitFor<MainMenuScreen>();
        });
    }
}
