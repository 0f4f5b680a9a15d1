/*
 * Keeps one area as both a Rectangle and a Vector4 ordered (X, Y, Width, Height). Each constructor
 * fills both forms from its argument, and nothing changes them later.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    public struct LerpRectangle
    {
        private int Height;
        private int Width;
        private int X;
        private int Y;
        private Vector4 vector4;
        private Rectangle rectangle;
        public LerpRectangle(Vector4 vector4)
        {
            // Casting truncates toward zero, so (10.7, 5.2, 30.9, 20.1) gives Rectangle(10, 5, 30,
            // 20), while ToVector4 still returns the unrounded values.
            Height = (int)vector4.W;
            Width = (int)vector4.Z;
            X = (int)vector4.X;
            Y = (int)vector4.Y;
            rectangle = new Rectangle(X, Y, Width, Height);
            this.vector4 = vector4;
        }
        public LerpRectangle(Rectangle rectangle)
        {
            Height = rectangle.Height;
            Width = rectangle.Width;
            X = rectangle.X;
            Y = rectangle.Y;
            this.rectangle = rectangle;
            vector4 = new Vector4(X, Y, Width, Height);
        }
        public Rectangle ToRectangle()
        {
            return rectangle;
        }
        public Vector4 ToVector4()
        {
            return vector4;
        }
    }
}
