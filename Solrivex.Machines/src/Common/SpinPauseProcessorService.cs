/*
 * Hooks spin pause processing into the game state machine by wrapping existing enter actions.
 * While the reels stop, a validation pass over processors from the game controller and the lobby
 * registry runs alongside. After the animation enter action, the post-event tasks run. End
 * animation processors run when the animation state exits and when free spins begin. All pause
 * work goes through the one resolution strategy created here.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using IGameStateMachineProvider = ReelEngine.GameComponentsProviders.IGameStateMachineProvider;
using ReelEngine.GameStateMachine;

namespace Solrivex.Machines.Slots.Common
{
    public class SpinPauseProcessorService : GameComponentProvider
    {
        private readonly ISpinPauseTaskResolutionStrategy<ISpinPauseProcessor> _spinPauseTaskResolutionStrategy;

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        private readonly ServiceContainer _container;

        private CompositeGameController _compositeGameController;

        public CompositeGameController Controller
        {
            get
            {
                // Fetched on first use and then cached, so the constructor does not need
                // GameOperation.
                return _compositeGameController ?? (_compositeGameController = _container.GetService<GameOperation>().Controller);
            }
        }

        public SpinPauseProcessorService(ServiceContainer container)
            : base(container)
        {
            _container = container;

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _spinPauseTaskResolutionStrategy = new SpinPauseTaskResolutionStrategy<ISpinPauseProcessor>();

            var animation = _gameStateMachine.Animation.EnterAction;
            var stopping = _gameStateMachine.Stopping.EnterAction;
            var endAnimation = _gameStateMachine.EndAnimation.EnterAction;
            var beginFreeSpins = _gameStateMachine.BeginFreeSpins.EnterAction;

            // Sequence makes the post-event tasks wait until the animation action completes; if
            // none was set, an empty interval of 30 runs instead. The lambda means
            // ProcessSpinPauseTasks is called only when the lazy action asks for it.
            _gameStateMachine.Animation.EnterAction = new SequenceAction(
                animation ?? new EmptyIntervalAction(30),
                new LazyAction(() => new AwaitableAction(ProcessSpinPauseTasks())));

            // Parallel lets validation run together with the stopping action instead of after it.
            _gameStateMachine.Stopping.EnterAction = new ParallelAction(
                stopping ?? new EmptyIntervalAction(30),
                new LazyAction(() => new AwaitableAction(ProcessPreSpinPauseTasks())));
            _gameStateMachine.Animation.Exited += async () => await ProcessPopupTasks();

            _gameStateMachine.BeginFreeSpins.EnterAction =  new ParallelAction(
                beginFreeSpins ?? new EmptyIntervalAction(30),
                new LazyAction(() => new AwaitableAction(ProcessPopupTasks())));
        }

        public Task ProcessPreSpinPauseTasks()
        {
            // Concat keeps duplicates, so a processor that is both a child and registered is
            // passed twice.
            var tasks = Controller.GetChildren().OfType<ISpinPauseProcessor>()
                .Concat(_container.GetService<LobbyFacade>().Resolve<ISpinPauseProcessorRegistry>().GetSpinPauseProcessors())
                .ToArray();

            return _spinPauseTaskResolutionStrategy.AddAndExecuteValidationTask(tasks);
        }

        public Task ProcessSpinPauseTasks()
        {
            return _spinPauseTaskResolutionStrategy.ExecutePostEventTasks();
        }

        public async Task ProcessPopupTasks()
        {
            // Every end animation task starts at once, and the method completes when all have
            // finished, or at once if there are none.
            await Task.WhenAll(
                Controller.GetChildren().OfType<ISpinEndAnimationProcessor>().Select(p => p.ProcessEndAnimation()).ToArray());
        }
    }
}
