/*
 * Hooks this machine's behaviour into the shared game state machine. The constructor resolves
 * services, attaches handlers for free-spins recovery and the end popup, and then wraps several
 * states' enter actions so extra actions run before or after the existing ones. The action
 * builders read CurrentResponse and pick, from the free-spins name and event, UI panel state
 * changes, sticky feature disabling or removal of sticky prizes. ProcessClientReelsOnFreeSpins
 * picks free-spin reel strips: a fixed respin config chosen by a marked symbol's position, a
 * config keyed by the spinning reel id with values of 1000 and above dropped, or the standard
 * free-spin reels.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game151
{
    public class Game151SlotController : ResponseDependentGameComponentProvider
    {
        private readonly IGameConfig _gameConfig;
        private readonly ReelsSlotGameParams _slotParams;
        private readonly Node _uiPanel;
        private Game151StickyComponent _stickyComponent;
        private Game151ProgressPanelComponent _progressPanelComponent;


        public Game151SlotController( ServiceContainer container ) : base( container )
        {
            _stickyComponent = container.GetService<Game151StickyComponent>();
            _progressPanelComponent = container.GetService<Game151ProgressPanelComponent>();
            _gameConfig = container.GetService<IGameConfigProvider>().GameConfig;
            _slotParams = container.GetService<IGameParams> () as ReelsSlotGameParams;
            var gameNode = container.GetService<ISlotGame>().GameNode;
            _uiPanel = gameNode.FindById("ui_panel");
            
            // When recovering into a "freeRespin" round, the panel is switched to "respin" at
            // once, with none of the 1.0 wait that FreeSpinsActions uses.
            _gameStateMachine.FreeSpinsRecovery.Entered += () =>
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                {
                	_uiPanel.StateMachine.SwitchToState("respin");
                }    
            };

            _gameStateMachine.EndFreeSpinsPopup.Entered += () =>
            {
            	// The condition reduces to: the name is "freeRespin" or the event is
            	// "groupSwitched". In either case the progress panel is checked and map items 1
            	// through 11 are reset, since the loop stops before 12.
            	if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" || 
            		(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "freeRespin" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"))
                {
                	_progressPanelComponent.CheckPanelAfterRespin();
                	for (int i = 1; i < 12; i++)
                	{
                		gameNode.FindById($"map_item{i}").StateMachine.SwitchToState("default");
                	} 
                }
            };

            CreateSubscription();
        }

       
        private void CreateSubscription()
        {
            // Init, EndFreeSpinsPopup, BeginFreeSpinsPopup and FreeSpins append their extra action
            // after the existing one, while Stop and EndFreeSpins put it first. Each builder is
            // passed as a delegate rather than called here.
            _gameStateMachine.Init.EnterAction = new SequenceAction(_gameStateMachine.Init.EnterAction,
                new LazyAction(InitGameActions));
            // Putting SlotStopActions first lets sticky prizes be removed before the existing stop
            // action runs.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(SlotStopActions), _gameStateMachine.Stop.EnterAction);
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction( _gameStateMachine.EndFreeSpinsPopup.EnterAction, new LazyAction(EndFreeSpinsPopupAction));
            _gameStateMachine.EndFreeSpins.EnterAction = new SequenceAction(new LazyAction(EndFreeSpinsAction), _gameStateMachine.EndFreeSpins.EnterAction);
            
           _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(_gameStateMachine.BeginFreeSpinsPopup.EnterAction, new LazyAction(BeginFreeSpinsActions));
           
           _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(_gameStateMachine.FreeSpins.EnterAction, new LazyAction(FreeSpinsActions));
        }
        
        public int[][] ProcessClientReelsOnFreeSpins( string freeSpinsName )
        {
            // The array is sized to ReelsCount, but only the last two branches fill it.
            var freeSpinReels = new int[_slotParams.ReelsCount][];

        	// Takes the first special symbol with the "RowAndLevelAndNameGroup" marker, or null
        	// when there is none.
        	var highPriorityJackpotSymbols = GetSpecialSymbolsByMarker(CurrentResponse, "RowAndLevelAndNameGroup")?.FirstOrDefault();

        	if ((freeSpinsName == "freeRespin") && (highPriorityJackpotSymbols != null))
            {
            	// The second position entry picks the colour. Values 0–2 give Green, 3–5 Diamond,
            	// 6–8 Orange and 9 or more Gold, so position 7 loads "staticConfig_Respin_Orange".
            	// The respin config is returned unfiltered.
            	var position = highPriorityJackpotSymbols.Positions[ 1 ];
                var SymbolName = "Green";
            	
            	if (position < 3)
               	    SymbolName = "Green";
               	else if (position < 6)
               	    SymbolName = "Diamond";
               	else if (position < 9)
               	    SymbolName = "Orange";
               	else if (position >= 9)
               	    SymbolName = "Gold";
               
               	return _gameConfig.GetFakeConfig ($"staticConfig_Respin_{SymbolName}");
            }
            
            if ((freeSpinsName == "free") && (CurrentResponse.SpinningReelId != null))
            {
        		// Loads the config named after SpinningReelId. Each reel keeps only values below
        		// 1000, so a reel of [5, 1002, 7] becomes [5, 7].
        		var test1 = _gameConfig.GetFakeConfig ($"staticConfig_{CurrentResponse.SpinningReelId}");
       		
       			for (var i = 0; i < _slotParams.ReelsCount; i++)
        		{
            		freeSpinReels[ i ] = test1[ i ].Where(arg => arg < 1000).ToArray();
        		}
                return freeSpinReels;
            }
        	 
       		// The fallback copies each reel of the standard free-spin config into a new array.
       		for (var i = 0; _slotParams.ReelsCount > i; i++)
        	{
        		freeSpinReels[ i ] = _gameConfig.FreeSpinConfig.SpinedReels[ i ].ToArray();
        	}
        	
            return freeSpinReels;
        }

        /// <summary>
        /// Runs after the FreeSpins state's own enter action. Only when a "freeRespin" round has
        /// just started or switched group does it set the panel to "respin" and wait 1.0. Otherwise
        /// it returns a zero-length action so the sequence goes on.
        /// </summary>
        private AbstractAction FreeSpinsActions()
        {
            var actions = new List<AbstractAction>();
            if (CurrentResponse.IsFreeSpins && (CurrentResponse.FreeSpinsInfo.Event == "started" || CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"))
            {
                if (CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                {
                    actions.Add(new ChangeStateAndWaitDurationAction(_uiPanel, "respin", null, 1.0));
                }
            }
            
            if(actions.Count == 0) return new EmptyIntervalAction(0);
            
            return  new SequenceAction(actions);
        }
        
        /// <summary>
        /// Disables the sticky feature as a respin round starts or switches group. Other cases get
        /// a zero-length action.
        /// </summary>
        private AbstractAction BeginFreeSpinsActions()
        {
            var actions = new List<AbstractAction>();
            if (CurrentResponse.IsFreeSpins && (CurrentResponse.FreeSpinsInfo.Event == "started" || CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"))
            {
                if (CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                {
                actions.Add(_stickyComponent.DisableFeature());
                }
            }
            
            if(actions.Count == 0) return new EmptyIntervalAction(0);
            
            return  new SequenceAction(actions);
        }

        /// <summary>
        /// Runs before the existing EndFreeSpins action. It returns the panel to "default" with a
        /// 1.0 wait, whatever the free-spins type.
        /// </summary>
        private AbstractAction EndFreeSpinsAction()
        {
            var actions = new List<Pulse.Actions.AbstractAction>();
            actions.Add(new ChangeStateAndWaitDurationAction(_uiPanel, "default", null, 1.0));
            return new SequenceAction(actions);
        }
        
        /// <summary>
        /// Runs after the popup's own enter action and disables the sticky feature with no
        /// condition.
        /// </summary>
        private AbstractAction EndFreeSpinsPopupAction()
        {
            var actions = new List<Pulse.Actions.AbstractAction>();
         
			actions.Add(_stickyComponent.DisableFeature());

            return new SequenceAction(actions);
        }
        
        private AbstractAction InitGameActions()
        {
            var actions = new List<AbstractAction>();
            var freeSpinsGrids = GetSpecialSymbolsByMarker(CurrentResponse, "StickyPrizeSymbol")?.ToList();
            
            // This branch is taken only for ongoing free spins whose event is neither "started"
            // nor "groupSwitched" and whose name is not "freeRespin". In that case StickyAction is
            // called for each "StickyPrizeSymbol" marker while the action is being built. A
            // missing position, symbol id or jackpot win is passed as 0.
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started" && (CurrentResponse.FreeSpinsInfo.Name != "freeRespin" && CurrentResponse.FreeSpinsInfo.Event != "groupSwitched"))
            {
                if (freeSpinsGrids != null)
                {
                    foreach (var spec in freeSpinsGrids)
                    {
                        _stickyComponent.StickyAction(spec.Positions.FirstOrDefault()??0, spec.SymbolId??0 , spec.SubType, spec.TotalJackPotWin??0);
                    }
                }
            }          		

            if(actions.Count == 0) return new EmptyIntervalAction(0);
            
       		return new ParallelAction(actions);
        }

        /// <summary>
        /// Called before the Stop state's existing action. It wraps the sticky prize update in a
        /// sequence.
        /// </summary>
        private AbstractAction SlotStopActions()
        {
             var actions = new List<AbstractAction>();
            
	        actions.Add(UpdateStickyWilds());
           
          	return  new SequenceAction(actions);
        }
        
        private AbstractAction UpdateStickyWilds()
        {
            var actions = new List<AbstractAction>();

            var newPrizeIcons = GetSpecialSymbolsByMarker(CurrentResponse, "PrizeSymbol")?.ToList();

            var previousPrizes = GetSpecialSymbolsByMarker(CurrentResponse, "StickyPrizeSymbol")?.ToList();
            // A previous sticky prize is removed when no new prize covers its first position. For
            // example, with stickies at 4 and 9 and new prizes covering 4, only 9 is removed. When
            // newPrizeIcons is null, nothing is selected for removal.
            var previousPrizesToRemove = previousPrizes?.Where(previousPrize => newPrizeIcons != null &&
                !newPrizeIcons.Any(newPrizes => newPrizes.Positions.Contains(previousPrize.Positions.FirstOrDefault() ?? 0))).ToList();
                
            // Removal uses the same free-spins condition as InitGameActions, so it does not happen
            // in respin rounds or on start or group switch.
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started" && (CurrentResponse.FreeSpinsInfo.Name != "freeRespin" && CurrentResponse.FreeSpinsInfo.Event != "groupSwitched"))
            {
                if (previousPrizesToRemove != null)
                {
                    var previousPrizeToRemoveActions = previousPrizesToRemove.Select(spec => _stickyComponent.RemoveSticky(spec.Positions.FirstOrDefault()??0)).ToList();
                    actions.Add(new ParallelAction(previousPrizeToRemoveActions));
                }
            }
            
            // A zero-length placeholder keeps the returned sequence from being empty.
            if(actions.Count == 0) actions.Add(new EmptyIntervalAction(0));
            
            return new SequenceAction(actions);
        }
    }
}
