/*
 * Manages the keyboard and a soft input shown for one listener, exposed as InputReceiver, with
 * events for showing and hiding it.
 */
using System;
using Pulse.Events;

namespace Pulse.Input;

public interface IInputManager : IDisposable
{
    IKeyboard Keyboard { get; }

    event Action<IEventListener> ShowingSoftInput;

    event Action HiddingSoftInput;

    IEventListener InputReceiver { get; }

    void ShowSoftInput(IEventListener receiver, InputInitialData initialData);

    void HideSoftInput();
}
