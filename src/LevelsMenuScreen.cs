/*
 * Builds the island selection menu as a difficulty entry followed by twelve level entries, listed
 * in a fixed order that does not follow their letters. Choosing a level checks its unlock status
 * in the save data, starts the loading screen, and places a new level object of the matching class
 * in GameplayScreen.currentLevel. The difficulty is held in a field that starts from
 * StaticHub.currentDifficulty and is written back there on each change. The Nightmare particle
 * emitter is present only while Nightmare is the displayed difficulty, and it is killed when the
 * screen unloads. Once the screen has finished transitioning on, Update raises game-complete or
 * new-levels notices.
 */
namespace HornSwaggerRTS
{
    #region using statements

    using System;
    using Microsoft.Xna.Framework;

    #endregion

    /// <summary>
    /// Levels selection menu
    /// </summary>
    class LevelsMenuScreen : MenuScreen
    {
        #region String constants for different difficulty modes

        private const string diffEasy = "Cabin Boy";

        private const string diffMed = "Captain";

        private const string diffHard = "Pirate King";

        private const string diffNightmare = "Nightmare";

        #endregion

        /// <summary>
        /// Seeded from StaticHub.currentDifficulty in the constructor; DifficultyMenuEntrySelected
        /// steps it and copies it back.
        /// </summary>
        private DifficultySetting difficultySetting;

        #region Menus
        /// <summary>
        /// Kept as a field so SetDifficultyMenuEntryText can rewrite its text after each change of
        /// difficulty.
        /// </summary>
        private MenuEntry difficultyMenuEntry;
        #endregion

        #region Emitters

        /// <summary>
        /// Emitter for the Nightmare difficulty
        /// </summary>
        private int emitterHandleNightmare = -1;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public LevelsMenuScreen()
            : base("Islands")
        {
            // Level titles and blurbs are static. A null title on Level_a is taken to mean that
            // none of the twelve have been filled yet, so later constructions of this screen skip
            // these calls.
            if (Level_a.title == null)
            {
                Level_a.InitialiseForMenu();
                Level_b.InitialiseForMenu();
                Level_c.InitialiseForMenu();
                Level_d.InitialiseForMenu();
                Level_e.InitialiseForMenu();
                Level_f.InitialiseForMenu();
                Level_g.InitialiseForMenu();
                Level_h.InitialiseForMenu();
                Level_i.InitialiseForMenu();
                Level_j.InitialiseForMenu();
                Level_k.InitialiseForMenu();
                Level_l.InitialiseForMenu();
            }

            difficultySetting = StaticHub.currentDifficulty;

            #region Entries

            #region Difficulty
            // Created with empty text because SetDifficultyMenuEntryText fills it at once. That
            // call must come after difficultySetting is assigned above.
            difficultyMenuEntry = new MenuEntry("");
            SetDifficultyMenuEntryText();
            #endregion

            #region Level D
            // The first argument is the external level number from 1 to 12, in display order. The
            // letter chooses which Level_ class LevelMenuEntrySelected builds, so the numbers and
            // letters differ: Level_d is number 1 and Level_a is number 2.
            MenuEntry menuLevelLevel_d = new MenuEntry(1, 'd', Level_d.title, Level_d.blurb, TextureID.backgroundLevel_d, _gameFileManager);
            #endregion

            #region Level A
            MenuEntry menuLevelLevel_a = new MenuEntry(2, 'a', Level_a.title, Level_a.blurb, TextureID.backgroundLevel_a, _gameFileManager);
            #endregion

            #region Level G
            MenuEntry menuLevelLevel_g = new MenuEntry(3, 'g', Level_g.title, Level_g.blurb, TextureID.backgroundLevel_g, _gameFileManager);
            #endregion

            #region Level I
            MenuEntry menuLevelLevel_i = new MenuEntry(4, 'i', Level_i.title, Level_i.blurb, TextureID.backgroundLevel_i, _gameFileManager);
            #endregion

            #region Level C
            MenuEntry menuLevelLevel_c = new MenuEntry(5, 'c', Level_c.title, Level_c.blurb, TextureID.backgroundLevel_c, _gameFileManager);
            #endregion

            #region Level F
            MenuEntry menuLevelLevel_f = new MenuEntry(6, 'f', Level_f.title, Level_f.blurb, TextureID.backgroundLevel_f, _gameFileManager);
            #endregion

            #region Level J
            MenuEntry menuLevelLevel_j = new MenuEntry(7, 'j', Level_j.title, Level_j.blurb, TextureID.backgroundLevel_j, _gameFileManager);
            #endregion

            #region Level H
            MenuEntry menuLevelLevel_h = new MenuEntry(8, 'h', Level_h.title, Level_h.blurb, TextureID.backgroundLevel_h, _gameFileManager);
            #endregion

            #region Level E
            MenuEntry menuLevelLevel_e = new MenuEntry(9, 'e', Level_e.title, Level_e.blurb, TextureID.backgroundLevel_e, _gameFileManager);
            #endregion

            #region Level B
            MenuEntry menuLevelLevel_b = new MenuEntry(10, 'b', Level_b.title, Level_b.blurb, TextureID.backgroundLevel_b, _gameFileManager);
            #endregion

            #region Level K
            MenuEntry menuLevelLevel_k = new MenuEntry(11, 'k', Level_k.title, Level_k.blurb, TextureID.backgroundLevel_k, _gameFileManager);
            #endregion

            #region Level L
            MenuEntry menuLevelLevel_l = new MenuEntry(12, 'l', Level_l.title, Level_l.blurb, TextureID.backgroundLevel_l, _gameFileManager);
            #endregion

            #region Back
            MenuEntry menuBackButton = new MenuEntry("    Back");
            #endregion

            #endregion

            #region Events
            difficultyMenuEntry.Selected += DifficultyMenuEntrySelected;
            menuLevelLevel_d.Selected += LevelMenuEntrySelected;
            menuLevelLevel_a.Selected += LevelMenuEntrySelected;
            menuLevelLevel_g.Selected += LevelMenuEntrySelected;
            menuLevelLevel_i.Selected += LevelMenuEntrySelected;
            menuLevelLevel_c.Selected += LevelMenuEntrySelected;
            menuLevelLevel_f.Selected += LevelMenuEntrySelected;
            menuLevelLevel_j.Selected += LevelMenuEntrySelected;
            menuLevelLevel_h.Selected += LevelMenuEntrySelected;
            menuLevelLevel_e.Selected += LevelMenuEntrySelected;
            menuLevelLevel_b.Selected += LevelMenuEntrySelected;
            menuLevelLevel_k.Selected += LevelMenuEntrySelected;
            menuLevelLevel_l.Selected += LevelMenuEntrySelected;
            // MenuScreen's OnCancel(object, EventArgs) overload lets cancelling serve as a
            // Selected handler.
            menuBackButton.Selected += OnCancel;
            #endregion

            #region Add

            // The order of adding sets both the on-screen order and the index used by
            // selectedEntry. The difficulty entry sits at index 0, and the level numbered n sits
            // at index n.
            MenuEntries.Add(difficultyMenuEntry);
            MenuEntries.Add(menuLevelLevel_d);
            MenuEntries.Add(menuLevelLevel_a);
            MenuEntries.Add(menuLevelLevel_g);
            MenuEntries.Add(menuLevelLevel_i);
            MenuEntries.Add(menuLevelLevel_c);
            MenuEntries.Add(menuLevelLevel_f);
            MenuEntries.Add(menuLevelLevel_j);
            MenuEntries.Add(menuLevelLevel_h);
            MenuEntries.Add(menuLevelLevel_e);
            MenuEntries.Add(menuLevelLevel_b);
            MenuEntries.Add(menuLevelLevel_k);
            MenuEntries.Add(menuLevelLevel_l);
            // Replaces the default top position set by the MenuScreen constructor.
            positionTopMenuItem = DashboardMenu.positionTopMenuItem_Levels;

            // selectedEntry starts at 0 in the base class, so adding the last level number puts
            // the cursor on that level. For example, lastLevelPlayed 3 gives index 3, the Level_g
            // entry. A value of 0 leaves the cursor on the difficulty entry.
            selectedEntry = selectedEntry + StaticHub.lastLevelPlayed;
            #endregion
        }

        #endregion

        #region Handle Menu Selections

        /// <summary>
        /// Shared by all twelve level entries; the sender tells which entry was chosen.
        /// </summary>
        private void LevelMenuEntrySelected(object sender, EventArgs e)
        {
            MenuEntry menuEntry = (MenuEntry)sender;
            // Converts the 1-based external number to a 0-based Status index, e.g. the Level_d
            // entry (number 1) reads Status[0].
            int levelNumber = menuEntry.levelExternal-1;
            // A locked level shows a red stationary message with the blocked sound and returns
            // before any screen loads, so lastLevelPlayed stays unchanged.
            if (_gameFileManager.HighScoreData.Status[levelNumber] == LevelPlayStatus.locked)
            {
                Vector2 position = new Vector2(840, 220);
                string text = "Complete Earlier Islands to Unlock";
                EffectsManager.CreateEffect_Generic_Stationary(position, text, Color.Red, SoundID.blocked_01);
                return;
            }
            // the gameplay screen for the chosen level
            GameplayScreen gameplayScreen = new GameplayScreen();

            // the loading screen draws a message while the game is loading
            LoadingScreen.Load(ScreenManager, true, new GameScreen[] { gameplayScreen });
            // Lets the next construction of this menu place the cursor on this level.
            StaticHub.lastLevelPlayed = menuEntry.levelExternal;
            InputState.GameplayScreenActive = true;
            // The letter chooses the level class, and each class is given the new gameplayScreen.
            // An unrecognised letter throws only after LoadingScreen.Load has run and
            // lastLevelPlayed has been set.
            if (menuEntry.levelInternal == 'a')
            {
                GameplayScreen.currentLevel = new Level_a(gameplayScreen);
            }
            else if (menuEntry.levelInternal == 'b')
            {
                GameplayScreen.currentLevel = new Level_b(gameplayScreen);
            }
            else if (menuEntry.levelInternal == 'c')
            {
                GameplayScreen.currentLevel = new Level_c(gameplayScreen);
            }
            else if (menuEntry.levelInternal == 'd')
            {
                GameplayScreen.currentLevel = new Level_d(gameplayScreen);
            }
            else if (menuEntry.levelInternal == 'e')
            {
                GameplayScreen.currentLevel = new Level_e(gameplayScreen);
            }
            else if (menuEntry.levelInternal == 'f')
            {
                GameplayScreen.currentLevel = new Level_f(gameplayScreen);
            }
            else if (menuEntry.levelInternal == 'g')
            {
                GameplayScreen.currentLevel = new Level_g(gameplayScreen);
            }
            else if (menuEntry.levelInternal == 'h')
            {
                GameplayScreen.currentLevel = new Level_h(gameplayScreen);
            }
            else if (menuEntry.levelInternal == 'i')
            {
                GameplayScreen.currentLevel = new Level_i(gameplayScreen);
            }
            else if (menuEntry.levelInternal == 'j')
            {
                GameplayScreen.currentLevel = new Level_j(gameplayScreen);
            }
            else if (menuEntry.levelInternal == 'k')
            {
                GameplayScreen.currentLevel = new Level_k(gameplayScreen);
            }
            else if (menuEntry.levelInternal == 'l')
            {
                GameplayScreen.currentLevel = new Level_l(gameplayScreen);
            }
            else
            {
                throw new Exception("Level not known");
            }
            // Initialise is given the external number, not the letter.
            GameplayScreen.currentLevel.Initialise(menuEntry.levelExternal);
        }

        #endregion

        #region Updaters

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // see other screens if there is any
            if (TransitionPosition == 0)
            {
                // Runs only once TransitionPosition reaches zero, and at most one notice is raised
                // per frame. If both flags are set, the completion screen comes first and the
                // new-levels check waits for a later frame.
                if (_gameFileManager.NeedToTellPlayerGameIsComplete)
                {
                    _gameFileManager.AcknowledgeGameIsComplete();
                    ScreenManager.AddScreen(new GameCompleteScreen());
                    // Enabling Nightmare widens the cycle in DifficultyMenuEntrySelected from
                    // three settings to four.
                    StaticHub.isNightmareEnabled = true;
                }
                else if (_gameFileManager.NeedToTellPlayerNewLevelsAvailable)
                {
                    _gameFileManager.AcknowledgeNewLevelsAvailable();

                    ScreenManager.AddScreen(new LevelOpenedScreen());
                }
            }

            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
        }
        #endregion

        #region Unload

        public override void UnloadContent()
        {
            // KillEmitter's return value replaces the stored handle, so the Nightmare effect does
            // not remain after this screen unloads.
            emitterHandleNightmare = EmitterManager.KillEmitter(emitterHandleNightmare);
        }

        #endregion

        #region Difficulty Text And Event Handling

        /// <summary>
        /// Sets the Difficulty Menu Entry text and the Nightmare emitter.
        /// </summary>
        private void SetDifficultyMenuEntryText()
        {
            // Each non-Nightmare case kills the emitter. Nightmare creates one only while the
            // handle is -1, its initial value, so repeated calls do not stack emitters.
            switch (difficultySetting)
            {
                case DifficultySetting.CabinBoy:
                    difficultyMenuEntry.Text = "Difficulty: Cabin Boy";
                    emitterHandleNightmare = EmitterManager.KillEmitter(emitterHandleNightmare);
                    break;
                case DifficultySetting.Captain:
                    difficultyMenuEntry.Text = "Difficulty: Captain";
                    emitterHandleNightmare = EmitterManager.KillEmitter(emitterHandleNightmare);
                    break;
                case DifficultySetting.PirateKing:
                    difficultyMenuEntry.Text = "Difficulty: Pirate King";
                    emitterHandleNightmare = EmitterManager.KillEmitter(emitterHandleNightmare);
                    break;
                case DifficultySetting.Nightmare:
                    difficultyMenuEntry.Text = "Difficulty: Nightmare";
                    if (emitterHandleNightmare == -1)
                    {
                        emitterHandleNightmare =
                            EmitterManager.CreateEmitter(
                            EmitterType.Nightmare, DashboardMenu.positionNightmareEmitter, null);
                    }
                    break;
            }
        }

        /// <summary>
        /// Event handler for when the difficulty menu entry is selected.
        /// </summary>
        void DifficultyMenuEntrySelected(object sender, EventArgs e)
        {
            // The enum is stepped and then wrapped by comparing integer values. For example, if
            // Nightmare is not enabled, stepping past PirateKing gives a value above it, which
            // wraps to CabinBoy. If it is enabled, Nightmare is shown first and the next press
            // wraps.
            difficultySetting++;
            if (StaticHub.isNightmareEnabled)
            {
                if ((int)difficultySetting > (int)DifficultySetting.Nightmare)
                {
                    difficultySetting = DifficultySetting.CabinBoy;
                }
            }
            else
            {
                if ((int)difficultySetting > (int)DifficultySetting.PirateKing)
                {
                    difficultySetting = DifficultySetting.CabinBoy;
                }
            }
            // Written back before the text is refreshed so that StaticHub holds the newly chosen
            // setting.
            StaticHub.currentDifficulty = difficultySetting;
            SetDifficultyMenuEntryText();
        }

        #endregion
    }
}
