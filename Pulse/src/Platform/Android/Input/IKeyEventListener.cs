/*
 * Receives Android key events and returns a bool for each event.
 */
using Android.Views;

namespace Pulse.Platform.Android.Input;

public interface IKeyEventListener
{
	bool HandleKeyEvent(KeyEvent e);
}
