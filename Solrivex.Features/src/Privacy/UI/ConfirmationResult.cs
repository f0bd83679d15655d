/*
 * The answers a privacy confirmation can return, and its two modes.
 */
namespace Solrivex.Features.Privacy.UI
{
	public enum ConfirmationResult
	{
		Back,
		Yes,
		No
	}

	public enum ConfirmationMode
	{
		V1,
		V2
	}
}
