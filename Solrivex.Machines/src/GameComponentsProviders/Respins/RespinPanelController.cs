/*
 * Drives the respin panel and its counter text during free spins, based on the free-spin group
 * named freeRespin. The constructor hooks the state machine so that each acceleration first
 * updates the counter text. The begin and end free-spin popups show or hide the panel after their
 * own actions and a 300 interval. Free-spin recovery runs its existing action, then sets the text,
 * then shows the panel. Outside free spins every step yields an empty action, and the panel and
 * text nodes are looked up by id on first use and then cached.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.Respins
{
    public class RespinPanelController : ResponseDependentGameComponentProvider
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private BitmapTextNode _respinTextNode;
        private Node _respinNode;
        private readonly Node _root;
        protected readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;
        protected readonly ServiceContainer _container;

        protected BitmapTextNode RespinTextNode
        {
            get
            {
                // The node is searched for under the game node on each access until it is found,
                // then cached; a missing node leaves the property null.
                if (_respinTextNode == null)
                {
                    _respinTextNode = _root.FindById<BitmapTextNode>(_respinTextName);
                }

                return _respinTextNode;
            }
        }

        protected Node RespinNode
        {
            get
            {
                if (_respinNode == null)
                {
                    _respinNode = _root.FindById(_respinNodeName);
                }

                return _respinNode;
            }
        }
        private string _respinNodeName;
        private string _respinTextName;

        public RespinPanelController(ServiceContainer container, string respinNodeName = "respin", string respinTextName = "respin_text") : base(container)
        {
            this._container = container;
            this._respinNodeName = respinNodeName;
            this._respinTextName = respinTextName;
            _root = container.GetService<ISlotGame>().GameNode;
            _reelEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // Placed before the existing Accelerate action, so the counter changes as the spin
            // starts.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(() => SetFreeSpins()),
                _gameStateMachine.Accelerate.EnterAction
                );

            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
               _gameStateMachine.FreeSpinsRecovery.EnterAction,
               new LazyAction(() => SetFreeSpins(true))
               );

            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(
               _gameStateMachine.BeginFreeSpinsPopup.EnterAction,
               new EmptyIntervalAction(300),
               new LazyAction(ShowRespinPanel)
               );

            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
              _gameStateMachine.EndFreeSpinsPopup.EnterAction,
              new EmptyIntervalAction(300),
              new LazyAction(HideRespinPanel)
              );
            
            // FreeSpinsRecovery was already wrapped above, so recovery now runs its original
            // action, then SetFreeSpins(true), then ShowRespinPanel.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
              _gameStateMachine.FreeSpinsRecovery.EnterAction,
              new LazyAction(ShowRespinPanel)
              );  
        }

        protected virtual AbstractAction ShowRespinPanel()
        {            
         
            if (!CurrentResponse.IsFreeSpins)
                return new EmptyIntervalAction();
            
            var actions = new List<AbstractAction>();

            // Only a group named freeRespin shows the panel, and that group's Count becomes the
            // displayed text.
            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin" );
            
            if (rsGroup != null)
            {
                actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("respin")), true));
                actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = rsGroup.Count.ToString(), true)); 
            }
            else
            {
                actions.Add(new EmptyIntervalAction());
            }
            return new SequenceAction(actions);
        }

        protected virtual AbstractAction HideRespinPanel()
        {           
            if (!CurrentResponse.IsFreeSpins)
                return new EmptyIntervalAction();
           
            var actions = new List<AbstractAction>();

            // Because && binds tighter than ||, the panel hides either when a freeRespin group
            // finishes, or when the group switches while the previous response was in freeRespin.
            var needHide = CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "finished" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin" ||
                             PreviousResponse.IsFreeSpins && CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"
                                && PreviousResponse.FreeSpinsInfo.Name == "freeRespin";

            if (needHide)
            {
                   actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("default")), true));
            }
            else
            {
                 actions.Add(new EmptyIntervalAction());
            }                    
            return new SequenceAction(actions);
        }

        protected virtual AbstractAction SetFreeSpins(bool isRecovery = false)
        {            
            if (!CurrentResponse.IsFreeSpins)
                return new EmptyIntervalAction();
            
            var actions = new List<AbstractAction>();

            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.
                                FirstOrDefault(x => x.Name == "freeRespin");

            if (rsGroup != null)
            {
                // Recovery restores the full count without the animation.
                if (isRecovery)
                {
                    actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = rsGroup.Count.ToString(), true));
                }
                else
                {                  
                    // Added or started events animate whatever the group name, while groupSwitched
                    // animates only when switching into freeRespin. With Count 5 the text shows 5,
                    // then after the 1000 interval it shows 4.
                    if (CurrentResponse.FreeSpinsInfo.Event == "added" || CurrentResponse.FreeSpinsInfo.Event == "started" ||
                        CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                    {
                        actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("anim")), true));
                        actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = rsGroup.Count.ToString(), true));
                        actions.Add(new EmptyIntervalAction(1000));
                        actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = (rsGroup.Count - 1).ToString(), true));
                    }
                    else
                    {
                        // Other acceleration events show one less than the count directly, so
                        // Count 5 displays 4.
                        actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = (rsGroup.Count - 1).ToString(), true));
                    }
                }
            }
            else
            {
                actions.Add(new EmptyIntervalAction());
            }
            return new SequenceAction(actions);
        }        
    }
}
