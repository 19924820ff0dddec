/*
 * Tracks the keyboard as per-key button states and, on each update, turns them into three lists of
 * key codes: keys released, keys held and keys just pressed. Update takes one snapshot from XNA's
 * Keyboard and pushes each listed key's up/down flag into its OurButtonState. It then calls
 * GetKeysOfInterest to rebuild the three lists from those states. KeyNames is a separate, fixed
 * lookup from key code to the character that key types, filled once in the constructor, with '\0'
 * marking keys that type nothing. Both arrays are indexed directly by the numeric Keys value, so
 * each must be longer than the largest code written into it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;

namespace BaseXNAProject.Client.UIComponents.Input
{
    public class OurKeyboardState
    {
        /// <summary>
        /// Size of the KeyNames table; the highest Keys code written, OemClear, is 254, so 255
        /// slots cover indices 0 through 254.
        /// </summary>
        public static int NumKeys = 255;
        /// <summary>
        /// One state object per key code, indexed by (int)Keys; it is sized NumKeys + 1, i.e. 256
        /// slots for codes 0 through 255, one more than KeyNames.
        /// </summary>
        public OurButtonState[] KeyStates;
        /// <summary>
        /// Character typed by each key code, lowercase for letters; entries never assigned in
        /// SetKeyNames keep the char default '\0'.
        /// </summary>
        public char[] KeyNames;
        public bool Enabled;
        public List<Keys> KeysOnUp; // the keys that were released
        public List<Keys> KeysDown; // the keys currently down
        public List<Keys> KeysOnDown; // the keys that were just pressed

        /// <summary>
        /// All tables are built here, so a new instance is ready for Update straight away; the
        /// three lists stay empty until the first Update.
        /// </summary>
        public OurKeyboardState()
        {
            KeyNames = new char[NumKeys];
            SetKeyNames();
            KeyStates = new OurButtonState[NumKeys + 1];

            // Every slot, including codes with no key behind them, gets its own state object, so
            // GetKeysOfInterest can read any index without a null check.
            for (int i = 0; i < KeyStates.Length; ++i)
            {
                KeyStates[i] = new OurButtonState();
            }


            // The three lists are created once and afterwards only cleared and refilled, so a
            // reference handed out stays valid but its contents change with every Update.
            KeysOnDown = new List<Keys>();
            KeysDown = new List<Keys>();
            KeysOnUp = new List<Keys>();
        }



        /// <summary>
        /// The lists reflect only the most recent call, so they must be read after Update in the
        /// same frame.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            // One snapshot serves every key, so all keys in this frame are judged at the same
            // instant rather than by repeated polls.
            KeyboardState keyboardState = Keyboard.GetState();



            // Only the keys named below are fed; others, such as NumLock, F13 to F24 and the
            // Windows keys, never receive Update calls even though SetKeyNames gives them entries.
            KeyStates[(int)Keys.Back].Update(gameTime, keyboardState.IsKeyDown(Keys.Back));
            KeyStates[(int)Keys.Tab].Update(gameTime, keyboardState.IsKeyDown(Keys.Tab));
            KeyStates[(int)Keys.Enter].Update(gameTime, keyboardState.IsKeyDown(Keys.Enter));
            KeyStates[(int)Keys.CapsLock].Update(gameTime, keyboardState.IsKeyDown(Keys.CapsLock));
            KeyStates[(int)Keys.Pause].Update(gameTime, keyboardState.IsKeyDown(Keys.Pause));
            KeyStates[(int)Keys.Escape].Update(gameTime, keyboardState.IsKeyDown(Keys.Escape));
            KeyStates[(int)Keys.Space].Update(gameTime, keyboardState.IsKeyDown(Keys.Space));
            KeyStates[(int)Keys.PageUp].Update(gameTime, keyboardState.IsKeyDown(Keys.PageUp));
            KeyStates[(int)Keys.PageDown].Update(gameTime, keyboardState.IsKeyDown(Keys.PageDown));
            KeyStates[(int)Keys.End].Update(gameTime, keyboardState.IsKeyDown(Keys.End));
            KeyStates[(int)Keys.Home].Update(gameTime, keyboardState.IsKeyDown(Keys.Home));
            KeyStates[(int)Keys.Left].Update(gameTime, keyboardState.IsKeyDown(Keys.Left));
            KeyStates[(int)Keys.Up].Update(gameTime, keyboardState.IsKeyDown(Keys.Up));
            KeyStates[(int)Keys.Right].Update(gameTime, keyboardState.IsKeyDown(Keys.Right));
            KeyStates[(int)Keys.Down].Update(gameTime, keyboardState.IsKeyDown(Keys.Down));
            KeyStates[(int)Keys.Select].Update(gameTime, keyboardState.IsKeyDown(Keys.Select));
            KeyStates[(int)Keys.Print].Update(gameTime, keyboardState.IsKeyDown(Keys.Print));
            KeyStates[(int)Keys.Execute].Update(gameTime, keyboardState.IsKeyDown(Keys.Execute));
            KeyStates[(int)Keys.PrintScreen].Update(gameTime, keyboardState.IsKeyDown(Keys.PrintScreen));
            KeyStates[(int)Keys.Insert].Update(gameTime, keyboardState.IsKeyDown(Keys.Insert));
            KeyStates[(int)Keys.Delete].Update(gameTime, keyboardState.IsKeyDown(Keys.Delete));
            KeyStates[(int)Keys.Help].Update(gameTime, keyboardState.IsKeyDown(Keys.Help));
            // Top-row digits; their KeyNames entries match those of NumPad0 to NumPad9, so both
            // rows give the same characters.
            KeyStates[(int)Keys.D0].Update(gameTime, keyboardState.IsKeyDown(Keys.D0));
            KeyStates[(int)Keys.D1].Update(gameTime, keyboardState.IsKeyDown(Keys.D1));
            KeyStates[(int)Keys.D2].Update(gameTime, keyboardState.IsKeyDown(Keys.D2));
            KeyStates[(int)Keys.D3].Update(gameTime, keyboardState.IsKeyDown(Keys.D3));
            KeyStates[(int)Keys.D4].Update(gameTime, keyboardState.IsKeyDown(Keys.D4));
            KeyStates[(int)Keys.D5].Update(gameTime, keyboardState.IsKeyDown(Keys.D5));
            KeyStates[(int)Keys.D6].Update(gameTime, keyboardState.IsKeyDown(Keys.D6));
            KeyStates[(int)Keys.D7].Update(gameTime, keyboardState.IsKeyDown(Keys.D7));
            KeyStates[(int)Keys.D8].Update(gameTime, keyboardState.IsKeyDown(Keys.D8));
            KeyStates[(int)Keys.D9].Update(gameTime, keyboardState.IsKeyDown(Keys.D9));
            // Letters; KeyNames holds only lowercase for them, and the shift keys are tracked as
            // separate codes below, so case is not decided by the table.
            KeyStates[(int)Keys.A].Update(gameTime, keyboardState.IsKeyDown(Keys.A));
            KeyStates[(int)Keys.B].Update(gameTime, keyboardState.IsKeyDown(Keys.B));
            KeyStates[(int)Keys.C].Update(gameTime, keyboardState.IsKeyDown(Keys.C));
            KeyStates[(int)Keys.D].Update(gameTime, keyboardState.IsKeyDown(Keys.D));
            KeyStates[(int)Keys.E].Update(gameTime, keyboardState.IsKeyDown(Keys.E));
            KeyStates[(int)Keys.F].Update(gameTime, keyboardState.IsKeyDown(Keys.F));
            KeyStates[(int)Keys.G].Update(gameTime, keyboardState.IsKeyDown(Keys.G));
            KeyStates[(int)Keys.H].Update(gameTime, keyboardState.IsKeyDown(Keys.H));
            KeyStates[(int)Keys.I].Update(gameTime, keyboardState.IsKeyDown(Keys.I));
            KeyStates[(int)Keys.J].Update(gameTime, keyboardState.IsKeyDown(Keys.J));
            KeyStates[(int)Keys.K].Update(gameTime, keyboardState.IsKeyDown(Keys.K));
            KeyStates[(int)Keys.L].Update(gameTime, keyboardState.IsKeyDown(Keys.L));
            KeyStates[(int)Keys.M].Update(gameTime, keyboardState.IsKeyDown(Keys.M));
            KeyStates[(int)Keys.N].Update(gameTime, keyboardState.IsKeyDown(Keys.N));
            KeyStates[(int)Keys.O].Update(gameTime, keyboardState.IsKeyDown(Keys.O));
            KeyStates[(int)Keys.P].Update(gameTime, keyboardState.IsKeyDown(Keys.P));
            KeyStates[(int)Keys.Q].Update(gameTime, keyboardState.IsKeyDown(Keys.Q));
            KeyStates[(int)Keys.R].Update(gameTime, keyboardState.IsKeyDown(Keys.R));
            KeyStates[(int)Keys.S].Update(gameTime, keyboardState.IsKeyDown(Keys.S));
            KeyStates[(int)Keys.T].Update(gameTime, keyboardState.IsKeyDown(Keys.T));
            KeyStates[(int)Keys.U].Update(gameTime, keyboardState.IsKeyDown(Keys.U));
            KeyStates[(int)Keys.V].Update(gameTime, keyboardState.IsKeyDown(Keys.V));
            KeyStates[(int)Keys.W].Update(gameTime, keyboardState.IsKeyDown(Keys.W));
            KeyStates[(int)Keys.X].Update(gameTime, keyboardState.IsKeyDown(Keys.X));
            KeyStates[(int)Keys.Y].Update(gameTime, keyboardState.IsKeyDown(Keys.Y));
            KeyStates[(int)Keys.Z].Update(gameTime, keyboardState.IsKeyDown(Keys.Z));
            KeyStates[(int)Keys.NumPad0].Update(gameTime, keyboardState.IsKeyDown(Keys.NumPad0));
            KeyStates[(int)Keys.NumPad1].Update(gameTime, keyboardState.IsKeyDown(Keys.NumPad1));
            KeyStates[(int)Keys.NumPad2].Update(gameTime, keyboardState.IsKeyDown(Keys.NumPad2));
            KeyStates[(int)Keys.NumPad3].Update(gameTime, keyboardState.IsKeyDown(Keys.NumPad3));
            KeyStates[(int)Keys.NumPad4].Update(gameTime, keyboardState.IsKeyDown(Keys.NumPad4));
            KeyStates[(int)Keys.NumPad5].Update(gameTime, keyboardState.IsKeyDown(Keys.NumPad5));
            KeyStates[(int)Keys.NumPad6].Update(gameTime, keyboardState.IsKeyDown(Keys.NumPad6));
            KeyStates[(int)Keys.NumPad7].Update(gameTime, keyboardState.IsKeyDown(Keys.NumPad7));
            KeyStates[(int)Keys.NumPad8].Update(gameTime, keyboardState.IsKeyDown(Keys.NumPad8));
            KeyStates[(int)Keys.NumPad9].Update(gameTime, keyboardState.IsKeyDown(Keys.NumPad9));
            KeyStates[(int)Keys.Multiply].Update(gameTime, keyboardState.IsKeyDown(Keys.Multiply));
            KeyStates[(int)Keys.Add].Update(gameTime, keyboardState.IsKeyDown(Keys.Add));
            KeyStates[(int)Keys.Separator].Update(gameTime, keyboardState.IsKeyDown(Keys.Separator));
            KeyStates[(int)Keys.Subtract].Update(gameTime, keyboardState.IsKeyDown(Keys.Subtract));
            KeyStates[(int)Keys.Decimal].Update(gameTime, keyboardState.IsKeyDown(Keys.Decimal));
            KeyStates[(int)Keys.Divide].Update(gameTime, keyboardState.IsKeyDown(Keys.Divide));
            // F1 to F12 are polled and appear in the lists, but their KeyNames entries are '\0',
            // so they map to no character.
            KeyStates[(int)Keys.F1].Update(gameTime, keyboardState.IsKeyDown(Keys.F1));
            KeyStates[(int)Keys.F2].Update(gameTime, keyboardState.IsKeyDown(Keys.F2));
            KeyStates[(int)Keys.F3].Update(gameTime, keyboardState.IsKeyDown(Keys.F3));
            KeyStates[(int)Keys.F4].Update(gameTime, keyboardState.IsKeyDown(Keys.F4));
            KeyStates[(int)Keys.F5].Update(gameTime, keyboardState.IsKeyDown(Keys.F5));
            KeyStates[(int)Keys.F6].Update(gameTime, keyboardState.IsKeyDown(Keys.F6));
            KeyStates[(int)Keys.F7].Update(gameTime, keyboardState.IsKeyDown(Keys.F7));
            KeyStates[(int)Keys.F8].Update(gameTime, keyboardState.IsKeyDown(Keys.F8));
            KeyStates[(int)Keys.F9].Update(gameTime, keyboardState.IsKeyDown(Keys.F9));
            KeyStates[(int)Keys.F10].Update(gameTime, keyboardState.IsKeyDown(Keys.F10));
            KeyStates[(int)Keys.F11].Update(gameTime, keyboardState.IsKeyDown(Keys.F11));
            KeyStates[(int)Keys.F12].Update(gameTime, keyboardState.IsKeyDown(Keys.F12));
            // Left and right modifiers are separate codes, so a check for either Shift has to test
            // both entries.
            KeyStates[(int)Keys.LeftShift].Update(gameTime, keyboardState.IsKeyDown(Keys.LeftShift));
            KeyStates[(int)Keys.RightShift].Update(gameTime, keyboardState.IsKeyDown(Keys.RightShift));
            KeyStates[(int)Keys.LeftControl].Update(gameTime, keyboardState.IsKeyDown(Keys.LeftControl));
            KeyStates[(int)Keys.RightControl].Update(gameTime, keyboardState.IsKeyDown(Keys.RightControl));
            KeyStates[(int)Keys.LeftAlt].Update(gameTime, keyboardState.IsKeyDown(Keys.LeftAlt));
            KeyStates[(int)Keys.RightAlt].Update(gameTime, keyboardState.IsKeyDown(Keys.RightAlt));
            KeyStates[(int)Keys.OemSemicolon].Update(gameTime, keyboardState.IsKeyDown(Keys.OemSemicolon));
            KeyStates[(int)Keys.OemPlus].Update(gameTime, keyboardState.IsKeyDown(Keys.OemPlus));
            KeyStates[(int)Keys.OemComma].Update(gameTime, keyboardState.IsKeyDown(Keys.OemComma));
            KeyStates[(int)Keys.OemMinus].Update(gameTime, keyboardState.IsKeyDown(Keys.OemMinus));
            KeyStates[(int)Keys.OemPeriod].Update(gameTime, keyboardState.IsKeyDown(Keys.OemPeriod));
            KeyStates[(int)Keys.OemQuestion].Update(gameTime, keyboardState.IsKeyDown(Keys.OemQuestion));
            KeyStates[(int)Keys.OemTilde].Update(gameTime, keyboardState.IsKeyDown(Keys.OemTilde));
            KeyStates[(int)Keys.ChatPadGreen].Update(gameTime, keyboardState.IsKeyDown(Keys.ChatPadGreen));
            KeyStates[(int)Keys.ChatPadOrange].Update(gameTime, keyboardState.IsKeyDown(Keys.ChatPadOrange));
            KeyStates[(int)Keys.OemOpenBrackets].Update(gameTime, keyboardState.IsKeyDown(Keys.OemOpenBrackets));
            KeyStates[(int)Keys.OemPipe].Update(gameTime, keyboardState.IsKeyDown(Keys.OemPipe));
            KeyStates[(int)Keys.OemCloseBrackets].Update(gameTime, keyboardState.IsKeyDown(Keys.OemCloseBrackets));
            KeyStates[(int)Keys.OemQuotes].Update(gameTime, keyboardState.IsKeyDown(Keys.OemQuotes));
            KeyStates[(int)Keys.Oem8].Update(gameTime, keyboardState.IsKeyDown(Keys.Oem8));
            KeyStates[(int)Keys.OemBackslash].Update(gameTime, keyboardState.IsKeyDown(Keys.OemBackslash));

            // Runs only after every polled key has its new state, so the lists describe this frame
            // as a whole.
            GetKeysOfInterest();
        }


        /// <summary>
        /// Public, so it can also be called on its own; without a preceding Update it rebuilds the
        /// same lists from unchanged states.
        /// </summary>
        public void GetKeysOfInterest()
        {
            // Clearing first keeps last frame's entries from carrying over; without it a key would
            // stay listed as just pressed on every later frame.
            KeysOnUp.Clear();
            KeysDown.Clear();
            KeysOnDown.Clear();

            // Scans all 256 slots, so codes appear in ascending numeric order; the else-if chain
            // puts each key in at most one list, and any other state value puts it in none.
            for (int i = 0; i < KeyStates.Length; ++i)
            {
                // get the keys that were let up
                if (KeyStates[i].State == LocalInputState.OnUp)
                {
                    // The index is cast back to Keys, which works for any int, even where the enum
                    // defines no name for that value.
                    KeysOnUp.Add((Keys)i);
                }
                else if (KeyStates[i].State == LocalInputState.Down)
                {
                    KeysDown.Add((Keys)i);
                }
                else if (KeyStates[i].State == LocalInputState.OnDown)
                {
                    KeysOnDown.Add((Keys)i);
                }


            }
        }


        /// <summary>
        /// Builds the code-to-character table; only the keys listed are set, and '\0' means the key
        /// types nothing, so text-building callers should skip '\0' rather than append it.
        /// </summary>
        private void SetKeyNames()
        {
            KeyNames[(int)Keys.Back] = '\0';
            KeyNames[(int)Keys.Tab] = '\0';
            KeyNames[(int)Keys.Enter] = '\0';
            KeyNames[(int)Keys.CapsLock] = '\0';
            KeyNames[(int)Keys.Pause] = '\0';
            KeyNames[(int)Keys.Escape] = '\0';
            // Space gives a blank; Separator is later mapped to a blank as well.
            KeyNames[(int)Keys.Space] = ' ';
            KeyNames[(int)Keys.PageUp] = '\0';
            KeyNames[(int)Keys.PageDown] = '\0';
            KeyNames[(int)Keys.End] = '\0';
            KeyNames[(int)Keys.Home] = '\0';
            KeyNames[(int)Keys.Left] = '\0';
            KeyNames[(int)Keys.Up] = '\0';
            KeyNames[(int)Keys.Right] = '\0';
            KeyNames[(int)Keys.Down] = '\0';
            KeyNames[(int)Keys.Select] = '\0';
            KeyNames[(int)Keys.Print] = '\0';
            KeyNames[(int)Keys.Execute] = '\0';
            KeyNames[(int)Keys.PrintScreen] = '\0';
            KeyNames[(int)Keys.Insert] = '\0';
            KeyNames[(int)Keys.Delete] = '\0';
            KeyNames[(int)Keys.Help] = '\0';
            KeyNames[(int)Keys.D0] = '0';
            KeyNames[(int)Keys.D1] = '1';
            KeyNames[(int)Keys.D2] = '2';
            KeyNames[(int)Keys.D3] = '3';
            KeyNames[(int)Keys.D4] = '4';
            KeyNames[(int)Keys.D5] = '5';
            KeyNames[(int)Keys.D6] = '6';
            KeyNames[(int)Keys.D7] = '7';
            KeyNames[(int)Keys.D8] = '8';
            KeyNames[(int)Keys.D9] = '9';
            // Letters always map to lowercase; Keys.A gives 'a' whether or not a shift key is
            // down, since this table never looks at key state.
            KeyNames[(int)Keys.A] = 'a';
            KeyNames[(int)Keys.B] = 'b';
            KeyNames[(int)Keys.C] = 'c';
            KeyNames[(int)Keys.D] = 'd';
            KeyNames[(int)Keys.E] = 'e';
            KeyNames[(int)Keys.F] = 'f';
            KeyNames[(int)Keys.G] = 'g';
            KeyNames[(int)Keys.H] = 'h';
            KeyNames[(int)Keys.I] = 'i';
            KeyNames[(int)Keys.J] = 'j';
            KeyNames[(int)Keys.K] = 'k';
            KeyNames[(int)Keys.L] = 'l';
            KeyNames[(int)Keys.M] = 'm';
            KeyNames[(int)Keys.N] = 'n';
            KeyNames[(int)Keys.O] = 'o';
            KeyNames[(int)Keys.P] = 'p';
            KeyNames[(int)Keys.Q] = 'q';
            KeyNames[(int)Keys.R] = 'r';
            KeyNames[(int)Keys.S] = 's';
            KeyNames[(int)Keys.T] = 't';
            KeyNames[(int)Keys.U] = 'u';
            KeyNames[(int)Keys.V] = 'v';
            KeyNames[(int)Keys.W] = 'w';
            KeyNames[(int)Keys.X] = 'x';
            KeyNames[(int)Keys.Y] = 'y';
            KeyNames[(int)Keys.Z] = 'z';
            KeyNames[(int)Keys.LeftWindows] = '\0';
            KeyNames[(int)Keys.RightWindows] = '\0';
            KeyNames[(int)Keys.Apps] = '\0';
            KeyNames[(int)Keys.Sleep] = '\0';
            // Numpad digits reuse '0' to '9', so text built from this table cannot tell them apart
            // from the top row.
            KeyNames[(int)Keys.NumPad0] = '0';
            KeyNames[(int)Keys.NumPad1] = '1';
            KeyNames[(int)Keys.NumPad2] = '2';
            KeyNames[(int)Keys.NumPad3] = '3';
            KeyNames[(int)Keys.NumPad4] = '4';
            KeyNames[(int)Keys.NumPad5] = '5';
            KeyNames[(int)Keys.NumPad6] = '6';
            KeyNames[(int)Keys.NumPad7] = '7';
            KeyNames[(int)Keys.NumPad8] = '8';
            KeyNames[(int)Keys.NumPad9] = '9';
            // Numpad operators map to their symbols; Add shares '+' with OemPlus, Subtract shares
            // '-' with OemMinus and Decimal shares '.' with OemPeriod.
            KeyNames[(int)Keys.Multiply] = '*';
            KeyNames[(int)Keys.Add] = '+';
            KeyNames[(int)Keys.Separator] = ' ';
            KeyNames[(int)Keys.Subtract] = '-';
            KeyNames[(int)Keys.Decimal] = '.';
            KeyNames[(int)Keys.Divide] = '/';
            // F1 through F24 and the lock, modifier, media and launch keys below all stay '\0'.
            KeyNames[(int)Keys.F1] = '\0';
            KeyNames[(int)Keys.F2] = '\0';
            KeyNames[(int)Keys.F3] = '\0';
            KeyNames[(int)Keys.F4] = '\0';
            KeyNames[(int)Keys.F5] = '\0';
            KeyNames[(int)Keys.F6] = '\0';
            KeyNames[(int)Keys.F7] = '\0';
            KeyNames[(int)Keys.F8] = '\0';
            KeyNames[(int)Keys.F9] = '\0';
            KeyNames[(int)Keys.F10] = '\0';
            KeyNames[(int)Keys.F11] = '\0';
            KeyNames[(int)Keys.F12] = '\0';
            KeyNames[(int)Keys.F13] = '\0';
            KeyNames[(int)Keys.F14] = '\0';
            KeyNames[(int)Keys.F15] = '\0';
            KeyNames[(int)Keys.F16] = '\0';
            KeyNames[(int)Keys.F17] = '\0';
            KeyNames[(int)Keys.F18] = '\0';
            KeyNames[(int)Keys.F19] = '\0';
            KeyNames[(int)Keys.F20] = '\0';
            KeyNames[(int)Keys.F21] = '\0';
            KeyNames[(int)Keys.F22] = '\0';
            KeyNames[(int)Keys.F23] = '\0';
            KeyNames[(int)Keys.F24] = '\0';
            KeyNames[(int)Keys.NumLock] = '\0';
            KeyNames[(int)Keys.Scroll] = '\0';
            KeyNames[(int)Keys.LeftShift] = '\0';
            KeyNames[(int)Keys.RightShift] = '\0';
            KeyNames[(int)Keys.LeftControl] = '\0';
            KeyNames[(int)Keys.RightControl] = '\0';
            KeyNames[(int)Keys.LeftAlt] = '\0';
            KeyNames[(int)Keys.RightAlt] = '\0';
            KeyNames[(int)Keys.VolumeMute] = '\0';
            KeyNames[(int)Keys.VolumeDown] = '\0';
            KeyNames[(int)Keys.VolumeUp] = '\0';
            KeyNames[(int)Keys.MediaNextTrack] = '\0';
            KeyNames[(int)Keys.MediaPreviousTrack] = '\0';
            KeyNames[(int)Keys.MediaStop] = '\0';
            KeyNames[(int)Keys.LaunchMail] = '\0';
            KeyNames[(int)Keys.SelectMedia] = '\0';
            KeyNames[(int)Keys.LaunchApplication1] = '\0';
            KeyNames[(int)Keys.LaunchApplication2] = '\0';
            // Oem punctuation keys take the characters given here; OemTilde and Oem8 stay '\0'.
            KeyNames[(int)Keys.OemSemicolon] = ';';
            KeyNames[(int)Keys.OemPlus] = '+';
            KeyNames[(int)Keys.OemComma] = ',';
            KeyNames[(int)Keys.OemMinus] = '-';
            KeyNames[(int)Keys.OemPeriod] = '.';
            KeyNames[(int)Keys.OemQuestion] = '?';
            KeyNames[(int)Keys.OemTilde] = '\0';
            KeyNames[(int)Keys.ChatPadGreen] = '\0';
            KeyNames[(int)Keys.ChatPadOrange] = '\0';
            KeyNames[(int)Keys.OemOpenBrackets] = '[';
            KeyNames[(int)Keys.OemPipe] = '|';
            KeyNames[(int)Keys.OemCloseBrackets] = ']';
            KeyNames[(int)Keys.OemQuotes] = '"';
            KeyNames[(int)Keys.Oem8] = '\0';
            // The char literal '\\' stores a single backslash character.
            KeyNames[(int)Keys.OemBackslash] = '\\';
            // The remaining keys are '\0' up to OemClear at index 254, the last valid KeyNames
            // slot; a smaller NumKeys would make these writes throw IndexOutOfRangeException.
            KeyNames[(int)Keys.ProcessKey] = '\0';
            KeyNames[(int)Keys.OemCopy] = '\0';
            KeyNames[(int)Keys.OemAuto] = '\0';
            KeyNames[(int)Keys.OemEnlW] = '\0';
            KeyNames[(int)Keys.Attn] = '\0';
            KeyNames[(int)Keys.Crsel] = '\0';
            KeyNames[(int)Keys.Exsel] = '\0';
            KeyNames[(int)Keys.EraseEof] = '\0';
            KeyNames[(int)Keys.Play] = '\0';
            KeyNames[(int)Keys.Zoom] = '\0';
            KeyNames[(int)Keys.Pa1] = '\0';
            KeyNames[(int)Keys.OemClear] = '\0';
        }





    }
}
