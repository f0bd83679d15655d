namespace Solrivex.Common
{
	/// <summary>
	/// Shown when a request fails for lack of a connection.
	/// </summary>
	public interface INoInternetPopup : IErrorPopup
	{
	}
}
