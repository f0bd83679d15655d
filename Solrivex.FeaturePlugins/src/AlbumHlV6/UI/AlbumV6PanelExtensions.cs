/*
 * Writes a panel's pack count text and shows or hides its indicator to match, running the work
 * through the indicator's game context.
 */
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.AlbumHlV6.Services;
using Pulse;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
  public static class AlbumV6PanelExtensions
  {
    public static void SetCardPacksCount(this IAlbumV6Panel headlinePanel, IAlbumV6Manager albumManger, int count)
    {
      ContextMarshaller.Marshal(headlinePanel.Indicator.Game, () =>
      {
        headlinePanel.Value.Text = NumberFormatter.FormatCoinsShortTwoDigits(count);

        // A count of zero or less hides the indicator. A positive count sends show only if the
        // indicator is currently hidden, so 3 after 0 sends show.
        if (count <= 0)
        {
          headlinePanel.Indicator.SendEvent("hide");
          return;
        }

        if (headlinePanel.Indicator.AnyActiveState("hide"))
        {
          headlinePanel.Indicator.SendEvent("show");
        }
      });
    }
  }
}
