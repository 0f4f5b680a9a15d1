using System;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Options menu: music and effects volume, and the credits. Cancel goes back.
    /// </summary>
    class OptionsMenuScreen : MenuScreen
    {
        #region Fields

        /// <summary>
        /// Gold added to every island's starting money.
        /// </summary>
        public static int cheatGoldAmount = 0;

        MenuEntry musicVolumeMenuEntry;
        MenuEntry effectsVolumeMenuEntry;
        MenuEntry creditsMenuEntry;

        #endregion

        #region Initialization

        /// <summary>
        /// Constructor fills in the menu contents.
        /// </summary>
        public OptionsMenuScreen()
            : base("Options")
        {
            // Create our menu entries.
            musicVolumeMenuEntry = new MenuEntry("");
            effectsVolumeMenuEntry = new MenuEntry("");
            creditsMenuEntry = new MenuEntry("Credits");
            SetMenuEntryText();

            // Hook up menu event handlers.
            musicVolumeMenuEntry.Selected += MusicVolumeMenuEntrySelected;
            effectsVolumeMenuEntry.Selected += EffectsVolumeMenuEntrySelected;
            creditsMenuEntry.Selected += CreditsMenuEntrySelected;

            // Add entries to the menu.
            MenuEntries.Add(musicVolumeMenuEntry);
            MenuEntries.Add(effectsVolumeMenuEntry);
            MenuEntries.Add(creditsMenuEntry);
            positionTopMenuItem = DashboardMenu.positionTopMenuItem_Options;
        }

        #endregion

        #region Handle Input

        /// <summary>
        /// Fills in the volume entries from the current settings.
        /// </summary>
        void SetMenuEntryText()
        {
            musicVolumeMenuEntry.Text = "Music Volume: " + Dashboard.musicVolume;
            effectsVolumeMenuEntry.Text = "Effects Volume: " + Dashboard.effectsVolume;
        }

        /// <summary>
        /// Raises the music volume a step at a time, wrapping from 100 back to 0.
        /// </summary>
        void MusicVolumeMenuEntrySelected(object sender, EventArgs e)
        {
            Dashboard.musicVolume += 10;
            if (Dashboard.musicVolume > 100)
                Dashboard.musicVolume = 0;
            SoundManager.ChangeMusicVolume();
            SoundManager.PlaySound(SoundID.menu_value_01);
            SetMenuEntryText();
        }

        /// <summary>
        /// Raises the effects volume a step at a time, wrapping from 100 back to 0.
        /// </summary>
        void EffectsVolumeMenuEntrySelected(object sender, EventArgs e)
        {
            Dashboard.effectsVolume += 10;
            if (Dashboard.effectsVolume > 100)
                Dashboard.effectsVolume = 0;
            SoundManager.ChangeSoundVolume();
            // Played after the change, so the player hears the new level.
            SoundManager.PlaySound(SoundID.menu_value_01);
            SetMenuEntryText();
        }

        /// <summary>
        /// Event handler for when the Credits menu entry is selected.
        /// </summary>
        void CreditsMenuEntrySelected(object sender, EventArgs e)
        {
            ScreenManager.AddScreen(new CreditsMenuScreen());
        }

        #endregion
    }
}
