/*
 * A piggy bank inbox item that exposes its scene root, its coin and points text nodes, and an
 * Initialize call.
 */
using Solrivex.Features.Inapps.UI;
using Pulse.Scene;

namespace Solrivex.Features.Inbox.UI.Views
{
	public interface IInboxPiggyBankView : IInBoxItemView
	{
		Node SceneRoot { get; }
		BitmapTextNode CoinsTxt { get; }
		BitmapTextNode PtsTxt { get; }

		void Initialize();
	}
}
