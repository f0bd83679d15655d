namespace Solrivex.Common
{
	/// <summary>
	/// Shown when the social account differs from the one the user is bound to.
	/// </summary>
	public interface IDifferentSocialIdErrorPopup : IErrorPopup
	{
	}
}
