/*
 * Read-only session view; either permission array may be null, and the extension checks allow for
 * that.
 */
namespace Facebook.Common
{
	public interface IFacebookSession
	{
		string AccessToken { get; }
		string[] GrantedPermissions { get; }
		string[] DeclinedPermissions { get; }
	}
}
