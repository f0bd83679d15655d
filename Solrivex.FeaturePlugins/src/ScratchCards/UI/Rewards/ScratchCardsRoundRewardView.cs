/*
 * Round reward popup view that adds an awaitable count-up of the cocktail balance text from one
 * value to another over 500 ms.
 */
using System.Threading.Tasks;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.ScratchCards.BaseViews;
using Solrivex.FeaturePlugins.ScratchCards.ClientEvents;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.ScratchCards.UI.Rewards
{
    public class ScratchCardsRoundRewardView : ScratchCardPopupsRoundPopupViewBase
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ScratchCardsRoundRewardView>();
        /// <summary>
        /// Holds the running count-up; a new call stops the previous one before starting its own.
        /// </summary>
        private ActionActivator _actionActivator;

        public ScratchCardsRoundRewardView(Node root) : base(root)
        {
        }
        public async Task AnimateFillingCocktailsBalance(double previousCocktails, double nextCocktails)
        {
            Log.Info($"AnimateFillingCocktailsBalance: previousCocktails = {previousCocktails} nextCocktails = {nextCocktails}");
            var action = new InterpolateIntervalAction<float>
            {
                Duration = 500,
                StartValue = (float)previousCocktails,
                EndValue = (float)nextCocktails,
                InterpolateFunction = MathHelper.LinearInterpolation
            };

            action.ValueChange += val =>
            {
                // Each interpolated value is truncated to int before formatting, so 12.7 shows as
                // 12.
                BalanceText.Text = NumberFormatter.FormatCoinsShort2RoundDown((int)val, 1000);
            };

            //completion used to ensure completion of animation
            //because ActionActivator does not finish by itself
            var completion = new TaskCompletionSource<bool>();
            _actionActivator?.Stop();
            _actionActivator = new ActionActivator(Game);
            // The function action runs only after the interpolation ends in the sequence and
            // resolves the awaited task; TrySetResult makes any second call have no effect.
            _actionActivator.Action =
                new ParallelAction(new SequenceAction(action, 
                    new FuncIntervalAction(() => completion.TrySetResult(true), true)));
            _actionActivator.Start();

            await completion.Task.ConfigureAwait(false);
        }

   
    }
}
