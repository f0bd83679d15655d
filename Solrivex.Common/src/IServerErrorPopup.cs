namespace Solrivex.Common
{
	/// <summary>
	/// Shown when the server answers a request with an error.
	/// </summary>
	public interface IServerErrorPopup : IErrorPopup
	{
	}
}
