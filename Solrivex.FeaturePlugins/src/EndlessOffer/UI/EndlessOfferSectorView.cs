/*
 * A sector view that switches between active and inactive modes and locates its gift slots.
 * Activation either plays an animation mode before settling on the active mode or goes there
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.EndlessOffer.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.EndlessOffer.UI
{
  public class EndlessOfferSectorView : EndlessOffersectorRegularViewBase
  {
    public EndlessOfferSectorView(Node root) : base(root)
    {
    }

    /// <summary>
    /// Because this is async void, callers cannot await the switch. In the animated path the button
    /// accepts events as soon as the call starts, before mode_active is sent after the duration
    /// wait.
    /// </summary>
    public async void ChangeActiveState(bool isActiveItem, bool isStatic, int duration = 1500)
    {
      if (isActiveItem)
      {
        SectorBtn.BlockEvents = false;
        if (!isStatic)
        {
          Modes.SendEventIfNeeded("mode_activateAnim");
          await GameTimer.Wait(duration).ConfigureAwait(false);
          Modes.SendEventIfNeeded("mode_active");
        }
        else
        {
          Modes.SendEventIfNeeded("mode_active");
        }
      }
      else
      {
        SectorBtn.BlockEvents = true;
        Modes.SendEventIfNeeded("mode_inactive");
      }
    }


    public List<Node> GetGiftHolders()
    {
      var nodes = new List<Node>();
      var i = 0;
      while (true)
      {
        // Scans giftHolder_0, giftHolder_1 and onward under Gifts until the first missing id; an
        // empty list means giftHolder_0 is absent.
        var node = Gifts.FindById($"giftHolder_{i}");
        if (!(node is null))
        {
          nodes.Add(node);
          i++;
        }
        else
        {
          break;
        }
      }

      return nodes;
    }
  }
}
