/*
 * Declares a keyboard that raises key and text events. Show and Hide report a bool, and text and
 * cursor can be set together. KeyboardInitialData seeds both the text and the cursor.
 */
using System;
using Pulse.Events;

namespace Pulse.Input;

public struct KeyboardInitialData
{
    public string Text;

    public int CursorPosition;
}

public interface IKeyboard : IDisposable
{
    event Action<KeyEvent> KeyDown;

    event Action<KeyEvent> KeyUp;

    event Action<TextEvent> TextChanged;

    int CursorPosition { get; set; }

    bool Show(KeyboardInitialData initialData);

    bool Hide();

    void SetText(string text, int cursorPosition);
}
