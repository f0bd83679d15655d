/*
 * Drives the per-reel prize panels and a separate free-spins panel. Five holder nodes, one per
 * reel, are found at construction. Each holder shows a panel loaded from a scene and named
 * currentPanel, which LoadPanel places directly and ChangePanel replaces with a slide.
 * ProcessFeatureResponse chooses between these two for each prize group. FreezeUpdates makes later
 * ChangePanel calls return an empty action, and ChangeToFSPanel switches the free-spins panel's
 * state machine.
 */
using System.Collections.Generic;
using Pulse.Scene;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Actions;
using Pulse.Components;
using Pulse.Events;
using ReelEngine.NetAPI;
using Solrivex.Common.UI;
using Pulse.Content;
using reelengine.pcl;
using ReelEngine.GameComponentsProviders;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Pulse.Fsm;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.TopPanelComponent
{
    public class Game144TopPanelComponent : IGame144TopPanelComponent
    {
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly Node _gameNode;

        private readonly Node _panelFS;

        /// <summary>
        /// Indexed by reel: entries 0 to 4 hold featureBonus_0 through featureBonus_4, so a reel
        /// outside that range throws.
        /// </summary>
        private readonly List<Node> _panelHolders;

        private bool _updateFreezed = false;

        public Game144TopPanelComponent(ServiceContainer container)
        {
            this._slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();

            this._gameNode = container.GetService<ISlotGame>().GameNode;

            this._panelHolders =  new List<Node>();

            this._panelFS = _gameNode.FindById("panel_fs");

            for(int i = 0; i < 5; i++)
            {
                this._panelHolders.Add(_gameNode.FindById<Node>("featureBonus_" + i));
            }
        }

        /// <summary>
        /// Returns one parallel action over all prize groups, using LoadPanel during recovery to
        /// place panels without animation and ChangePanel otherwise. The calls sit inside lambdas,
        /// so they happen only when those lambdas are invoked, and the freeze flag is checked at
        /// that point. A missing SymbolId selects reel 0, and a missing win value becomes 0.
        /// </summary>
        public AbstractAction ProcessFeatureResponse(List<SpecialSymbolGroup> prizeGroups, bool recovery)
        {
            if (prizeGroups == null || prizeGroups.Count == 0) 
            {
                return new EmptyIntervalAction(0);
            }
            List<AbstractAction> actions = new List<AbstractAction>();
            foreach (var prizeGroup in prizeGroups)
            {
                if (recovery == true)
                {
                actions.Add(new LazyAction(() => LoadPanel (prizeGroup.SymbolId.GetValueOrDefault(),
                            Game144Constants.GetFormattedTopPrize(prizeGroup.SubType),
                            prizeGroup.TotalJackPotWin.GetValueOrDefault())));
                }
                else
                {
                actions.Add(new LazyAction(() => ChangePanel (prizeGroup.SymbolId.GetValueOrDefault(),
                            Game144Constants.GetFormattedTopPrize(prizeGroup.SubType),
                            prizeGroup.TotalJackPotWin.GetValueOrDefault())));
                }
            }
            if (actions.Count == 0) {
                return new EmptyIntervalAction(0);
            }
            return new ParallelAction(actions);
        }
        
        /*
        * Fetches the feature panel (UI) and updates the texts. 
        */
        public AbstractAction LoadPanel(int reel, Game144TopPrizeTypeEnum type, double value)
        {
            List<AbstractAction> stateActions = new List<AbstractAction>();
            // The holder is resolved while building, but the panel is loaded only when the action
            // runs. It is then centred and named so that ChangePanel can find it later.
            Node holder = this._panelHolders[reel];
            stateActions.Add(new FuncIntervalAction(() => 
            {
                Node newFeature = LoadPanelNode(reel, type, value); 

                newFeature.TransformModel.Position = holder.FindById("featureBonusCenter").TransformModel.Position;
                newFeature.Id = "currentPanel";
                newFeature.Visible = true;
                holder.AddChild(newFeature);
            }, true));

            return new SequenceAction(stateActions);
        }
        
        /// <summary>
        /// Needs a currentPanel already in the holder, placed by LoadPanel or an earlier
        /// ChangePanel. The new panel is loaded while building and added at the top anchor, and
        /// both panels slide together for 300: the old one to the bottom anchor and the new one to
        /// the centre. The old panel is then removed and the new one takes the currentPanel name.
        /// </summary>
        public AbstractAction ChangePanel(int reel, Game144TopPrizeTypeEnum type, double value)
        {
            if (_updateFreezed)
                return new EmptyIntervalAction(0);

            Node holder = this._panelHolders[reel];

            Node holderTop = holder.FindById("featureBonusTop");
            Node holderCenter = holder.FindById("featureBonusCenter");
            Node holderBottom = holder.FindById("featureBonusBottom");

            Node newFeature = LoadPanelNode(reel, type, value); 

            // The outgoing start position is read now, while the setter looks up currentPanel
            // again at each step.
            List<AbstractAction> interpolateActions = new List<AbstractAction>();
            // current stat moving out
            interpolateActions.Add(new InterpolateIntervalAction<Vector2D>().WithParameters(300,
                    holder.FindById("currentPanel").TransformModel.Position,
                    holderBottom.TransformModel.Position,
                    Vector2D.LinearInterpolation,
                    d => {holder.FindById("currentPanel").TransformModel.Position = d;}));
            // new state moving in
            interpolateActions.Add(new InterpolateIntervalAction<Vector2D>().WithParameters(300,
                    holderTop.TransformModel.Position,
                    holderCenter.TransformModel.Position,
                    Vector2D.LinearInterpolation,
                    d => {newFeature.TransformModel.Position = d;}));

            return new SequenceAction(
                new FuncIntervalAction(() => 
                {
                    newFeature.TransformModel.Position = holderTop.TransformModel.Position;
                    holder.AddChild(newFeature);
                    newFeature.Visible = true;
                }, true),
                new ParallelAction(interpolateActions),
                new FuncIntervalAction(() => {
                    // Renaming only after removal means this lookup still finds the old panel.
                    holder.RemoveChild(holder.FindById("currentPanel"));

                    newFeature.Id = "currentPanel";
                }, true)
            );
        }

        public AbstractAction ChangeToBasePanel()
        {
            // Switches to the free-spins panel's "default" state.
            return ChangeToFSPanel("default");
        }

        /// <summary>
        /// Sends the state name as an event to the free-spins panel, then waits for the duration of
        /// that state's enter action, so the sequence ends with the transition. An unknown state
        /// yields an empty action. The enter action must be an interval action for the cast to
        /// succeed.
        /// </summary>
        public AbstractAction ChangeToFSPanel(string fsType)
        {
            List<AbstractAction> stateActions = new List<AbstractAction>();
            string state = fsType;
            
            if (_panelFS.StateMachine.FindStateById(state) == null)
                return new EmptyIntervalAction(0);

            int duration = ((AbstractIntervalAction)_panelFS.StateMachine.FindStateById(state).EnterAction).Duration;
            stateActions.Add(new FuncIntervalAction(() => 
            {
                _panelFS.StateMachine.SendEvent(new ParamEvent<string>(state));
            }, true));
            stateActions.Add(new EmptyIntervalAction(duration));

            if (stateActions.Count == 0)
                return new EmptyIntervalAction(0);
            return new SequenceAction(stateActions);
        }
        
        /*
        * Flag used to stop updating current panel. 
        */
        public void FreezeUpdates()
        {
            _updateFreezed = true;
        }
        
        /*
        * Flag used to restart updating current panel. 
        */
        public void UnfreezeUpdates()
        {
            _updateFreezed = false;
        }

        /// <summary>
        /// Each call loads a new instance of feature_panel.scene, hidden and drawn at order 10000,
        /// and sets its state by prize type. Credits write the formatted value into every
        /// featureBonusText node, and wheel sets only the state. Jackpot truncates the value into
        /// the state name, so 2.0 gives jackpot_2. Any other type sends no event.
        /// </summary>
        private Node LoadPanelNode(int reel, Game144TopPrizeTypeEnum type, double value)
        {
            Node newFeature = this._slotContentManagerProvider.GetAdditionalContentManager().Load<Node>("feature_panel.scene");
            newFeature.Initialize();
            newFeature.Visible = false;
            newFeature.DrawOrder = 10000;

            switch(type)
            {
                case Game144TopPrizeTypeEnum.CREDITS:
                    newFeature.StateMachine.SendEvent(new ParamEvent<string>("credits"));
                    List<TextRendererNode> text = newFeature.FindAllById<TextRendererNode>("featureBonusText");
                    foreach (var a in text)
                    {
                        a.Text = NumberFormatter.FormatLongCoins1K(value,false,0);
                    }
                    break;
                case Game144TopPrizeTypeEnum.WHEEL:
                    newFeature.StateMachine.SendEvent(new ParamEvent<string>("wheel"));
                    
                    break;
                case Game144TopPrizeTypeEnum.JACKPOT:
                    newFeature.StateMachine.SendEvent(new ParamEvent<string>("jackpot_" + (int)value));
                    break;
                
            }
            return newFeature;
        }
    }
}
