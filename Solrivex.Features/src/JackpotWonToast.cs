/*
 * Announces a jackpot winner from a stored response. Show loads the winner's avatar, builds a
 * texture node from it, writes the winner's name and prize into the view and only then hands over
 * to the base toast flow. The overrides below switch the view's jackpot states and list the
 * buttons that close the toast.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.BaseViews;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.Util;
using Solrivex.Features.Toasts;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features
{
    public class JackpotWonToast : TemporaryToast
    {
	    private readonly IUserAvatarProvider _userAvatarProvider;
	    private readonly JackpotStateResponse _response;

	    public JackpotWonToast(IUserAvatarProvider userAvatarProvider, JackpotStateResponse response)
	    {
		    _userAvatarProvider = userAvatarProvider;
		    _response = response;
	    }

	    protected override int GetDelay(ToastConfig config)
	    {
			// Ignores the config and always returns the same delay.
			return 8000;
	    }

	    public override async Task Show(ToastsView view, ToastConfig config)
	    {
		    // A missing prize is shown as zero.
		    var jackpotWonValue = _response.WinnerPrize.GetValueOrDefault();
			// The avatar must be loaded first, because the texture is set when the node is
			// constructed.
			var avatarTexture = await _userAvatarProvider.GetIcon(_response.WinnerSocialId, view.JackpotAvatarSize).ConfigureAwait(false);
            // The node and its renderer take the view's avatar size, and the texture is fitted
            // inside in both directions.
            var avatarTextureRenderer = new TextureNode(view.Game, view.ContentManager)
		    {
				BoundingRect = new Rectangle(view.JackpotAvatarSize),
			    TextureRenderer =
			    {
				    Size = view.JackpotAvatarSize,
				    StretchMode = Pulse.Renderers.StretchMode.Fit,
				    StretchDirection = Pulse.Renderers.StretchDirection.Both,
				    Texture = avatarTexture
			    }
		    };
			view.SetJackpotAvatar(avatarTextureRenderer);
		    view.SetJackpotWinnerInfo(_response.WinnerName, NumberFormatter.FormatMoneyNoCurrency(jackpotWonValue));

			// Base display starts only after the avatar and texts are set, so the toast appears
			// already filled.
			await base.Show(view, config).ConfigureAwait(false);
		}

		protected override void ShowToast(ToastsView view)
		{
            view.jackpotToasts_win();
	    }

		protected override void HideToast(ToastsView view)
		{
            view.jackpotToasts_default();
	    }

		protected override IEnumerable<ButtonNode> GetCloseButtons(ToastsView view)
	    {
		    yield return view.ClickDetectBtn;
		    yield return view.CloseJackpotBtn;
	    }
	}
}
