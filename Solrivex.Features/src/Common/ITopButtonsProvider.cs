/*
 * Gives access to the ITopButtonsController that manages the top buttons.
 */
namespace Solrivex.Features.Common
{
	public interface ITopButtonsProvider
	{
		ITopButtonsController TopButtons { get; }
	}
}
