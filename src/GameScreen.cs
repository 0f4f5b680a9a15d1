using Microsoft.Xna.Framework;
using System;


namespace HornSwaggerRTS
{
    /// <summary>
    /// Base for every screen. It tracks the on/off transition and the lifecycle state.
    /// ScreenManager must be set before Update or ExitScreen, since both call it without a null
    /// check.
    /// </summary>
    public abstract class GameScreen
    {
        #region Properties


        /// <summary>
        /// Normally when one screen is brought up over the top of another,
        /// the first screen will transition off to make room for the new
        /// one. This property indicates whether the screen is only a small
        /// popup, in which case screens underneath it do not need to bother
        /// transitioning off.
        /// </summary>
        public ScreenManager ScreenManager{ get{return screenManager;} internal set{screenManager = value;}}
        public bool IsPopup{get{return isPopup;} protected set{isPopup = value;}}
        public TimeSpan TransitionOnTime{get{return transitionOnTime;} protected set{transitionOnTime = value;}}
        public TimeSpan TransitionOffTime{get{return transitionOffTime;} protected set{transitionOffTime = value;}}
        public float TransitionPosition{get{return transitionPosition;} protected set{transitionPosition = value;}}
        /// <summary>
        /// Maps position 0..1 to opacity 255..0. A position of 0.5 gives 255 − 127.5, which
        /// truncates to 127. The clamp in UpdateTransition keeps the byte cast in range.
        /// </summary>
        public byte TransitionAlpha { get { return (byte)(255 - (TransitionPosition * 255)); } }
        public ScreenState ScreenState{get{return screenState;} protected set{screenState = value;}}
        public bool IsExiting{get{return isExiting;} protected internal set{isExiting = value;}}
        /// <summary>
        /// Reflects the otherScreenHasFocus value from the most recent Update call, not the current
        /// frame.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return !otherScreenHasFocus && 
                        (screenState == ScreenState.TransitionOn ||
                         screenState == ScreenState.Active);
            }
        }

        #endregion

        #region Fields

        // Indicates how long the screen takes to
        // transition on when it is activated.
        TimeSpan transitionOnTime = TimeSpan.Zero;
        // Indicates how long the screen takes to transition
        // off when it is deactivated.
        TimeSpan transitionOffTime = TimeSpan.Zero;
        // Gets the current position of the screen transition, ranging
        // from zero (fully active, no transition) to one (transitioned
        // fully off to nothing).
        private float transitionPosition = 1;
        /// <summary>
        /// Same object as the ScreenManager property. Assignments through either one are shared.
        /// </summary>
        public ScreenManager screenManager;
        private ScreenState screenState;
        private bool otherScreenHasFocus;
        private bool isPopup;
        private bool isExiting;

        protected GameFileManager _gameFileManager;

        #endregion


        #region Public Methods

        /// <summary>
        /// Initialize the screen and fetch the game file manager service.
        /// </summary>
        public virtual void Initialize()
        {
            // Each screen fetches the file manager on its own. Subclasses that override this must
            // call the base method to get it.
            _gameFileManager = (GameFileManager)Game1.GameServices.GetService(typeof(GameFileManager));
        }


        /// <summary>
        /// Load graphics content for the screen.
        /// </summary>
        public virtual void LoadContent() { }


        /// <summary>
        /// Unload content for the screen.
        /// </summary>
        public virtual void UnloadContent() { }


        /// <summary>
        /// Allows the screen to run logic, such as updating the transition position.
        /// Unlike HandleInput(), this method is called regardless of whether the screen
        /// is active, hidden, or in the middle of a transition.
        /// </summary>
        public virtual void Update(GameTime gameTime, bool otherScreenHasFocus, 
                                   bool coveredByOtherScreen)
        {
            // Stored for IsActive.
            this.otherScreenHasFocus = otherScreenHasFocus;

            // Exiting outranks being covered, so a covered screen that is exiting still runs its
            // transition and gets removed.
            if (isExiting)
            {
                // If the screen is going away to die, it should transition off.
                screenState = ScreenState.TransitionOff;

                // Removal happens only once the off transition reaches 1. Until then the screen
                // keeps drawing and updating while fading out.
                if (!UpdateTransition(gameTime, transitionOffTime, 1))
                {
                    // When the transition finishes, remove the screen.
                    screenManager.RemoveScreen(this);
                }
            }
            else if (coveredByOtherScreen)
            {
                // If the screen is covered by another, it should transition off.
                if (UpdateTransition(gameTime, transitionOffTime, 1))
                {
                    // Still busy transitioning.
                    screenState = ScreenState.TransitionOff;
                }
                else
                {
                    // Transition finished!
                    screenState = ScreenState.Hidden;
                }
            }
            else
            {
                // Otherwise the screen should transition on and become active.
                if (UpdateTransition(gameTime, transitionOnTime, -1))
                {
                    // Still busy transitioning.
                    screenState = ScreenState.TransitionOn;
                }
                else
                {
                    // Transition finished!
                    screenState = ScreenState.Active;
                }
            }
        }


        /// <summary>
        /// Helper for updating the screen transition position.
        /// </summary>
        private bool UpdateTransition(GameTime gameTime, TimeSpan time, int direction)
        {
            // How much should we move by?
            float transitionDelta;

            // A zero duration makes the step a full 1, so the transition finishes in a single
            // update.
            if (time == TimeSpan.Zero)
                transitionDelta = 1;
            else
                transitionDelta = (float)(gameTime.ElapsedGameTime.TotalMilliseconds /
                                          time.TotalMilliseconds);

            // Update the transition position.
            transitionPosition += transitionDelta * direction;

            // Did we reach the end of the transition?
            if (((direction < 0) && (transitionPosition <= 0)) || ((direction > 0) && (transitionPosition >= 1)))
            {
                // Clamping removes overshoot from the last step so the position stays within 0..1.
                transitionPosition = MathHelper.Clamp(transitionPosition, 0, 1);
                return false;
            }

            // Otherwise we are still busy transitioning.
            return true;
        }


        /// <summary>
        /// Allows the screen to handle user input. Unlike Update, this method
        /// is only called when the screen is active, and not when some other
        /// screen has taken the focus.
        /// </summary>
        public virtual void HandleInput(InputState input) { }

        /// <summary>
        /// This is called when the screen should draw itself.
        /// </summary>
        public virtual void Draw(GameTime gameTime) { }

        /// <summary>
        /// Tells the screen to go away.
        /// </summary>
        public void ExitScreen()
        {
            // With no off transition the screen is removed at once and isExiting is never set.
            // Otherwise Update fades it out and removes it.
            if (TransitionOffTime == TimeSpan.Zero)
            {
                // If the screen has a zero transition time, remove it immediately.
                screenManager.RemoveScreen(this);
            }
            else
            {
                // Otherwise flag that it should transition off and then exit.
                isExiting = true;
            }
        }

        #endregion
    }
}
