using System;
using Microsoft.Xna.Framework.Input;

namespace NotebookBreakOut
{
#if WINDOWS || XBOX
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            using (Main game = new Main())
            {
                game.Run();
            }
        }
    }
#endif
}

namespace NotebookBreakOut
{
#if WINDOWS || XBOX
    class InputBox
    {
        public static KeyboardState currentKeyboardState;
        public static KeyboardState lastKeyboardState;

        static public Microsoft.Xna.Framework.Input.Keys[] keysToCheck = new Microsoft.Xna.Framework.Input.Keys[]
        {
            Microsoft.Xna.Framework.Input.Keys.A, 
            Microsoft.Xna.Framework.Input.Keys.B, 
            Microsoft.Xna.Framework.Input.Keys.C, 
            Microsoft.Xna.Framework.Input.Keys.D, 
            Microsoft.Xna.Framework.Input.Keys.E, 
            Microsoft.Xna.Framework.Input.Keys.F, 
            Microsoft.Xna.Framework.Input.Keys.G, 
            Microsoft.Xna.Framework.Input.Keys.H, 
            Microsoft.Xna.Framework.Input.Keys.I, 
            Microsoft.Xna.Framework.Input.Keys.J, 
            Microsoft.Xna.Framework.Input.Keys.K, 
            Microsoft.Xna.Framework.Input.Keys.L, 
            Microsoft.Xna.Framework.Input.Keys.M, 
            Microsoft.Xna.Framework.Input.Keys.N, 
            Microsoft.Xna.Framework.Input.Keys.O, 
            Microsoft.Xna.Framework.Input.Keys.P, 
            Microsoft.Xna.Framework.Input.Keys.Q, 
            Microsoft.Xna.Framework.Input.Keys.R, 
            Microsoft.Xna.Framework.Input.Keys.S, 
            Microsoft.Xna.Framework.Input.Keys.T, 
            Microsoft.Xna.Framework.Input.Keys.U, 
            Microsoft.Xna.Framework.Input.Keys.V, 
            Microsoft.Xna.Framework.Input.Keys.W, 
            Microsoft.Xna.Framework.Input.Keys.X, 
            Microsoft.Xna.Framework.Input.Keys.Y, 
            Microsoft.Xna.Framework.Input.Keys.Z, 
            Microsoft.Xna.Framework.Input.Keys.Back, 
            Microsoft.Xna.Framework.Input.Keys.Space, 
            Microsoft.Xna.Framework.Input.Keys.NumPad0, 
            Microsoft.Xna.Framework.Input.Keys.NumPad1, 
            Microsoft.Xna.Framework.Input.Keys.NumPad2, 
            Microsoft.Xna.Framework.Input.Keys.NumPad3, 
            Microsoft.Xna.Framework.Input.Keys.NumPad4, 
            Microsoft.Xna.Framework.Input.Keys.NumPad5, 
            Microsoft.Xna.Framework.Input.Keys.NumPad6, 
            Microsoft.Xna.Framework.Input.Keys.NumPad7, 
            Microsoft.Xna.Framework.Input.Keys.NumPad8, 
            Microsoft.Xna.Framework.Input.Keys.NumPad9, 
            Microsoft.Xna.Framework.Input.Keys.D0, 
            Microsoft.Xna.Framework.Input.Keys.D1, 
            Microsoft.Xna.Framework.Input.Keys.D2, 
            Microsoft.Xna.Framework.Input.Keys.D3, 
            Microsoft.Xna.Framework.Input.Keys.D4, 
            Microsoft.Xna.Framework.Input.Keys.D5, 
            Microsoft.Xna.Framework.Input.Keys.D6, 
            Microsoft.Xna.Framework.Input.Keys.D7, 
            Microsoft.Xna.Framework.Input.Keys.D8, 
            Microsoft.Xna.Framework.Input.Keys.D9
        };

        public static void PressedKey()
        {
            
            currentKeyboardState = Microsoft.Xna.Framework.Input.Keyboard.GetState();

            foreach (var key in keysToCheck)
            {
                if (CheckKey(key))
                {
                    AddKeyToText(key);
                    break;
                }
            }

            lastKeyboardState = currentKeyboardState;

            
        }
        public static void AddKeyToText(Microsoft.Xna.Framework.Input.Keys key)
        {
            string newKey = "";
            if (GUI.PreInputText.Length >= 20 && key != Microsoft.Xna.Framework.Input.Keys.Back)
            {
                return;
            }
            else 
            
            if (GUI.InputTextType == 3)
            {
                if      (key == Microsoft.Xna.Framework.Input.Keys.NumPad1) newKey += "1";
                else if (key == Microsoft.Xna.Framework.Input.Keys.NumPad2) newKey += "2";
                else if (key == Microsoft.Xna.Framework.Input.Keys.NumPad3) newKey += "3";
                else if (key == Microsoft.Xna.Framework.Input.Keys.NumPad4) newKey += "4";
                else if (key == Microsoft.Xna.Framework.Input.Keys.NumPad5) newKey += "5";
                else if (key == Microsoft.Xna.Framework.Input.Keys.NumPad6) newKey += "6";
                else if (key == Microsoft.Xna.Framework.Input.Keys.NumPad7) newKey += "7";
                else if (key == Microsoft.Xna.Framework.Input.Keys.NumPad8) newKey += "8";
                else if (key == Microsoft.Xna.Framework.Input.Keys.NumPad9) newKey += "9";
                else if (key == Microsoft.Xna.Framework.Input.Keys.NumPad0) newKey += "0";
                else if (key == Microsoft.Xna.Framework.Input.Keys.D1) newKey += "1";
                else if (key == Microsoft.Xna.Framework.Input.Keys.D2) newKey += "2";
                else if (key == Microsoft.Xna.Framework.Input.Keys.D3) newKey += "3";
                else if (key == Microsoft.Xna.Framework.Input.Keys.D4) newKey += "4";
                else if (key == Microsoft.Xna.Framework.Input.Keys.D5) newKey += "5";
                else if (key == Microsoft.Xna.Framework.Input.Keys.D6) newKey += "6";
                else if (key == Microsoft.Xna.Framework.Input.Keys.D7) newKey += "7";
                else if (key == Microsoft.Xna.Framework.Input.Keys.D8) newKey += "8";
                else if (key == Microsoft.Xna.Framework.Input.Keys.D9) newKey += "9";
                else if (key == Microsoft.Xna.Framework.Input.Keys.D0) newKey += "0";
                else if (key == Microsoft.Xna.Framework.Input.Keys.A) newKey += "a";
                else if (key == Microsoft.Xna.Framework.Input.Keys.B) newKey += "b";
                else if (key == Microsoft.Xna.Framework.Input.Keys.C) newKey += "c";
                else if (key == Microsoft.Xna.Framework.Input.Keys.D) newKey += "d";
                else if (key == Microsoft.Xna.Framework.Input.Keys.E) newKey += "e";
                else if (key == Microsoft.Xna.Framework.Input.Keys.F) newKey += "f";
                else if (key == Microsoft.Xna.Framework.Input.Keys.G) newKey += "g";
                else if (key == Microsoft.Xna.Framework.Input.Keys.H) newKey += "h";
                else if (key == Microsoft.Xna.Framework.Input.Keys.I) newKey += "i";
                else if (key == Microsoft.Xna.Framework.Input.Keys.J) newKey += "j";
                else if (key == Microsoft.Xna.Framework.Input.Keys.K) newKey += "k";
                else if (key == Microsoft.Xna.Framework.Input.Keys.L) newKey += "l";
                else if (key == Microsoft.Xna.Framework.Input.Keys.M) newKey += "m";
                else if (key == Microsoft.Xna.Framework.Input.Keys.N) newKey += "n";
                else if (key == Microsoft.Xna.Framework.Input.Keys.O) newKey += "o";
                else if (key == Microsoft.Xna.Framework.Input.Keys.P) newKey += "p";
                else if (key == Microsoft.Xna.Framework.Input.Keys.Q) newKey += "q";
                else if (key == Microsoft.Xna.Framework.Input.Keys.R) newKey += "r";
                else if (key == Microsoft.Xna.Framework.Input.Keys.S) newKey += "s";
                else if (key == Microsoft.Xna.Framework.Input.Keys.T) newKey += "t";
                else if (key == Microsoft.Xna.Framework.Input.Keys.U) newKey += "u";
                else if (key == Microsoft.Xna.Framework.Input.Keys.V) newKey += "v";
                else if (key == Microsoft.Xna.Framework.Input.Keys.W) newKey += "w";
                else if (key == Microsoft.Xna.Framework.Input.Keys.X) newKey += "x";
                else if (key == Microsoft.Xna.Framework.Input.Keys.Y) newKey += "y";
                else if (key == Microsoft.Xna.Framework.Input.Keys.Z) newKey += "z";              
                else if (key == Microsoft.Xna.Framework.Input.Keys.Space) newKey += " ";
                else if (key == Microsoft.Xna.Framework.Input.Keys.Back)
                {
                    if (GUI.PreInputText.Length != 0) GUI.PreInputText = GUI.PreInputText.Remove(GUI.PreInputText.Length - 1);
                    return;
                }
            }
            else if (GUI.InputTextType == 1)
            {
                if (key == Microsoft.Xna.Framework.Input.Keys.A) newKey += "a";
                else if (key == Microsoft.Xna.Framework.Input.Keys.B) newKey += "b";
                else if (key == Microsoft.Xna.Framework.Input.Keys.C) newKey += "c";
                else if (key == Microsoft.Xna.Framework.Input.Keys.D) newKey += "d";
                else if (key == Microsoft.Xna.Framework.Input.Keys.E) newKey += "e";
                else if (key == Microsoft.Xna.Framework.Input.Keys.F) newKey += "f";
                else if (key == Microsoft.Xna.Framework.Input.Keys.G) newKey += "g";
                else if (key == Microsoft.Xna.Framework.Input.Keys.H) newKey += "h";
                else if (key == Microsoft.Xna.Framework.Input.Keys.I) newKey += "i";
                else if (key == Microsoft.Xna.Framework.Input.Keys.J) newKey += "j";
                else if (key == Microsoft.Xna.Framework.Input.Keys.K) newKey += "k";
                else if (key == Microsoft.Xna.Framework.Input.Keys.L) newKey += "l";
                else if (key == Microsoft.Xna.Framework.Input.Keys.M) newKey += "m";
                else if (key == Microsoft.Xna.Framework.Input.Keys.N) newKey += "n";
                else if (key == Microsoft.Xna.Framework.Input.Keys.O) newKey += "o";
                else if (key == Microsoft.Xna.Framework.Input.Keys.P) newKey += "p";
                else if (key == Microsoft.Xna.Framework.Input.Keys.Q) newKey += "q";
                else if (key == Microsoft.Xna.Framework.Input.Keys.R) newKey += "r";
                else if (key == Microsoft.Xna.Framework.Input.Keys.S) newKey += "s";
                else if (key == Microsoft.Xna.Framework.Input.Keys.T) newKey += "t";
                else if (key == Microsoft.Xna.Framework.Input.Keys.U) newKey += "u";
                else if (key == Microsoft.Xna.Framework.Input.Keys.V) newKey += "v";
                else if (key == Microsoft.Xna.Framework.Input.Keys.W) newKey += "w";
                else if (key == Microsoft.Xna.Framework.Input.Keys.X) newKey += "x";
                else if (key == Microsoft.Xna.Framework.Input.Keys.Y) newKey += "y";
                else if (key == Microsoft.Xna.Framework.Input.Keys.Z) newKey += "z";
                else if (key == Microsoft.Xna.Framework.Input.Keys.Space) newKey += " ";
                else if (key == Microsoft.Xna.Framework.Input.Keys.Back)
                {
                    if (GUI.PreInputText.Length != 0) GUI.PreInputText = GUI.PreInputText.Remove(GUI.PreInputText.Length - 1);
                    return;
                }
            }
            else if (GUI.InputTextType == 2)
            {
                if (key == Microsoft.Xna.Framework.Input.Keys.NumPad1) newKey += "1";
                else if (key == Microsoft.Xna.Framework.Input.Keys.NumPad2) newKey += "2";
                else if (key == Microsoft.Xna.Framework.Input.Keys.NumPad3) newKey += "3";
                else if (key == Microsoft.Xna.Framework.Input.Keys.NumPad4) newKey += "4";
                else if (key == Microsoft.Xna.Framework.Input.Keys.NumPad5) newKey += "5";
                else if (key == Microsoft.Xna.Framework.Input.Keys.NumPad6) newKey += "6";
                else if (key == Microsoft.Xna.Framework.Input.Keys.NumPad7) newKey += "7";
                else if (key == Microsoft.Xna.Framework.Input.Keys.NumPad8) newKey += "8";
                else if (key == Microsoft.Xna.Framework.Input.Keys.NumPad9) newKey += "9";
                else if (key == Microsoft.Xna.Framework.Input.Keys.NumPad0) newKey += "0";
                else if (key == Microsoft.Xna.Framework.Input.Keys.D1) newKey += "1";
                else if (key == Microsoft.Xna.Framework.Input.Keys.D2) newKey += "2";
                else if (key == Microsoft.Xna.Framework.Input.Keys.D3) newKey += "3";
                else if (key == Microsoft.Xna.Framework.Input.Keys.D4) newKey += "4";
                else if (key == Microsoft.Xna.Framework.Input.Keys.D5) newKey += "5";
                else if (key == Microsoft.Xna.Framework.Input.Keys.D6) newKey += "6";
                else if (key == Microsoft.Xna.Framework.Input.Keys.D7) newKey += "7";
                else if (key == Microsoft.Xna.Framework.Input.Keys.D8) newKey += "8";
                else if (key == Microsoft.Xna.Framework.Input.Keys.D9) newKey += "9";
                else if (key == Microsoft.Xna.Framework.Input.Keys.D0) newKey += "0";
                else if (key == Microsoft.Xna.Framework.Input.Keys.Space) newKey += " ";
                else if (key == Microsoft.Xna.Framework.Input.Keys.Back)
                {
                    if (GUI.PreInputText.Length != 0) GUI.PreInputText = GUI.PreInputText.Remove(GUI.PreInputText.Length - 1);
                    return;
                }
            }
            if (currentKeyboardState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.LeftShift) || currentKeyboardState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.RightShift))
            {
                newKey = newKey.ToUpper();
            }

            GUI.PreInputText += newKey;
        }

        public static bool CheckKey(Microsoft.Xna.Framework.Input.Keys theKey)
        {
            return lastKeyboardState.IsKeyDown(theKey) && currentKeyboardState.IsKeyUp(theKey);
        }
    }
#endif
}
