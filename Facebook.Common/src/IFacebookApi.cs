/*
 * Contract for the Facebook client: login and session, sharing dialogs, friend lists, invites and
 * permission requests, with events around dialogs.
 */
using Facebook.Common.Exceptions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Facebook.Common
{
	public interface IFacebookApi
	{
		Task Login();
		Task Logout();
        Task Relogin();
		Task<bool> ShareWithDialog(string url, string message);
		Task<bool> ShareWithDialog(string url);
		/// <summary>
		/// The PermissionGranted and PermissionDeclined extensions call this on every check.
		/// </summary>
		IFacebookSession GetFacebookSession();
		Task<bool> GetPublishPermissions();
		Task<IEnumerable<UserInfo>> GetFriends(int avatarWidth, int avatarHeight, IEnumerable<string> excludedIds = null);
		Task<IEnumerable<UserInfo>> GetInGameFriends();
        /// <summary>
        /// Chunk size InviteBatching uses when splitting invite tokens into separate InviteFriends
        /// calls.
        /// </summary>
        int RequestsBatchSize { get; }
		Task<InviteResult> InviteFriends(string message, IEnumerable<string> inviteTokens);
		event Action DialogOpened;
		event Action DialogClosed;
		Task EnsureFriendsPermission ();
        void UpdateSessionToken (string socialToken);
    }
}
