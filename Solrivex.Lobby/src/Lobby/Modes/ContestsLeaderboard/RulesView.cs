/*
 * Fills the placeholders in the rules text from the contest configuration: the multiplier for
 * special place 1, up to three top-percentile tiers, and the minimum multiplier. Each placeholder
 * is replaced in the node's current text, so once a token is filled, a later call finds nothing to
 * replace. Missing config values fall back to fixed text.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Contests.Dto;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Modes.ContestsLeaderboard
{
    public class RulesView : LobbyRulesTextViewBase
    {
        public RulesView(Node root) : base(root)
        {
        }

        public void SetConfig(ContestsLeaderBoardConfigDTO config)
        {
            // Only the first entry with SpecialPlace equal to 1 is used. Without one, the text
            // shows "100".
            var specialMultiplier = config.PercentileMultipliers.FirstOrDefault(mult => mult.SpecialPlace.GetValueOrDefault() == 1);
            _topText_0.Text = _topText_0.Text.Replace("{0}", specialMultiplier != null ?
                NumberFormatter.Format(specialMultiplier.Multiplier.GetValueOrDefault(), 2) : "100");
            // Tiers are taken in config order from the entries with a positive TopPercentile, so
            // the first three such entries fill the three lines.
            var topPercents = config.PercentileMultipliers.Where(mult => mult.TopPercentile.GetValueOrDefault() > 0).ToList();
            FormatPercentile(0, topPercents, _topText_1);
            FormatPercentile(1, topPercents, _topText_2);
            FormatPercentile(2, topPercents, _topText_3);
            _topText_4.Text = _topText_4.Text.Replace("{0}", NumberFormatter.Format(config.MinMultiplier.GetValueOrDefault(), 2));
        }

        /// <summary>
        /// TopPercentile is treated as a fraction and shown as a percent, so 0.1 becomes "10" at
        /// two-decimal formatting. When fewer tiers exist than the index needs, each of the first
        /// three lines gets its own built-in pair of values.
        /// </summary>
        private void FormatPercentile(int index, List<PercentileMultiplierDTO> percentiles, MultilineBitmapTextNode textField)
        {
            if (percentiles.Count > index)
            {
                textField.Text = textField.Text.Replace("{0}", NumberFormatter.Format((percentiles[index].TopPercentile.GetValueOrDefault() * 100), 2))
                    .Replace("{1}", NumberFormatter.Format((percentiles[index].Multiplier.GetValueOrDefault()), 2));
            }
            else if (index == 0)
            {
                textField.Text = textField.Text.Replace("{0}", "10").Replace("{1}", "50");
            }
            else if (index == 1)
            {
                textField.Text = textField.Text.Replace("{0}", "40").Replace("{1}", "20");
            }
            else if (index == 2)
            {
                textField.Text = textField.Text.Replace("{0}", "60").Replace("{1}", "5");
            }
        }
    }
}
