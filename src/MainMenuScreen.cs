/*
 * Builds the title menu with Play, Controls, Options, Buy and Exit entries. Their Selected
 * handlers push the levels, controls or options screens, the marketplace or sign-in flow, or an
 * exit confirmation onto the ScreenManager. Update removes the Buy entry once the game is out of
 * trial mode. It also uses a timer counted from the screen's first update to start the seawash
 * sound, the seagulls and then the music, each once. Sign-in and purchase checks go through the
 * XNA Gamer and Guide APIs for the player at InputState.playerIndex.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace HornSwaggerRTS
{


    class MainMenuScreen : MenuScreen
    {
        #region Fields

        MenuEntry playGameMenuEntry;
        MenuEntry tutorialMenuEntry;
        MenuEntry controlsMenuEntry;
        MenuEntry optionsMenuEntry;
        MenuEntry purchaseMenuEntry;
        MenuEntry exitMenuEntry;
        #endregion

        /// <summary>
        /// Counts seconds since this screen's first Update. Each triggered flag below makes its
        /// sound cue start only once per screen instance.
        /// </summary>
        float timer = 0;
        bool triggeredMusic = false;
        bool triggeredSeawash = false;
        bool triggeredSeagulls = false;

        #region Initialization


        /// <summary>
        /// Constructor fills in the menu contents.
        /// </summary>
        public MainMenuScreen()
            : base("Horn Swaggle Islands")
        {
            // Create our menu entries.
            playGameMenuEntry = new MenuEntry("Play");
            tutorialMenuEntry = new MenuEntry("Tutorial");
            controlsMenuEntry = new MenuEntry("Controls");
            optionsMenuEntry = new MenuEntry("Options");
            purchaseMenuEntry = new MenuEntry("Buy");

            exitMenuEntry = new MenuEntry("Exit");

            // Hook up menu event handlers.
            playGameMenuEntry.Selected += PlayGameMenuEntrySelected;
            controlsMenuEntry.Selected += controlsMenuEntrySelected;
            optionsMenuEntry.Selected += OptionsMenuEntrySelected;
            purchaseMenuEntry.Selected += PurchaseMenuEntrySelected;
            exitMenuEntry.Selected += OnCancel;

            // Add entries to the menu.
            MenuEntries.Add(playGameMenuEntry);
            // The add order sets the list order. Update later removes Buy outside trial mode.
            MenuEntries.Add(controlsMenuEntry);
            MenuEntries.Add(optionsMenuEntry);
            MenuEntries.Add(purchaseMenuEntry);
            MenuEntries.Add(exitMenuEntry);
        }
        #endregion

        #region Handle Input


        /// <summary>
        /// Event handler for when the Play Game menu entry is selected.
        /// </summary>
        void PlayGameMenuEntrySelected(object sender, EventArgs e)
        {
            ScreenManager.AddScreen(new LevelsMenuScreen());
        }

        /// <summary>
        /// Event handler for when the Controls menu entry is selected.
        /// </summary>
        void controlsMenuEntrySelected(object sender, EventArgs e)
        {            
            ScreenManager.AddScreen(new ControlsMenuScreen(false));
        }

        /// <summary>
        /// Event handler for when the Options menu entry is selected.
        /// </summary>
        void OptionsMenuEntrySelected(object sender, EventArgs e)
        {            
            ScreenManager.AddScreen(new OptionsMenuScreen());
        }

        /// <summary>
        /// Event handler for when the Purchase menu entry is selected.
        /// </summary>
        void PurchaseMenuEntrySelected(object sender, EventArgs e)
        {            
            // isSignedIn becomes true only when the player can buy, even if the Guide is already
            // visible and no marketplace opens. In every other case the sign-in explanation box is
            // shown.
            bool isSignedIn = false;

            if (Gamer.SignedInGamers.Count > 0)
            {
                if (CanPlayerBuyGame((PlayerIndex)InputState.playerIndex))
                {
                    isSignedIn = true;

                    if (!Guide.IsVisible)
                    {
                        Guide.ShowMarketplace((PlayerIndex)InputState.playerIndex);
                    }
                }
            }

            if (!isSignedIn)
            {
                string message = "To unlock the full game you will now\n" +
                                 "be asked to sign in with an account\n" +
                            "that allows purchases to be made.";
                MessageBoxScreen confirmMessageBox = new MessageBoxScreen(message);

                confirmMessageBox.Accepted += ConfirmPlayerSignInMessageBoxAccepted;
                ScreenManager.AddScreen(confirmMessageBox);
            }
        }

        void ConfirmPlayerSignInMessageBoxAccepted(object sender, EventArgs e)
        {
            // Opens the sign-in guide with one pane. Passing false allows local profiles as well
            // as Live accounts.
            Guide.ShowSignIn(1, false);
        }

        public static bool CanPlayerBuyGame(PlayerIndex player)
        {
            // The PlayerIndex indexer can return null when no gamer is signed in on that
            // controller, which the check below handles.
            SignedInGamer gamer = Gamer.SignedInGamers[player];

            if (gamer == null)
            {
                return false;
            }

            if (!gamer.IsSignedInToLive)
            {
                return false;
            }

            // A Live sign-in is required first, and then the purchase-content privilege decides
            // the result.
            return gamer.Privileges.AllowPurchaseContent;
        }

        public static string GetPlayerName(PlayerIndex player)
        {
            bool isSignedIn = false;

            string gamertag = string.Empty;

            if (Gamer.SignedInGamers.Count > 0)
            {
                // Scans every signed-in gamer for the one on this controller. If none matches, the
                // fallback text is returned.
                for (int counter = 0; counter < Gamer.SignedInGamers.Count; counter++)
                {
                    SignedInGamer gamer = Gamer.SignedInGamers[counter];
                    if (gamer.PlayerIndex == player)
                    {
                        gamertag = gamer.Gamertag;
                        isSignedIn = true;
                    }
                }
            }

            if (isSignedIn)
            {
                return gamertag;
            }
            else
            {
                return "Not Signed In";
            }
        }

        /// <summary>
        /// When the user cancels the main menu, ask if they want to exit the game.
        /// </summary>
        protected override void OnCancel()
        {
            string[] playAgainText = {"\nPlease don't leave, there are more pirates to toast!",
                                        "\nDon't leave yet, there's a pirate around that corner!",
                                        "\nI don't think there's anything good on TV.",
                                        "\nI wouldn't leave if I were you, the islands need you!",
                                        "\nOh go ahead and leave, the islands will be safer!",
                                        "\nThe pirates will laugh if you run away!",
                                        "\nThink of the glory if you could save every island!"};


            // A fresh Random, seeded from the tick count, is created on each cancel to pick one of
            // the lines.
            Random rSeed = new Random(Environment.TickCount);


            // GetUpperBound(0) + 1 is the array length, 7, and Next excludes its upper bound, so
            // any index from 0 to 6 can be chosen.
            string message = "Are you sure you want to quit the game?" + playAgainText[rSeed.Next(0, playAgainText.GetUpperBound(0) + 1)];
            MessageBoxScreen confirmExitMessageBox = new MessageBoxScreen(message);

            confirmExitMessageBox.Accepted += ConfirmExitMessageBoxAccepted;

            ScreenManager.AddScreen(confirmExitMessageBox);
        }


        /// <summary>
        /// Event handler for when the user selects ok on the "are you sure
        /// you want to exit" message box.
        /// </summary>
        void ConfirmExitMessageBoxAccepted(object sender, EventArgs e)
        {
            ScreenManager.game.Exit();
        }


        #endregion

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            //remove the purchase entry once the game is the full version
            if (!Guide.IsTrialMode)
            {
                // IndexOf returns -1 once the entry is gone, so this check can run every frame
                // without removing anything twice.
                int index = MenuEntries.IndexOf(this.purchaseMenuEntry);
                if (index != -1)
                {
                    MenuEntries.RemoveAt(index);
                }
            }

            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // The timer advances even while another screen covers this one, since nothing here
            // checks focus or coverage.
            timer += (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Each threshold is counted from the first update. Seawash starts after 0.5 s and also
            // stops any MediaPlayer song, the seagulls start after 2 s, and the music starts after
            // 4 s.
            if (timer > .5f && !triggeredSeawash)
            {
                triggeredSeawash = true;
                SoundManager.PlaySound(SoundID.ambient_seawash_01);
                MediaPlayer.Stop();
            }

            if (timer > 2f && !triggeredSeagulls)
            {
                triggeredSeagulls = true;
                SoundManager.PlaySound(SoundID.ambient_seagull_01);
            }

            if (timer > 4f && !triggeredMusic)
            {
                triggeredMusic = true;
                SoundManager.PlayMusic();
            }
        }
    }
}
