/*
 * Runs an avatar pick on the pick_avatar node and reports the choice to the server.
 * StartChooseAvatarGame creates a fresh TaskCompletionSource and returns a sequence that shows the
 * panel, waits for that task, sends the chosen index through PickStatic and then plays the arrow
 * and hide animations. An item button completes the task with (true, index); the backtogame button
 * or HideGame completes it with (false, -1), and only the first result counts. SelectedAvatar
 * keeps the value the server returned for the last successful pick, and ServerException is raised
 * when the request fails with one of the listed network or session errors.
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
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Slots;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game133.Game133MiniGames
{
    internal class Game133ChooseAvatarGame : ResponseDependentGameComponentProvider
    {
        /// <summary>
        /// Starts with an empty handler, so it can be raised without a null check even when nobody
        /// subscribed.
        /// </summary>
        public event Action ServerException = () => { };
        /// <summary>
        /// Stays -1 until a pick gets a server value other than -1; a later run that is closed or
        /// fails keeps the previous value.
        /// </summary>
        public int SelectedAvatar { get; private set; } = -1;

        private readonly Node _root;
        private readonly Node _chooseAvatarGameNode;
        private readonly List<Node> _chooseAvatarSelectButtons;
        /// <summary>
        /// Replaced on every StartChooseAvatarGame call; the click handlers and the queued actions
        /// read this field when they run, so they act on the newest one.
        /// </summary>
        private TaskCompletionSource<KeyValuePair<bool, int>> _buttonClickedCompletionSource;
        
        private readonly ISlotsApiService _slotsApiService;

        private Node _fakeBtn;
        
        private ButtonNode _closeButton;
        private Node _arrowNode;
        
        public Game133ChooseAvatarGame(ServiceContainer container) : base(container)
        {
            _root = container.GetService<ISlotGame>().GameNode;

            _slotsApiService = container.GetService<ISlotsApiService>();
            _chooseAvatarGameNode = _root.FindById("pick_avatar");

            _arrowNode = _root.FindById("arrow");
            
            _closeButton = _chooseAvatarGameNode.FindById<ButtonNode>("backtogame");
            _closeButton.Clicked += CloseButtonOnClicked;
            
            // Блокируем клики сквозь холст
            _fakeBtn = _chooseAvatarGameNode.FindById("fake");
            _fakeBtn.TouchEvent += (s, e) => e.Accept();
            
            _chooseAvatarSelectButtons = new List<Node>();
            for (var i = 0; i < 4; i++)
            {
                // Copied per iteration so each handler captures its own index instead of the
                // shared loop variable.
                var internalIndex = i;
                // Items that are missing or are not buttons are skipped, so the list can hold
                // fewer than four.
                if (!(_chooseAvatarGameNode.FindById($"item_{i}") is AbstractButtonNode button))
                    continue;
                button.Clicked += () => ButtonOnClicked(internalIndex);

                _chooseAvatarSelectButtons.Add(button);
            }
        }

        private void CloseButtonOnClicked()
        {
            HideGame();
        }

        private void ButtonOnClicked(int index)
        {
            // TrySetResult ignores clicks once the task already has a result, so only the first
            // pick or close counts.
            _buttonClickedCompletionSource.TrySetResult(new KeyValuePair<bool, int>(true, index));
        }

        public bool GameShowed()
        {
            // True while the show state is active in the panel's state machine.
            return _chooseAvatarGameNode.StateMachine.AnyActiveState("show");
        }
        
        public void HideGame()
        {
            // Completing with Key false makes the running sequence skip the server call, the arrow
            // move and both pauses; before the first StartChooseAvatarGame call there is nothing
            // to complete.
            if (_buttonClickedCompletionSource != null)
            {
                _buttonClickedCompletionSource.TrySetResult(new KeyValuePair<bool, int>(false, -1));
            }
        }

        public AbstractAction StartChooseAvatarGame(int currentStep)
        {
            _buttonClickedCompletionSource = new TaskCompletionSource<KeyValuePair<bool, int>>();

            var actions = new List<AbstractAction>();

            if (_chooseAvatarGameNode == null)
                return new EmptyIntervalAction(0);

            var showDuration =
                (_chooseAvatarGameNode.StateMachine.FindStateById("show").EnterAction
                    as AbstractIntervalAction)?.Duration ?? 100;
            
            var hideDuration =
                (_chooseAvatarGameNode.StateMachine.FindStateById("hide").EnterAction
                    as AbstractIntervalAction)?.Duration ?? 100;
            
            actions.Add(new FuncIntervalAction(() =>
            {
                ChangeButtonTouchState(true);
                _arrowNode?.StateMachine.SendEvent(new ParamEvent<string>("pick_" + currentStep + "_show"));
                
            }));
            actions.Add(new FuncIntervalAction(() =>
            {
                _chooseAvatarGameNode?.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }));
            actions.Add(new EmptyIntervalAction(showDuration));
            // LazyAction builds the wait only when reached, so it awaits the task stored in the
            // field at that moment; the sequence blocks here until a button, the close button or
            // HideGame completes it.
            actions.Add(new LazyAction(() => new AwaitableAction(_buttonClickedCompletionSource.Task)));
            actions.Add(new FuncIntervalAction(async () =>
            {
                ChangeButtonTouchState(false);
                // Buttons are made untouchable before the request is sent; a close or a failed
                // request comes back as -1 and leaves SelectedAvatar unchanged.
                var selectedIndex = await SendAndUpdateAvatar();

                if (selectedIndex == -1)
                {
                    // Внешнее скрытие игры, не продолжаем
                    return;
                }

                SelectedAvatar = selectedIndex;
            }));
            actions.Add(new FuncIntervalAction(() =>
            {
                _arrowNode?.StateMachine.SendEvent(new ParamEvent<string>("pick_" + currentStep + "_hide"));
            }));
            // A real pick pauses 300 before the arrow moves to the chosen slot and 550 after it; a
            // close sets both pauses to 0, so the panel hides at once.
            actions.Add(new LazyAction(() =>
                new EmptyIntervalAction(_buttonClickedCompletionSource.Task.Result.Key ? 300 : 0)));
            actions.Add(new FuncIntervalAction(() =>
            {
                if (_buttonClickedCompletionSource == null)
                    return;
                
                var result = _buttonClickedCompletionSource.Task.Result;
                // Only a real pick moves the arrow, e.g. item_2 sends "pick_2_show".
                if (result.Key)
                {
                    _arrowNode?.StateMachine.SendEvent(new ParamEvent<string>($"pick_{result.Value}_show"));
                }
            }));
            actions.Add(new LazyAction(() =>
                new EmptyIntervalAction(_buttonClickedCompletionSource.Task.Result.Key ? 550 : 0)));
            actions.Add(new FuncIntervalAction(() =>
            {
                _chooseAvatarGameNode?.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }));
            actions.Add(new EmptyIntervalAction(hideDuration));

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Looks each item up by id again rather than using the cached list; missing items are
        /// skipped.
        /// </summary>
        private void ChangeButtonTouchState(bool state)
        {
            if (_chooseAvatarGameNode == null)
                return;

            for (var i = 0; i < 4; i++)
            {
                var button = _chooseAvatarGameNode.FindById($"item_{i}");
                if (button != null)
                {
                    button.IsTouchable = state;
                }
            }
        }

        /// <summary>
        /// Reads the task result directly because the earlier awaitable step has already completed
        /// it. Returns -1 for a close, a failed request or a missing server value; the listed
        /// network and session exceptions raise ServerException, while any other exception is
        /// swallowed without raising it.
        /// </summary>
        private async Task<int> SendAndUpdateAvatar()
        {
            try
            {
                if (_buttonClickedCompletionSource == null) return -1;
                var result = _buttonClickedCompletionSource.Task.Result;
            
                if (!result.Key)
                {
                    return -1;
                }

                var selectedIndex = await Send(result.Value);
                return selectedIndex;
            }
            catch (Solrivex.Common.Network.Exceptions.NoInternetException)
            {
                ServerException();
            }
            catch (RestartInitiatedException)
            {
                ServerException();
            }
            catch (Solrivex.Network.Api.ServerException)
            {
                ServerException();
            }
            catch (Solrivex.Network.ParseException)
            {
                ServerException();
            }
            catch (InvalidSequenceNumberException)
            {
                ServerException();
            }
            catch (Solrivex.Common.NotActiveSessionException)
            {
                ServerException();
            }
            catch (Exception)
            {
            }

            return -1;
        }

        public async Task<int> Send(int avatarIndex)
        {
            // The request carries machine 133, action 1 and the chosen index as PickIndex.
            var buyRequest = new TStaticActionParams
            {
                MachineId = 133,
                ActionId = 1,
                PickIndex = avatarIndex,
            };

            var result = await _slotsApiService.PickStatic(buyRequest);

            // Takes the value of the first action result; a null response, list or entry gives -1.
            return result?.ActResult?.FirstOrDefault()?.Value ?? -1;
        }
    }
}
