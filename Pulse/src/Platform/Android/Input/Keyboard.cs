/*
 * Bridges Android key events and the soft keyboard to the engine's key and text events. Key codes
 * map to engine keys through a small static table. Key-up and repeat events edit an EditedLine at
 * a clamped cursor before KeyUp is raised. Show loads the initial text and opens the soft keyboard
 * with TextChanged forwarding on; Hide closes it and stops forwarding.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;
using Pulse.Events;
using Pulse.Input;
using Pulse.Utils;
using KeyEvent = Android.Views.KeyEvent;
using View = Android.Views.View;

namespace Pulse.Platform.Android.Input
{
    internal class Keyboard : IKeyboard, IKeyEventListener
    {
        /// <summary>
        /// Static and shared by every instance; each constructor refills it with the same pairs,
        /// which indexer assignment makes harmless. Key codes that are not listed map to the
        /// default Keys value.
        /// </summary>
        private static readonly Dictionary<Keycode, Keys> Keys = new Dictionary<Keycode, Keys>();

        public event Action<Pulse.Events.KeyEvent> KeyDown = (e) => { };
        public event Action<Pulse.Events.KeyEvent> KeyUp = (e) => { };

        public event Action<TextEvent> TextChanged = (t) => { };

        private readonly InputMethodManager _manager;
        private readonly AndroidView _view;

        private int _cursorPosition;
        private readonly EditedLine _editedLine = new EditedLine();

        public int CursorPosition
        {
            get => _cursorPosition;
            set => _cursorPosition = EnsureCorrectCursorPosition(value);
        }

        /// <summary>
        /// Clamps to 0..Text.Length. For example, with text "abc" a request of 5 gives 3 and -1
        /// gives 0, so backspace at the start can decrement freely.
        /// </summary>
        private int EnsureCorrectCursorPosition(int value)
        {
            return System.Math.Max(0, System.Math.Min(value, _editedLine.Text.Length));
        }

        public Keyboard(AndroidActivity activity, AndroidView view)
        {
            _view = view;
            _view.KeyListener = this;
            activity.KeyListener = this;
            _manager = InputMethodManager.FromContext(activity);

            Keys[Keycode.Back] = Pulse.Input.Keys.Back;
            Keys[Keycode.Home] = Pulse.Input.Keys.Home;
            Keys[Keycode.Menu] = Pulse.Input.Keys.Menu;
            Keys[Keycode.Search] = Pulse.Input.Keys.Search;
            Keys[Keycode.Call] = Pulse.Input.Keys.Call;
            Keys[Keycode.Endcall] = Pulse.Input.Keys.Endcall;
            Keys[Keycode.VolumeUp] = Pulse.Input.Keys.VolumeUp;
            Keys[Keycode.VolumeDown] = Pulse.Input.Keys.VolumeDown;
            Keys[Keycode.Enter] = Pulse.Input.Keys.Enter;
            Keys[Keycode.Del] = Pulse.Input.Keys.BackSpace;
        }

        /// <summary>
        /// Removing the handler before adding it keeps repeated Show calls from subscribing
        /// OnTextChanged twice. Text is set before the cursor so the clamp uses the new length; the
        /// return value is whether the soft input was shown.
        /// </summary>
        public bool Show(Pulse.Input.KeyboardInitialData initialData)
        {
            _editedLine.TextChanged -= OnTextChanged;
            _editedLine.TextChanged += OnTextChanged;

            _editedLine.Text = initialData.Text;
            CursorPosition = initialData.CursorPosition;

            _view.RequestFocus();
            _view.RequestFocusFromTouch();
            return _manager.ShowSoftInput(_view, ShowFlags.Forced);
        }

        public bool Hide()
        {
            _editedLine.TextChanged -= OnTextChanged;
            _manager.HideSoftInputFromWindow(_view.WindowToken, HideSoftInputFlags.None);
            _view.UpdateSystemUiVisibility();
            return true;
        }

        public void SetText(string text, int cursorPosition)
        {
            _editedLine.Text = text;
            CursorPosition = cursorPosition;
        }

        public void Dispose()
        {
            _manager.Dispose();
        }

        /// <summary>
        /// There are three paths. A key with a Unicode character goes through ProcessEvent. A
        /// multi-character event is inserted at the cursor and reported as handled without raising
        /// KeyDown or KeyUp. Anything else goes through ProcessEvent with a null character.
        /// </summary>
        public bool HandleKeyEvent(KeyEvent e)
        {
            Pulse.Input.Keys keys = KeycodeToKeys(e.KeyCode);

            KeyState state = GetStateFor(e.Action);

            if (e.UnicodeChar != 0)
                return ProcessEvent(state, new Pulse.Events.KeyEvent((char)e.UnicodeChar, keys, state));
            else if (e.Characters != null)
            {
                _editedLine.Text = _editedLine.Text.Insert(CursorPosition, e.Characters);
                CursorPosition += e.Characters.Length;

                return true;
            }

            return ProcessEvent(state, new Pulse.Events.KeyEvent('\0', keys, state));
        }

        private void OnTextChanged(string text)
        {
            TextChanged(new TextEvent(text));
        }

        /// <summary>
        /// Text is edited only on Up, so one press changes the line once. The result is whatever
        /// IsAccepted holds after the handlers run; an Unknown state raises neither event.
        /// </summary>
        private bool ProcessEvent(KeyState keyState, Pulse.Events.KeyEvent keyEvent)
        {
            if (keyState == KeyState.Up)
            {
                ProcessText(keyEvent);
            }

            if (keyState == KeyState.Down)
                KeyDown(keyEvent);
            else if (keyState == KeyState.Up)
                KeyUp(keyEvent);

            return keyEvent.IsAccepted;
        }
        
        /// <summary>
        /// Backspace removes the character before the cursor, so "abc" with the cursor at 2 becomes
        /// "ac" with the cursor at 1; at 0 nothing is removed and the clamp keeps the cursor at 0.
        /// Back and Enter leave the line unchanged, and other keys insert their symbol when it is
        /// non-zero.
        /// </summary>
        private void ProcessText(Pulse.Events.KeyEvent keyEvent)
        {
            switch (keyEvent.KeyCode)
            {
                case Pulse.Input.Keys.BackSpace:
                    if (CursorPosition > 0 && !(_editedLine.Text.Length < 0))
                    {
                        _editedLine.Text = _editedLine.Text.Remove(CursorPosition - 1, 1);
                    }
                    CursorPosition--;
                    break;

                case Pulse.Input.Keys.Back:
                case Pulse.Input.Keys.Enter:
                    break;

                default:
                    if (keyEvent.KeySymbol != 0)
                    {
                        _editedLine.Text = _editedLine.Text.Insert(CursorPosition, keyEvent.KeySymbol.ToString());
                        CursorPosition++;
                    }
                    break;
            }
        }

        private Keys KeycodeToKeys(Keycode keycode)
        {
            Keys keys;
            Keys.TryGetValue(keycode, out keys);
            return keys;
        }

        /// <summary>
        /// Multiple, the action Android uses for repeats and character strings, is treated as Up so
        /// that each repeat edits the text; any other action gives Unknown.
        /// </summary>
        private KeyState GetStateFor(KeyEventActions action)
        {
            switch (action)
            {
                case KeyEventActions.Multiple:
                    return KeyState.Up;
                case KeyEventActions.Down:
                    return KeyState.Down;
                case KeyEventActions.Up:
                    return KeyState.Up;
            }
            return KeyState.Unknown;
        }
    }
}
