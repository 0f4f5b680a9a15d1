using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    #region Tabs

    /// <summary>
    /// For the HELP tab only
    /// </summary>
    class TabHelp : ToggleButton
    {
        /// <summary>
        /// Help tab button; both colours are white, so selecting or deselecting it never changes
        /// its tint.
        /// </summary>
        public TabHelp(ChildTextureID textureInitialState, ChildTextureID textureSecondaryState, ChildTextureID texturePointerIcon, Vector2 drawPosition, int footprint)
            : base(textureInitialState, textureSecondaryState, texturePointerIcon, drawPosition)
        {
            // Footprint is stored before any Initialise call so the base setup can read it.
            ActorFootprint = footprint;
            ColourWhenSelected = Color.White;
            ColourWhenUnselected = Color.White;
            ButtonColour = ColourWhenUnselected;
        }


        /// <summary>
        /// The colour is set before base.Initialise runs, and the animation offset is added after
        /// it, since the base call sets AnimationPosition and would overwrite an earlier offset.
        /// </summary>
        public override void Initialise(GameplayScreen gameplayScreen, ScreenButtonsID buttonID, ScreenButtonsID left, ScreenButtonsID right, ScreenButtonsID up, ScreenButtonsID down, RedBoxID redbox)
        {
            ButtonColour = ColourWhenSelected;
            base.Initialise(gameplayScreen,buttonID,left,right,up,down,redbox);
            // Shifts the animation 197 pixels right and 6 down from where the base placed it.
            AnimationPosition += new Vector2(197, 6);
        }


        /// <summary>
        /// Remembers this tab as the last one viewed, and clears any actor selection unless the
        /// current turret is a blank placeholder.
        /// </summary>
        public override void doSelectThisButton()
        {
            //tha previous screen button
            gameplayScreen.ScreenButtonsIDLastTabViewed = ScreenButtonID;
            
            //deselect - previous tab and select this type
            gameplayScreen.selectedActorTypeID = ActorTypeID.exitTabs;
            // Setting exitTabs first means the reset deselects the previous tab instead of
            // reselecting a real actor type.
            gameplayScreen.ResetSelectActorButtonBehaviour();

            //set this is drawn in the game loop
            gameplayScreen.TabInDrawLoop = this;

            //deselect current object
            if (gameplayScreen.currSelTurret is BlankTurret)
            {  //do nothing
            }
            else
            {
                gameplayScreen.DeselectActor();
            }

            //default stuff
            base.doSelectThisButton();

            
        }

        /// <summary>
        /// Emergency text is drawn before the base tab, the help for the button viewed before help
        /// is drawn after it, and the red box is drawn last so it sits on top.
        /// </summary>
        public override void DrawTabInGameLoop(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            //Other stuff needed for emergency mode
            if (gameplayScreen.isEmergencyModeOn)
            {
                spriteBatch.DrawString(spriteFont, "Emergency Targeting On", Dashboard.hudEmergencyTargetingS, Dashboard.ColorTabsRed);
            }

            //default stuff
            base.DrawTabInGameLoop(elapsedTime,spriteBatch,spriteFont);

            //we use this to cycle through the items shown in help and enemy modes
            gameplayScreen.ScreenButtons[(int)gameplayScreen.ScreenButtonsIDBeforeHelpViewed].DrawHelp(elapsedTime, spriteBatch, spriteFont);

            //this draws the redbox - lerp doesn't belong in this utility method!
            gameplayScreen.currentRedBoxLerp.Draw(elapsedTime, spriteBatch, spriteFont);
        }


        //MOVEMENT - using keyboard, joypad, mouse, touch

        public override void ScreenButtonsMovementEvent(ScreenButtonsID gotoButton)
        {
            //not yet assigned
            if (gotoButton == ScreenButtonsID.blank)
                return;

            //1. Buttonn on map or ship viewing - move along the screen buttons array
            if ((int)gotoButton < 12)
            {
                // Indexes below 12 are map or ship buttons: they move the cursor only and do not
                // change which tab is drawn.
                gameplayScreen.GoToScreenButton(gotoButton);
                return;
            }

            //2. Button in tabs or help screen
            //Actiuvate tab that we are moving to
            gameplayScreen.TabInDrawLoop = gameplayScreen.ScreenButtons[(int)gotoButton];

            //Go to it and fire that tab
            gameplayScreen.GoToScreenButton(gotoButton);
        }   //end of method

    }   //end of class

    
    #endregion

}
