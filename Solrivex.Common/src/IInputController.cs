/*
 * Turns user input off and back on.
 */
namespace Solrivex.Common
{
	public interface IInputController
	{
		void DisableInput();
		void EnableInput();
	}
}
