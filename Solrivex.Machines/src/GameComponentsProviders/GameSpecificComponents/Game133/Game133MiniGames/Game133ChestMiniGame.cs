/*
 * Plays one lucky or surprise result on the LuckySurprizeGame scene node as a three-step action
 * sequence: fill in the texts and fire the matching state, wait for that state's enter animation,
 * then send "game_hide". The constructor caches that node, its property_name and group_name
 * children, and every credits_value text child. StartGame only builds the sequence, so nothing on
 * screen changes until the returned action is run. The amount shown and the id used for the
 * property and street names both come from the includes passed in, chosen by the type string.
 */
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using System.Collections.Generic;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.Actions;
using ReelEngine.DefaultGame;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;
using System;
using System.Linq;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game133.Game133MiniGames
{
    public class Game133ChestMiniGame : ResponseDependentGameComponentProvider
    {
        private readonly Node _root;
        private readonly Node _luckySurprizeGame;
        
        private readonly Node _multiplierAnimation;
        private readonly SlotSession _slotSession;
        
        private readonly Node _propertyName;
        private readonly Node _groupName;
        private readonly List<TextRendererNode> _creditsValue;
        
        /// <summary>
        /// Logger named after this class; here it only records which mini game state is starting.
        /// </summary>
        protected ILogger Log { get; } = LogManagerFactory.DefaultLogManager.GetLogger(nameof(Game133ChestMiniGame), null);

        
        public Game133ChestMiniGame(ServiceContainer container) : base(container)
        {
            _root = container.GetService<ISlotGame>().GameNode;
            _luckySurprizeGame = _root.FindById("LuckySurprizeGame");
            _propertyName = _luckySurprizeGame.FindById("property_name");
            _groupName = _luckySurprizeGame.FindById("group_name");
            // Every node with id credits_value is collected, so the same amount is written to all
            // of them.
            _creditsValue = _luckySurprizeGame.FindAllById<TextRendererNode>("credits_value");

            _slotSession = container.GetService<SlotSession>();
        }

        public AbstractAction StartGame(int cellId, string type, IList<InternalUpdateInclude> includes)
        {
            var actions = new List<AbstractAction>();
            
            var state = "";
            // Cells 2 and 12 map to "surprize" and cell 7 to "lucky"; any other cellId leaves
            // state at its initial value, and the state id below is still built from it.
            switch (cellId)
            {
                case 2:
                case 12:
                    state = "surprize";
                    break;
                case 7:
                    state = "lucky";
                    break;
            }
            
            Log.Info("Start mini game:" + state);

            // The wait length is read from the enter action of state "<state>_<type>" when
            // StartGame is called, e.g. cellId 7 with type "credit" looks up "lucky_credit"; if
            // that enter action is not an interval action, 100 is used.
            var gameStateDuration  = (_luckySurprizeGame.StateMachine.FindStateById(state+"_"+type)
                .EnterAction as AbstractIntervalAction)?.Duration?? 100;
            
            actions.Add(new FuncIntervalAction(() =>
            {
                // id starts as the cell and is replaced only by the incCoins include for the two
                // increment types; it then selects the property and street names sent below.
                int id = cellId;
                switch (type)
                {
                    case "credit":
                        // The credit type shows the sum of all include values, e.g. values 50 and
                        // 25 give Format(75).
                        foreach (var credit in _creditsValue)
                        {
                            credit.Text = Game133HelperComponent.Format(
                                includes.Sum(arg => arg.Value));
                        }
                        break;
                    
                    case "singleInc":
                        // Takes the first propertyUp include, then the first incCoins entry nested
                        // in it; if either is missing, both id and the shown amount fall back to
                        // 0.
                        var prop = includes.FirstOrDefault(arg => arg.Type == "propertyUp");
                        var credits = prop?.Include.FirstOrDefault(arg => arg.Type == "incCoins");
                        id = credits?.Id ?? 0;
                        
                        foreach (var credit in _creditsValue)
                        {
                            credit.Text = Game133HelperComponent.Format(
                                credits?.Value ?? 0);
                        }
                        break;
                    
                    // Same lookup as singleInc; the two types differ only in the state id they
                    // trigger.
                    case "allInc":
                        var prop1 = includes.FirstOrDefault(arg => arg.Type == "propertyUp");
                        var credits1 = prop1?.Include.FirstOrDefault(arg => arg.Type == "incCoins");
                        id = credits1?.Id ?? 0;
                        
                        foreach (var credit in _creditsValue)
                        {
                            credit.Text = Game133HelperComponent.Format(
                                credits1?.Value ?? 0);
                        }
                        break;
                }
                
                // Sent in the same step right after the credit texts are written, so the labels
                // already hold the new amount when the game state changes.
                _propertyName.StateMachine.SendEvent(new ParamEvent<string>(Game133HelperComponent.GetPropertyName(id)));
                _groupName.StateMachine.SendEvent(new ParamEvent<string>(Game133HelperComponent.GetStreetName(id)));
                _luckySurprizeGame.StateMachine.SendEvent(new ParamEvent<string>(state + "_"+type));
            }));
            // Holds the sequence for the duration measured above before the hide event.
            actions.Add(new EmptyIntervalAction(gameStateDuration));
            actions.Add(new FuncIntervalAction(() =>
            {
                _luckySurprizeGame.StateMachine.SendEvent(new ParamEvent<string>("game_hide"));
            }));
            
            return new SequenceAction(actions);
        }
    }
}
