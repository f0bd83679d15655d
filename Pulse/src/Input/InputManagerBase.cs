using System;
using Pulse.Events;

namespace Pulse.Input;

/// <summary>
/// Shows the platform keyboard for one receiver at a time and hands it the keyboard's key and
/// text events through SendEvent until the keyboard is hidden or another receiver takes over.
/// </summary>
public abstract class InputManagerBase<TKeyboard> : IInputManager where TKeyboard : class, IKeyboard
{
    private readonly TKeyboard _keyboard;
    private bool _disposed;

    public event Action<IEventListener> ShowingSoftInput = r => { };

    public event Action HiddingSoftInput = () => { };

    protected InputManagerBase(TKeyboard keyboard)
    {
        _keyboard = keyboard;
        _keyboard.KeyDown += Forward;
        _keyboard.KeyUp += Forward;
        _keyboard.TextChanged += Forward;
    }

    public IKeyboard Keyboard => _keyboard;

    public IEventListener InputReceiver { get; private set; }

    public void ShowSoftInput(IEventListener receiver, InputInitialData initialData)
    {
        InputReceiver = receiver;
        ShowingSoftInput(receiver);
        _keyboard.Show(initialData.Keyboard);
    }

    public void HideSoftInput()
    {
        if (InputReceiver == null)
            return;

        InputReceiver = null;
        _keyboard.Hide();
        HiddingSoftInput();
    }

    private void Forward(Event e)
    {
        InputReceiver?.SendEvent(e);
    }

    public void Dispose()
    {
        if (_disposed)
            return;

        _disposed = true;
        _keyboard.KeyDown -= Forward;
        _keyboard.KeyUp -= Forward;
        _keyboard.TextChanged -= Forward;
        _keyboard.Dispose();
    }
}
