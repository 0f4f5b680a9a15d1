using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using HornSwaggerRTS;
using ProjectMercury.Renderers;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Extends PrecessInput class to simplified code for the UI part and the buttons
    /// </summary>
    public class ProcessInputScreenButtons :  ProcessInput
    {
        /// <summary>
        /// Adds no behaviour of its own; it only passes the gameplay screen through so subclasses
        /// can override single input handlers.
        /// </summary>
        public ProcessInputScreenButtons(GameplayScreen gameplayScreen)
            : base(gameplayScreen)
        {
 
        }
    }
}
