namespace Solrivex.Features.Common.UI
{
	/// <summary>
	/// Top panel of the vertical (portrait) layout.
	/// </summary>
	public interface ITopPanelVerticalController : ITopPanelController
	{
	}
}
