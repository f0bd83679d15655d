using Solrivex.Shared.Utils;

namespace Solrivex.Features.Common.Services
{
	/// <summary>
	/// Indicates which refresh variation is needed in given case.
	/// </summary>
	public enum RefreshHint
	{
		/// <summary>
		/// Indicates a case when new data needed for display normally after <see cref = "TopScrollController" />.BackToLobby.
		/// </summary>
		[Description("backToLobby")]
		BackToLobby,

		/// <summary>
		/// Indicates a case when new data needed for display after <see cref = "ReloginNotificationService" />.OnReloginCompleted.
		/// </summary>
		[Description("relogin")]
		Relogin,

		/// <summary>
		/// Indicates a case when new data needed for display after <see cref = "RestoreController" />.
		/// </summary>
		[Description("restore")]
		Restore,

		/// <summary>
		/// Indicates a case when new data is needed for display normally in case of default behaviour for start up settings.
		/// </summary>
		[Description("default")]
		Default
	}
}
