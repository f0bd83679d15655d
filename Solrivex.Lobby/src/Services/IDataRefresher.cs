/*
 * Declares the data refresher contract and the flag set that selects what to refresh. DoRefresh
 * takes a RefreshTarget bit mask together with a RefreshHint for the occasion, an operation
 * context and a cancellation token. ResetData takes a mask of the same kind. MachineConstants
 * holds two string keys kept alongside.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.Messaging;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Teasers;
using Solrivex.Common.UserJourney;
using Solrivex.Common.View.PopupWindows.Dialogs;
using Solrivex.Common.View.Transitions;
using Solrivex.Features.Common.DailyBonus;
using Solrivex.Features.Friends;
using Solrivex.Features.Friends.Services;
using Solrivex.Features.Jackpot;
using Solrivex.Features.VipClub;
using Solrivex.Network.Api.Customization.Client;
using Solrivex.Network.Api.Friends.Client;
using Solrivex.Network.Api.Game.Client;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Network.Api.Message.Client;
using Solrivex.Network.Api.Payment.Client;
using Solrivex.Network.Api.Response;
using Solrivex.Network.Api.Store.Client;
using Solrivex.Network.Api.VipClub.Client;
using Solrivex.Shared.Graph.NodeQuery.Time;
using Solrivex.Shared.Utils.Extensions;
using Solrivex.Common.Flows;
using Solrivex.Common.Gifts;

using Solrivex.Lobby.Flow;
using Solrivex.Lobby.Lobby;
using Solrivex.Shared.Utils;
using Solrivex.Network.Api.Background.Client;
using Solrivex.Network.Api.Config.Client;
using Solrivex.Network.Api.UserProfile.Client;
using Solrivex.Network.Api.Store.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Network.Api.Recovery.Client;
using Solrivex.Common.Downloading.Helpers;
using Solrivex.Network.Api.Push.Client;
using Solrivex.BaseViews.PopUpWindows;
using Solrivex.Common.View;
using Solrivex.Network.Api.Shop.Client;
using Solrivex.Network.Api.Sports.Client;
using Solrivex.Network.Api.Competition.Client;
using Solrivex.Features.Store;
using Solrivex.Features.Shopping.Services;
using Solrivex.Lobby.Lobby.JackpotIcon;
using Solrivex.Lobby.Lobby.GameIconsScroll;
using Solrivex.Network.Api.DBIS.Client;
using Solrivex.Features.ProgressiveBonus.Services;
using JsonExtensions = Solrivex.Network.Api.Common.JsonExtensions;
using Solrivex.Features.Notifications;
using Solrivex.Features.PersonalOffers;
using Solrivex.Features.Purchase.FreeSpinOffers.Dto;

namespace Solrivex.Lobby.Services
{
	/// <summary>
	/// Both values are const and compiled into their callers.
	/// </summary>
	public static class MachineConstants
	{
		public const string OpenVideo = "open_video";
		public const string KeyUrl = "url";
	}

	public interface IDataRefresher
	{
		/// <summary>
		/// Asynchronous; targets may combine several flags, for example UserInfo | Gifts has the
		/// value 5.
		/// </summary>
		Task DoRefresh(IOperationContext context, RefreshHint hint, RefreshTarget targets, CancellationToken token);

		/// <summary>
		/// Synchronous; it takes a mask but no hint or token.
		/// </summary>
		void ResetData(RefreshTarget targets);
	}

	/// <summary>
	/// Each named member is a single distinct bit from 1 &lt;&lt; 0 to 1 &lt;&lt; 16, so every
	/// combination maps to one unique int.
	/// </summary>
	[Flags]
	public enum RefreshTarget
	{
		/// <summary>
		/// Description strings are lowerCamelCase and can differ from member names, for example
		/// "po" for PersonalOffers.
		/// </summary>
		[Description("userInfo")]
		UserInfo = 1 << 0,

		[Description("gameList")]
		GameList = 1 << 1,

		[Description("gifts")]
		Gifts = 1 << 2,

		[Description("inapp")]
		InApp = 1 << 3,

		[Description("po")]
		PersonalOffers = 1 << 4,

		[Description("progressive")]
		ProgressiveBonus = 1 << 5,

		[Description("compensation")]
		Compensations = 1 << 6,

		[Description("clientConfig")]
		ClientConfig = 1 << 7,

		[Description("campaign")]
		Campaign = 1 << 8,

		[Description("challenge")]
		Challenge = 1 << 9,

		[Description("videoAdds")]
		VideoAdds = 1 << 10,

		[Description("subscriptions")]
		Subscriptions = 1 << 11,

		[Description("dailyDraw")]
		DailyDraw = 1 << 12,

        [Description("competition")]
        Competition = 1 << 13,

        [Description("shopGift")]
        ShopGift = 1 << 14,

         [Description("turboWin")]
        TurboWin = 1 << 15,

         [Description("chiliChase")]
        ChiliChase = 1 << 16,

		/// <summary>
		/// Zero means no bit is set. Under [Flags], HasFlag(Default) is true for every value, so
		/// test for Default by equality.
		/// </summary>
		[Description("default")]
		Default = 0,

		/// <summary>
		/// Campaign, VideoAdds and ShopGift are left out, so All is 113407 rather than 131071 (bits
		/// 0 to 16); a caller that needs those must add them explicitly.
		/// </summary>
		All = UserInfo
		| GameList
		| Gifts
		| InApp
		| PersonalOffers
		| ProgressiveBonus
		| Compensations
		| ClientConfig
		| Challenge
		| Subscriptions
		| DailyDraw
        | Competition
        | TurboWin
        | ChiliChase
	}

	/// <summary>
	/// This is not a flags enum. Its members are plain 0 to 3, so here Default is 3, whereas
	/// RefreshTarget.Default is 0.
	/// </summary>
	public enum RefreshHint
	{
		[Description("backToLobby")]
		BackToLobby,

		[Description("relogin")]
		Relogin,

		[Description("restore")]
		Restore,

		[Description("default")]
		Default
	}
}
