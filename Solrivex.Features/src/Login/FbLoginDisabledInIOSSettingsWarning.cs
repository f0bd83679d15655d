/*
 * Wraps a scene node as the warning popup, reusing the unable-to-connect popup base view.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.Login
{
	public class FbLoginDisabledInIOSSettingsWarning : PopupsPopupsUnableToConnectFBViewBase
	{
		public FbLoginDisabledInIOSSettingsWarning(Node root)
			: base(root)
		{
		}
	}
}
