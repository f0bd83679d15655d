/*
 * Shows a number on the "fs_mult_panel" node, either as a free-spins multiplier or as a respin
 * counter. OpenMultiplier uses an "X" prefix, hides zero and plays the "update" state with a
 * counter sound when the value changes. OpenRespinCounter uses no prefix, shows zero and sets no
 * update state. Each change goes through the Value setter, which decides on animation and then
 * redraws the text. The panel opens only once until Close runs.
 */
using System;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Respins;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178
{
    public class Game178FsMultPanel : IRespinCounter
    {
        #region Animations

        /// <summary>
        /// The state played when Value changes. When it is null, no state switch and no sound
        /// happen.
        /// </summary>
        private string _updateState = defaultUpdateState;
        private const string defaultUpdateState = "update";
        private const string defaultUpdateRespinState = null;
        private const string addUpdateRespinState = "update2";

        #endregion

        private readonly Node _fsPanel;

        bool _isOpened = false;

        private bool _showZero;
        private string _prefix;
        
        private Func<bool> _shouldPlaySound;
        private string _soundName;

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IReelSoundModel _regularSpinSoundModel;


        public Game178FsMultPanel(ServiceContainer serviceContainer)
        {
            var root = serviceContainer.GetService<ISlotGame>().GameNode;
            _fsPanel = root.FindById("fs_mult_panel");
            MultText = _fsPanel.FindById<MultilineTextRendererNode>("multTxt");

            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            _regularSpinSoundModel = serviceContainer.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

        }

        public MultilineTextRendererNode MultText { get; set; }


        private int? _value;

        public int? Value
        {
            get => _value;
            set
            {
                var oldValue = _value;
                _value = value;
                UpdateValue(oldValue, _value);
            }
        }

        private void UpdateValue(int? oldValue, int? newValue)
        {
            // Animates only a real change to a non-zero value. From 2 to 3 it plays "update" and
            // "fs_counter_update". From null to 3, or from 3 to 0, it only redraws.
            if (oldValue != null && newValue != oldValue && newValue != 0)
            {
                if (_updateState != null)
                {
                    _fsPanel.StateMachine.SwitchToState(_updateState);
                    PlayUpdateSound(_updateState);
                }

            }

            // A null value is drawn as 0.
            DrawValue(newValue ?? 0);
        }

        private void DrawValue(int value)
        {
            if (value != 0 || _showZero)
            {
                // For example, prefix "X" with value 3 gives "X3". In respin mode, zero is shown
                // as "0".
                MultText.Text = _prefix + value;
            }
            else
            {
                MultText.Text = "";
            }
        }

        public void Close()
        {
            if (_isOpened)
            {
                _fsPanel.StateMachine.SwitchToState("close");
                _isOpened = false;
            }
 
        }

        public void OpenMultiplier(bool immediately = false)
        {
            _showZero = false;
            _prefix = "X";
            _updateState = defaultUpdateState;
            Open(immediately);
        }

        void PlayUpdateSound(string anim)
        {
            string sound = null;
            if (anim == addUpdateRespinState)
            {
                sound = "respin_collect";
            }
            else if(anim == defaultUpdateState)
            {
                sound = "fs_counter_update";
            }
            
            if (sound == null)
            {
                return;
            }
            var soundInstance = _regularSpinSoundModel.GetSoundInstance(sound);
            // Stopping first restarts the sound when the same instance is still playing.
            soundInstance.Stop("");
            soundInstance.Play("");
        }

        public void OpenRespinCounter()
        {
            _showZero = true;
            _prefix = "";
            _updateState = defaultUpdateRespinState;
            Open();
        }

        private void Open(bool immediately = false)
        {
            if (!_isOpened)
            {
                // Clears the text as the panel opens, without changing the stored value.
                DrawValue(0);
                if (immediately)
                {
                    _fsPanel.StateMachine.SwitchToState("static");
                }
                else
                {
                    _fsPanel.StateMachine.SwitchToState("open");
                }
                _isOpened = true;
            }
        }

        public AbstractAction Set(int value, bool isInitial = false)
        {
            // _value is set before the property so that old and new match in the setter, giving a
            // redraw without any update animation.
            if (isInitial)
            {
                return new FuncIntervalAction(()=> {
                    _value = value;
                    Value = value;
                });
            }
            
            // Handles an increased value during a free-spins "added" event. A null Value makes
            // this comparison false, so the plain setter path is used instead.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "added" &&
                value > Value)
            {
                
                var respinSpecialSymbolGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
                    ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(group =>
                        group.Type == "SymbolPrice" && group.SubType == "Extra")
                    : Enumerable.Empty<SpecialSymbolGroup>();

                // Plays "update2" with the "respin_collect" sound for this one change. The state
                // is then left null, so later changes do not animate until OpenMultiplier restores
                // "update".
                return new SequenceAction(
                    new FuncIntervalAction(() => _updateState = addUpdateRespinState),
                    new FuncIntervalAction(() => Value = value),
                    new FuncIntervalAction(() => _updateState = null));
            }
            
            return new FuncIntervalAction(() => Value = value);
        }

        public AbstractAction Show()
        {
            return new FuncIntervalAction(OpenRespinCounter);
        }

        public AbstractAction Hide()
        {
            return new FuncIntervalAction(Close);
        }
    }
}
