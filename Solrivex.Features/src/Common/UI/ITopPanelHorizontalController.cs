namespace Solrivex.Features.Common.UI
{
	/// <summary>
	/// Top panel of the horizontal (landscape) layout.
	/// </summary>
	public interface ITopPanelHorizontalController : ITopPanelController
	{
	}
}
