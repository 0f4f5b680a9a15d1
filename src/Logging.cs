namespace HornSwaggerRTS
{
    static class Logging
    {
        public static void WriteLine(string format, params object[] arg)
        {
#if WINDOWS || XBOX
            System.Diagnostics.Debug.WriteLine(string.Format(format, arg));
#endif
        }

        public static void ForDebugPressD()
        {
            if(Microsoft.Xna.Framework.Input.Keyboard.GetState().IsKeyDown(Microsoft.Xna.Framework.Input.Keys.D))
            {
                int e=0;
                e++;
            }
        }

     
    }
}
