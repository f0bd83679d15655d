/*
 * Holder of a settable key event listener for Android input.
 */
using Pulse.Platform.Android.Input;

namespace Pulse.Platform.Android;

internal interface IKeyEventListenerHolder
{
	IKeyEventListener KeyListener { get; set; }
}
