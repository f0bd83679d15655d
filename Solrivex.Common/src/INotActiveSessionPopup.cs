namespace Solrivex.Common
{
	/// <summary>
	/// Shown when the session was taken over by another device.
	/// </summary>
	public interface INotActiveSessionPopup : IErrorPopup
	{
	}
}
