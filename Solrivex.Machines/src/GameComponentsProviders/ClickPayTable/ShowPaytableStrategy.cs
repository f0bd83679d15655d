/*
 * Opens a paytable popup for the touched icon: a scene from the additional content manager is
 * attached to the icons holder and filled with the symbol's gains from the session's machine info.
 * It is then switched to a price state and sent the start event at the touched node's position.
 * Only one popup is tracked, in _scene; every PerformStrategy call and every entry into the
 * Accelerate state first removes and disposes it. Ignored icons only close the current popup.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.AnimationBasedGameEngine;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.GameComponentsProviders.ClickPayTable.Contexts;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using Node = Pulse.Scene.Node;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ClickPayTable
{
    internal class ShowPaytableStrategy : IActionNodeStrategy<IconActionContext>
    {
        private readonly string _rightName;
        private readonly string _leftName;
        private readonly string _startActionStateName;
        private readonly List<ReelEngine.NetAPI.Symbol> _symbols;
        private readonly Node _iconsHolder;
        private readonly IHierarchicContentManager _additionalContentManager;
        private readonly bool _isNullPriceStateMachine;

        /// <summary>
        /// The popup currently shown, kept so GoToDefault can remove it.
        /// </summary>
        private Node _scene;
        private readonly SlotAnalytics _slotAnalytics;

        public ShowPaytableStrategy(ServiceContainer container,
            string rightShowSceneName = "paytable_right.scene",
            string leftShowSceneName = "paytable_left.scene",
            string startAnimStateName = "show",
            bool isNullPriceStateMachine = false)
        {
            _leftName = leftShowSceneName;
            _rightName = rightShowSceneName;
            _startActionStateName = startAnimStateName;
            _isNullPriceStateMachine = isNullPriceStateMachine;

            _additionalContentManager =
                container.GetService<ISlotContentManagerProvider>().GetAdditionalContentManager();
            _iconsHolder = container.GetService<IGameResourcesProvider>().AnimIconsHolder
                           ?? container
                               .GetService<IGameResourcesProvider>().SlotIconsHolder;
            _symbols = container.GetService<SlotSession>().MachinesInfo.Symbols;
            _slotAnalytics = container.GetService<SlotAnalytics>();

            var stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            stateMachine.Accelerate.EnterAction =
                new SequenceAction(new LazyAction(GoToDefaultAction), stateMachine.Accelerate.EnterAction);

            // With the animation-based engine the holder itself gets the highest draw order, so
            // its popups are drawn on top.
            if (container.GetService<ISlotGameEngineProvider>().GameEngine is AnimationBasedGameEngine.AnimationBasedGameEngine)
            {
                _iconsHolder.DrawOrder = int.MaxValue;
            }
        }
        
        public void PerformStrategy(IconActionContext context)
        {
            // Closing first means a touch on an ignored icon still removes the previous popup.
            GoToDefault();
            if (context.IgnoreIconList.Contains(context.IconId))
            {
                return;
            }
            
            _slotAnalytics.Track("PaytableOnSlotShow", 1);
            
            // The last two reels use the left scene and the rest the right one; with 5 reels,
            // reels 3 and 4 get _leftName and reels 0 to 2 get _rightName.
            string sceneName = context.ReelIndex >= context.ReelsCount - 2 ? _leftName : _rightName;
            _scene = CreateFeatureNode(sceneName);

            var gains = GetGainsList(context.IconId);
            string priceStateName = GetStateNameByGains(gains);
            SetTextNodes(gains);

            // Icons in the unique list get their own event instead of the gain-derived state, e.g.
            // icon 7 sends "unique_7".
            string priceEvent = context.UniqueList.Contains(context.IconId) 
                ? $"unique_{context.IconId}" 
                : priceStateName;

            // If the price node cannot take the event, the scene stays attached but is neither
            // moved nor started; the next call or the Accelerate entry removes it.
            if (!SendPriceNodeEvent(priceEvent))
            {
                return;
            }
            _scene.TransformModel.Position = context.SenderTransformModel.Position;
            _scene.StateMachine.SendEvent(new ParamEvent<string>(_startActionStateName));
        }

        private AbstractIntervalAction GoToDefaultAction()
        {
            return new FuncIntervalAction(GoToDefault, true);
        }
        
        private void GoToDefault()
        {
            _iconsHolder.RemoveChild(_scene, ComponentRemoveMode.Dispose);
        }

        private List<int> GetGainsList(int iconId)
        {
            var symbol = _symbols.Find(x => x.Id == iconId);
            return symbol?.Gains ?? new List<int>();
        }

        private string GetStateNameByGains(List<int> gains)
        {
            // Uses the 1-based positions of the last and first non-zero gain, in that order: gains
            // [0, 0, 5, 10, 50] give "price_5_3", and all zeros or an empty list give "price_0_0".
            int first = gains.FindIndex(x => x > 0);
            int last = gains.FindLastIndex(x => x > 0);
            return $"price_{last + 1}_{first + 1}";
        }

        private void SetTextNodes(List<int> gains)
        {
            for (int i = 0; i < gains.Count; i++)
            {
                // Text nodes are matched by 1-based index, price_1 for gains[0]; gains with no
                // matching node are skipped.
                var textNode = _scene.FindById<BitmapTextNode>($"price_{i + 1}");
                if (textNode != null)
                {
                    textNode.Text = NumberFormatter.Format(gains[i], 2);
                }
            }
        }

        private Node CreateFeatureNode(string sceneName)
        {
            var node = _additionalContentManager.Load<Node>(sceneName, null);
            node.DrawOrder = int.MaxValue;
            node.Id = sceneName;
            _iconsHolder.AddChild(node);
            return node;
        }

        private bool SendPriceNodeEvent(string priceStateName)
        {
            // With this flag set the lookup is skipped and the popup is still shown.
            if (_isNullPriceStateMachine)
            {
                return true;
            }
            var priceNode = _scene.FindById("price");
            // The event is sent only when the price node has a state machine containing a state
            // with exactly that id.
            if (priceNode?.StateMachine != null && priceNode.StateMachine.FindStateById(priceStateName) != null)
            {
                priceNode.StateMachine.SendEvent(new ParamEvent<string>(priceStateName));
                return true;
            }

            return false;
        }
    }
}
