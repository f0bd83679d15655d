/*
 * Wraps a scene node as the relogin warning popup, built on the wrong-password popup base view.
 */
using System.Runtime.CompilerServices;
using Solrivex.BaseViews.Popups;

namespace Solrivex.Features.Login
{
	public class FacebookReloginWarningView : PopupsPopupsWrongPasswordViewBase
	{
		public FacebookReloginWarningView(Pulse.Scene.Node root)
			: base(root)
		{
		}

		public void SetName(string name)
		{
		}
	}
}
