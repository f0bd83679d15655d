/*
 * Shows Facebook error popups for user messages and for the iOS settings lock.
 */
using System.Threading.Tasks;
using Facebook.Common.Exceptions;

namespace Solrivex.Common
{
	public interface IFacebookErrorPopup
	{
		Task ShowFbMessage(FacebookUserMessageException e);
		Task ShowIOSLocked(FacebookIOSLockedInSettingsException e);
	}
}
