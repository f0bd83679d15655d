/*
 * Shows a feature popup once the game state machine enters its Stop state. The constructor loads
 * the popup scene from "slot/feature.zip", hides it, and adds it under the game node. It then
 * chains a lazily built action after any existing Stop enter action. When that action is built,
 * GetCurrentFeatureName reads the current response, or the current respin round, to choose respin,
 * powerful wild or transforming wild. GetCurrentFraction compares the summed collect counts of
 * Gods and Titans symbols. If a feature is found, the popup is opened with the fraction and
 * feature sent to their selectors, held for the open state's duration, then closed and hidden.
 */
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game68
{
    internal class Game68ShowFeaturePopup : ResponseDependentGameComponentProvider
    {
        private readonly Pulse.Scene.Node _popupScene;
        private readonly Pulse.Scene.Node _popupNode;
        private readonly Pulse.Scene.Node _fractionSelectorNode;
        private readonly Pulse.Scene.Node _featureSelectorNode;
        private readonly string _popupSceneName = "scene_mobile.scene";
        private readonly string _popupNodeId = "popup";
        private readonly string _fractionSelectorNodeId = "fraction";
        private readonly string _featureSelectorNodeId = "feature";
        private readonly string _popupShowState = "open";
        private readonly string _popupHideState = "close";
        private readonly string _godsFractionState = "gods";
        private readonly string _titansFractionState = "titans";
        private readonly string _respinFeatureState = "respin";
        private readonly string _transformingWildFeatureState = "transforming";
        private readonly string _powerfulWildFeatureState = "powerful";
        private readonly string _godsCollectMarker = "Gods";
        private readonly string _titansCollectMarker = "Titans";
        private readonly string _transformingWildMarker = "SpreadingWild";
        private readonly string _powerfulWildMarker = "RandomWild";

        public Game68ShowFeaturePopup(ServiceContainer container) : base(container)
        {
            var contentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            var contentManager = contentManagerProvider.GetContentManagerByPath("slot/feature.zip");
            _popupScene = contentManager.Load<Pulse.Scene.Node>(_popupSceneName, null);
            _popupScene.DrawOrder = 1000;
            // The popup starts inactive and invisible; only the first step of the sequence built
            // in BuildShowPopupAction turns it on, and the last step turns it off again.
            _popupScene.Active = _popupScene.Visible = false;
            _popupNode = _popupScene.FindById(_popupNodeId);
            _fractionSelectorNode = _popupScene.FindById(_fractionSelectorNodeId);
            _featureSelectorNode = _popupScene.FindById(_featureSelectorNodeId);

            var gameNode = container.GetService<ISlotGame>().GameNode;
            gameNode.AddChild(_popupScene);

            // Any existing enter action runs first, or a zero-length placeholder when there is
            // none. BuildShowPopupAction is passed as a delegate rather than called here, so the
            // feature and fraction are read from the response present at stop time.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                    _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0),
                    new LazyAction(BuildShowPopupAction)
            );
        }

        private AbstractAction BuildShowPopupAction()
        {
            string featureName = GetCurrentFeatureName();
            // With no feature to show, a zero-length action is returned, so the Stop state gains
            // no delay and the popup stays hidden.
            if (string.IsNullOrEmpty(featureName))
            {
                return new EmptyIntervalAction(0);;
            }
            
            // The hold time is the open state's enter-action duration when that action is an
            // interval action; otherwise it is 0, and the close step follows the open step with no
            // wait.
            var popupShowAction = _popupNode.StateMachine.FindStateById(_popupShowState).EnterAction;
            int duration = popupShowAction is AbstractIntervalAction intervalAction
                ? intervalAction.Duration
                : 0;
            
            // On a tie this is empty, and the empty string is still sent to the fraction selector.
            string fraction = GetCurrentFraction();
            return new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    _popupScene.Active = _popupScene.Visible = true;
                    // Fraction and feature are sent to their selectors before the open event, so
                    // the popup opens with both already set.
                    _fractionSelectorNode.StateMachine.SendEvent(new ParamEvent<string>(fraction));
                    _featureSelectorNode.StateMachine.SendEvent(new ParamEvent<string>(featureName));
                    _popupNode.StateMachine.SendEvent(new ParamEvent<string>(_popupShowState));
                }),
                new EmptyIntervalAction(duration),
                new FuncIntervalAction(() =>
                {
                    _popupNode.StateMachine.SendEvent(new ParamEvent<string>(_popupHideState));
                    _popupScene.Active = _popupScene.Visible = false;
                })
            );
        }

        /// <summary>
        /// Respin has priority: it is returned whenever a respin group exists and either has not
        /// started or its counter is below the last group index. For example, with 3 groups,
        /// counters 0 and 1 give respin, while counter 2 falls through to the wild checks.
        /// </summary>
        private string GetCurrentFeatureName()
        {
            var respinGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            if (respinGroup != null
                && (!respinGroup.RespinStarted || respinGroup.RespinCounter < respinGroup.Groups.Count - 1))
            {
                return _respinFeatureState;
            }
            
            // Inside a respin group the current round is searched, otherwise the whole response;
            // the RandomWild (powerful) marker is checked before the SpreadingWild (transforming)
            // marker.
            var specialSymbols = respinGroup != null
                ? GetSpecialSymbolsByMarker(respinGroup.CurrentRound, _powerfulWildMarker) 
                : GetSpecialSymbolsByMarker(CurrentResponse, _powerfulWildMarker);
            if (specialSymbols.Any())
            {
                return _powerfulWildFeatureState;
            }

            specialSymbols = respinGroup != null
                ? GetSpecialSymbolsByMarker(respinGroup.CurrentRound, _transformingWildMarker)
                : GetSpecialSymbolsByMarker(CurrentResponse, _transformingWildMarker);
            if (specialSymbols.Any())
            {
                return _transformingWildFeatureState;
            }

            return string.Empty;
        }

        /// <summary>
        /// Unlike GetCurrentFeatureName, the respin round is used only once the respin has started.
        /// Sum skips null CollectCount values. For example, Gods 3 against Titans 1 gives gods,
        /// while 2 against 2 gives an empty string.
        /// </summary>
        private string GetCurrentFraction()
        {
            var godsSymbols = _gameStateMachine.CurrentResponse.AdditionalData is InternalRespinSpecGroup respinGroup && respinGroup.RespinStarted ? GetSpecialSymbolsByMarker(respinGroup.CurrentRound, _godsCollectMarker) : GetSpecialSymbolsByMarker(CurrentResponse, _godsCollectMarker);
            var titansSymbols = _gameStateMachine.CurrentResponse.AdditionalData is InternalRespinSpecGroup respinGroup2 && respinGroup2.RespinStarted ? GetSpecialSymbolsByMarker(respinGroup2.CurrentRound, _titansCollectMarker) : GetSpecialSymbolsByMarker(CurrentResponse, _titansCollectMarker);
            
            int godsCount = godsSymbols.Sum(s => s.CollectCount) ?? 0;
            int titansCount = titansSymbols.Sum(s => s.CollectCount) ?? 0;
            if (godsCount > titansCount)
            {
                return _godsFractionState;
            }

            if (titansCount > godsCount)
            {
                return _titansFractionState;
            }

            return string.Empty;
        }
    }
}
