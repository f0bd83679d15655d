/*
 * Builds Game 116's win presentation for each spin. After the base update, Update creates three
 * actions from the same spin data: a one-shot summary of all wins, a looping per-line action and a
 * special-symbol action. It publishes them through WinLineAction, ShortWinLineAction and
 * SpecialLineAction. WinLineAction plays the summary once before the loop starts.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game104;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game116
{
    public class Game116NWaysLineActionProvider : ComplexWinLIneActionProviderBase
    {
        protected Game104FloatingFeatureProvider _game104FloatingFeatureProvider;
        protected ServiceContainer _container;
        public Game116NWaysLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true)
            : base(container, repeatWinLineSound)
        {
            _container = container;
            
            _game104FloatingFeatureProvider = container.GetService<Game104FloatingFeatureProvider>();

        }
        /// <summary>
        /// The three properties are assigned after base.Update, so anything it set there is
        /// replaced by the Game116 actions.
        /// </summary>
        public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels, IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);
           
               // The short and looping actions receive the same winLines list; the short one shows
               // the win positions from a copy of it, and the looping one appends those not yet in it.
               var shortWinLineAction = new Game116ShortNWaysLinesAction(Container, winLines, winPositions, spinConfig);
               var winLineAction = new Game116NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);
               var specialLineAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");

            // The constructor's lookup may have returned null, so the service is requested again
            // on each Update until it resolves.
            if (_game104FloatingFeatureProvider == null)
            {
                _game104FloatingFeatureProvider = _container.GetService<Game104FloatingFeatureProvider>();
            }

                // ShortWinLineAction is the same instance that opens WinLineAction, not a separate
                // copy.
                WinLineAction = new SequenceAction(shortWinLineAction, winLineAction);
               ShortWinLineAction = shortWinLineAction;
               SpecialLineAction = specialLineAction;
          
        }
    }
 }
