/*
 * Drives icon transformations on the reels for this game's hot-zone feature. TransformIcons turns
 * a given position-to-symbol map into parallel hover transformations framed by a "transform"
 * sound. HotZoneFreeSpinsShowFeature makes its own random map covering every reel cell, shows the
 * values on an overlay scene, transforms each cell and then removes the overlay. Actions are built
 * when a method is called, but their lambdas touch scenes and sounds only when the returned action
 * runs. The remaining three transform hooks return zero-length actions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.Transform;
using Pulse;
using Pulse.Actions.Interval;
using reelengine.pcl;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.Utils;
using Pulse.Actions;
using Solrivex.Common.Util;
using ReelEngine.DefaultGame.GameComponents;
using Pulse.Content;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Fsm;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.CollectFeature;
using Solrivex.Machines.Slots.Common;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.HotZoneFeature
{
    public class Game150HotZoneIconsFeature : IconTransformProviderBase, IGame150HotZoneIconsFeature
    {
        private readonly Node _hotZoneAnimationHolder;
        private readonly IHierarchicContentManager _hotZoneShowFeatureManager;

        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly Game150ConstantsConfig _slotFeatureConfig;
        private readonly SlotSession _slotSession;
        public Game150HotZoneIconsFeature(ServiceContainer container, IHierarchicContentManager hotZoneShowFeatureManager) : base(container)
        {
            _hotZoneShowFeatureManager = hotZoneShowFeatureManager;
            var gameNode = container.GetService<ISlotGame>().GameNode;
            _hotZoneAnimationHolder = gameNode.FindById("animFreeSpinHolder");

            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _slotFeatureConfig = container.GetService<Game150ConstantsConfig>();
            _slotSession = container.GetService<SlotSession>();
        }
        
        /// <summary>
        /// Each key is a reel position, and its ReplaceTo symbol and IconValue drive a hover
        /// transformation using the "show" and "hide" states. All positions animate at once, and
        /// the sound is restarted before them and stopped after the last one ends. An empty map
        /// still plays and stops the sound.
        /// </summary>
        public AbstractAction TransformIcons(IDictionary<int, ReplaceSymbol> transformIcons)
        {
            var actions = new List<AbstractAction>();
            var soundName = "transform";
            foreach (var icon in transformIcons)
            {
                var pos = icon.Key;
                var iconList = icon.Value;

                List<AbstractAction> actionList = new List<AbstractAction>();
                actionList.Add(CreateHoverTransformationIcon(pos, iconList.ReplaceTo, iconList.IconValue, null, "show", "hide", null, true));
                actions.Add(new SequenceAction(actionList));
            }
            AbstractAction soundAction = new SequenceAction(new FuncIntervalAction(() =>
            {
                reelsSoundModel.GetSoundInstance(soundName)?.Stop("");
                reelsSoundModel.GetSoundInstance(soundName)?.Play("");
            }, true),
                new ParallelAction(actions), 
                new FuncIntervalAction(() =>
                {
                    reelsSoundModel.GetSoundInstance(soundName)?.Stop("");
                }, true));
            return soundAction;
        }

        private Dictionary<int, ReplaceSymbol> GetReplacedSymbols()
        {
            var values = new Dictionary<int, ReplaceSymbol>();

            // Duplicates weight the draw: of 13 entries, 30 appears six times and 29 twice. So 30
            // is picked with chance 6/13, 29 with 2/13, and each of 24 to 28 with 1/13.
            var possibleSymbols = new List<int> { 24, 25, 26, 27, 28, 29, 29, 30, 30, 30, 30, 30, 30 };

            // A new Random is created per call. Each cell of the ReelCount by LineCount grid gets
            // exactly one entry, keyed by its engine position.
            var rand = new Random();
            for (var reelIdx = 0; reelIdx < reelEngine.ReelConfig.ReelCount; reelIdx++)
            {
                for (var posInReelIdx = 0; posInReelIdx < reelEngine.ReelConfig.LineCount; posInReelIdx++)
                {
                    var pos = reelEngine.GetPosition(reelIdx, posInReelIdx);
               
                    var symbolId = possibleSymbols[rand.Next(0, possibleSymbols.Count)];

                    var coinWin = _slotFeatureConfig.PossibleCoinsWinBase[rand.Next(0, _slotFeatureConfig.PossibleCoinsWinBase.Length)];
                    var mult = _slotFeatureConfig.PossibleMultipliers[rand.Next(0, _slotFeatureConfig.PossibleMultipliers.Length)];
                    // A coin win and a multiplier are both drawn for every cell, but only symbol
                    // 29 keeps the multiplier. Any other symbol stores coin win times total bet,
                    // so a coin win of 5 with a total bet of 2 stores "10".
                    var value = symbolId == 29 ? mult : coinWin * _slotSession.TotalBet;

                    var animEndEvent = "default";
                    var replaceTo = 0;
                    // Maps each drawn symbol to the symbol it turns into and the state event its
                    // overlay icon receives. Only ids 24 to 30 can be drawn and each has a case,
                    // so the defaults of 0 and "default" are never kept.
                    switch (symbolId)
                    {
                        case 24:
                            replaceTo = 34; 
                            animEndEvent = "mini";
                            break;
                        case 25: 
                            replaceTo = 35; 
                            animEndEvent = "minor";
                            break;
                        case 26:
                            replaceTo= 36;
                            animEndEvent = "major";
                            break;
                        case 27: 
                            replaceTo = 37; 
                            animEndEvent = "mega";
                            break;
                        case 28: 
                            animEndEvent = "grand";
                            replaceTo = 38; 
                            break;
                        case 29: replaceTo = 22; animEndEvent = "multiplier"; break;
                        case 30: replaceTo = 23; animEndEvent = "credits"; break;
                    }
                    
                    values.Add(pos, new ReplaceSymbol(symbolId, replaceTo, value.ToString(), animEndEvent));
                }
            }
            return values;
        }

        public AbstractAction HotZoneFreeSpinsShowFeature()
        {
            var actions = new List<AbstractAction>();
            var valuesOnScene = GetReplacedSymbols();

            // The overlay scene is loaded and hidden when the action is built, not when it runs.
            // This lets the later wait step read the scene's state machine while the sequence is
            // being assembled.
            var scene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_hotZoneShowFeatureManager, "freespinAnim.scene");
            scene.Initialize();
            scene.Visible = false;
            
            var animState = "animFs";
            var delayTime = 300;
            actions.Add(new FuncIntervalAction(() =>
            {
                foreach (var symbolPos in valuesOnScene)
                {
                    var pos = symbolPos.Key;
                    var iconAnim = symbolPos.Value;
                    // Every generated position needs a child named icon_{pos} containing an
                    // "icon_txt" text node. Its text becomes "MAX WIN" for that state and
                    // otherwise the value parsed as a double and formatted by FormatLongCoins1K.
                    var symbol = scene.FindById($"icon_{pos}");

                    var layerText = symbol.FindById<TextRendererNode>("icon_txt");

                    if (iconAnim.IconState == "max_win")
                    {
                        layerText.Text = "MAX WIN";
                    }
                    else
                    {
                        var value = NumberFormatter.FormatLongCoins1K(double.Parse(iconAnim.IconValue));
                        layerText.Text = value;
                    }

                    symbol.StateMachine.SendEvent(new ParamEvent<string>(iconAnim.IconState));
                }
    
                // The overlay is attached to the "animFreeSpinHolder" node only after every icon's
                // text and state are set. It is then made visible and sent into its "animFs"
                // state.
                _hotZoneAnimationHolder.AddChild(scene);
                scene.Visible = true;
                scene.StateMachine.SendEvent(new ParamEvent<string>(animState));
            }, true));

    
            // After this 300 delay, the per-cell transformations all start together, each to its
            // ReplaceTo symbol with the "default" state.
            actions.Add(new EmptyIntervalAction(delayTime));

            List<AbstractAction> actionList = new List<AbstractAction>();
            foreach (var symbolPos in valuesOnScene)
            {
                actionList.Add(this.TransformOneIconToAnother(symbolPos.Key, symbolPos.Value.ReplaceTo, symbolPos.Value.IconValue, 
                    null, null, null,"default", true));
            }

            actions.Add(new ParallelAction(actionList));

            // Waits for whatever remains of the "animFs" enter action after the 300 already spent,
            // clamped at zero. A duration of 1000 leaves 700, and an enter action that is not an
            // interval action gives 0. This wait starts only after the parallel transforms finish.
            actions.Add(new EmptyIntervalAction(Math.Max(((scene.StateMachine.FindStateById(animState).EnterAction as AbstractIntervalAction)?.Duration ?? 0) - delayTime, 0)));

            // Hides the overlay and detaches it from the holder, so each call's freshly loaded
            // scene is removed once its sequence ends.
            actions.Add(new FuncIntervalAction(() =>
            {
                scene.Visible = false;
                _hotZoneAnimationHolder.RemoveChild(scene);
            }, true));

            AbstractAction action = new SequenceAction(actions);

            return action;
        }

        public AbstractAction TransformAllIntoLows()
        {
            return new EmptyIntervalAction(0);
        }

        public AbstractAction TransformLowsIntoHighs()
        {
            return new EmptyIntervalAction(0);
        }

        public AbstractAction TransformAllIntoRandomIcons()
        {
            return new EmptyIntervalAction(0);
        }
    }
}
