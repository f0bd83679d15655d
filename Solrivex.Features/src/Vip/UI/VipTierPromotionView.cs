/*
 * Tier-promotion view: it moves the scene to a tier state by sending an event, and on each frame
 * update it renders the time left until a stored end moment as hours, minutes and seconds.
 */
using System;
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Vip.UI
{
  public class VipTierPromotionView : VIPVIPPromotionViewBase
  {
    private DateTime _timeEnd;

    public VipTierPromotionView(Node root) : base(root)
    {
      
    }

    public void SetCurrentTier(int tierIndex)
    {
      // Sends an event such as tier_3 to the root node, marshalled onto the game context.
      ContextMarshaller.Marshal(Game, () => _root.SendEvent($"tier_{tierIndex}"));
    }

    public void SetTimer(DateTime timeEnd)
    {
      _timeEnd = timeEnd;
    }

    public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
    {
      // The remaining time is measured against local time. A past end time is clamped to zero so
      // every field shows 00.
      var span = _timeEnd - DateTime.Now;
      
      if (span.TotalMilliseconds < 0)
      {
        span = TimeSpan.Zero;
      }

      // Hours come from TotalHours, so spans longer than a day keep counting up; for example, 1
      // day and 2 hours shows 26, not 02.
      _hoursText.Text = ((int) span.TotalHours).ToString("D2");
      _minutesText.Text = span.Minutes.ToString("D2");
      _secondsText.Text = span.Seconds.ToString("D2");
      
      base.Update(time, transformModel, customModels);
    }
  }
}
