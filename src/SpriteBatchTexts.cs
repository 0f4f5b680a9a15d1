#region File Description
//-----------------------------------------------------------------------------
// SpriteBatchTexts.cs
//
// Draws the text of the popup screens. Besides plain text, a message may hold
// controller button markers and colour codes:
//   [A] [B] [X] [Y] [START]   are drawn as the button icons of the skin card,
//                             for example "[A] OK    [B] Cancel".
//   ~7words~                  draws "words" in colour 7 (see CodeColour) and
//                             then goes back to the text colour. A '~' that is
//                             not followed by a digit uses colour 7.
// Markers that have no icon, such as [LTHUMB], [BACK] or [DPAD], stay as text.
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace HornSwaggerRTS
{
    /// <summary>
    /// Draws popup messages, with button icons and coloured words, into a SpriteBatch the caller
    /// has already begun. The caller sizes its box with font.MeasureString of the whole message,
    /// which counts every marker and colour code as text. An icon takes no more room than its
    /// marker and a code takes none, so the drawn message is never wider than that measure, only
    /// a little narrower where it holds icons or codes.
    /// </summary>
    class SpriteBatchTexts
    {
        #region Fields

        /// <summary>
        /// The popup font. PopupScreen also writes its title with it.
        /// </summary>
        public SpriteFont font;

        /// <summary>
        /// The markers that have a button icon, and the icon for each. The two arrays are read
        /// together by index.
        /// </summary>
        static readonly string[] buttonMarkers = { "[A]", "[B]", "[X]", "[Y]", "[START]" };
        static readonly ChildTextureID[] buttonTextures =
        {
            ChildTextureID.A_Button,
            ChildTextureID.B_Button,
            ChildTextureID.X_Button,
            ChildTextureID.Y_Button,
            ChildTextureID.Start_Button,
        };

        /// <summary>
        /// Used for a '~' that has no digit after it, as in "~marker~".
        /// </summary>
        const int defaultCodeColour = 7;

        /// <summary>
        /// Pixels left clear on each side of a button icon.
        /// </summary>
        const float iconGap = 2;

        #endregion

        #region Initialization

        public SpriteBatchTexts()
        {
        }

        /// <summary>
        /// The name is spelt exactly as ScreenManager spells it, so the shared ContentManager
        /// hands back the font ScreenManager already loaded, with its Spacing and LineSpacing
        /// already set. A different spelling, such as "Fonts/uglyqua_23", would load a second
        /// copy without them.
        /// </summary>
        public void LoadContent(ContentManager content)
        {
            font = content.Load<SpriteFont>(@"Fonts//uglyqua_23");
        }

        #endregion

        #region Draw

        /// <summary>
        /// Draws the text with its top-left corner at pos. Lines are font.LineSpacing apart, as
        /// with DrawString. Button icons are tinted with buttonColour. The shadow pass (shadow
        /// true) draws every word in textColour and ignores the colour codes, so the whole shadow
        /// stays one colour; the main pass draws coded words in their own colour with the alpha
        /// of textColour, so they fade with the rest of the popup.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, string text, Vector2 pos, Color textColour, Color buttonColour, bool shadow)
        {
            if (string.IsNullOrEmpty(text))
                return;

            Vector2 position = pos;
            Color colour = textColour;
            bool inCode = false;
            // Start of the run of plain characters not yet drawn.
            int runStart = 0;
            int i = 0;

            while (i < text.Length)
            {
                char c = text[i];

                if (c == '\n')
                {
                    DrawRun(spriteBatch, text, runStart, i, position, colour);
                    position.X = pos.X;
                    position.Y += font.LineSpacing;
                    i++;
                    runStart = i;
                }
                else if (c == '~')
                {
                    position.X += DrawRun(spriteBatch, text, runStart, i, position, colour);
                    i++;
                    if (!inCode)
                    {
                        // An opening code: '~' and a digit, or '~' alone for the default colour.
                        int code = defaultCodeColour;
                        if (i < text.Length && text[i] >= '0' && text[i] <= '9')
                        {
                            code = text[i] - '0';
                            i++;
                        }
                        inCode = true;
                        if (!shadow)
                            colour = CodeColour(code, textColour.A);
                    }
                    else
                    {
                        // The closing '~' goes back to the text colour.
                        inCode = false;
                        colour = textColour;
                    }
                    runStart = i;
                }
                else if (c == '[')
                {
                    int button = FindButtonMarker(text, i);
                    if (button == -1)
                    {
                        // Not a button that has an icon, so it is drawn as text.
                        i++;
                        continue;
                    }
                    position.X += DrawRun(spriteBatch, text, runStart, i, position, colour);
                    position.X += DrawButton(spriteBatch, buttonTextures[button], buttonMarkers[button], position, buttonColour);
                    i += buttonMarkers[button].Length;
                    runStart = i;
                }
                else
                {
                    i++;
                }
            }

            DrawRun(spriteBatch, text, runStart, text.Length, position, colour);
        }

        /// <summary>
        /// Draws text[start..end) at position and returns how far it reaches to the right.
        /// </summary>
        float DrawRun(SpriteBatch spriteBatch, string text, int start, int end, Vector2 position, Color colour)
        {
            if (end <= start)
                return 0;

            string run = text.Substring(start, end - start);
            spriteBatch.DrawString(font, run, position, colour);
            return font.MeasureString(run).X;
        }

        /// <summary>
        /// Draws one button icon in the place of its marker: centred in the height of a line, and
        /// scaled down only if it would be wider than the marker's own text, so the line never
        /// gets longer than the width the caller measured. Returns how far it reaches to the
        /// right.
        /// </summary>
        float DrawButton(SpriteBatch spriteBatch, ChildTextureID button, string marker, Vector2 position, Color buttonColour)
        {
            Rectangle source = TextureManager.GetChildRectangle(button);
            float markerWidth = font.MeasureString(marker).X;

            float scale = 1.0f;
            if (source.Width + iconGap * 2 > markerWidth)
                scale = (markerWidth - iconGap * 2) / source.Width;
            if (source.Height * scale > font.LineSpacing)
                scale = font.LineSpacing / (float)source.Height;

            Vector2 iconPosition = position;
            iconPosition.X += iconGap;
            iconPosition.Y += (font.LineSpacing - source.Height * scale) / 2;

            spriteBatch.Draw(TextureManager.GetChildTexture(button), iconPosition, source, buttonColour,
                0, Vector2.Zero, scale, SpriteEffects.None, 0);

            return source.Width * scale + iconGap * 2;
        }

        /// <summary>
        /// Returns the index of the button marker that starts at text[index], or -1.
        /// </summary>
        static int FindButtonMarker(string text, int index)
        {
            for (int b = 0; b < buttonMarkers.Length; b++)
            {
                if (string.CompareOrdinal(text, index, buttonMarkers[b], 0, buttonMarkers[b].Length) == 0)
                    return b;
            }
            return -1;
        }

        /// <summary>
        /// The colour of a code at the given alpha. The texts use ~3 for the green start flag, ~4
        /// for the red home flag and the treasure X, and ~7 for the words that matter, which are
        /// shown in the popup title colour; no other code is used.
        /// </summary>
        static Color CodeColour(int code, byte alpha)
        {
            Color colour = code == 3 ? Color.LimeGreen : code == 4 ? Color.Red : Dashboard.ColorHornSwaggle_DarkRed;
            colour.A = alpha;
            return colour;
        }

        #endregion
    }
}
