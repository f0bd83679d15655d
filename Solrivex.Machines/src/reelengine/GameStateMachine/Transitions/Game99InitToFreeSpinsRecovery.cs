using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
    /// <summary>
    /// On start-up, recovers into free spins from an ongoing group.
    /// </summary>
    public class Game99InitToFreeSpinsRecovery<TResponse> : RepostEventTransition<TResponse>
        where TResponse : ISpinResponse

    {
        public Game99InitToFreeSpinsRecovery(AbstractState sourceState, ExclusiveState rootState,
            ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
        {
        }

        /// <summary>
        /// "started" and "added" are refused and a non-empty current group is required; a null
        /// group makes the ?. comparison false.
        /// </summary>
        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            //переход на фс в базе
            //в зависимости от того, как пришла текущая группа фс
            //когда в контексте сразу пришел ответ с уже очищенной группой фс (как в Игре 89) то мы в начале
            //передодически попадаем в состояние фс из-за того что в первом запросе уже пришло засчитанное FS.started
            //и контекс не не успевает обновиться котоый идет дальше в ResponseEvent со статусом FS.added
            //так как мы не может знать будет ли FS.added или FS.groupSwitched из-за того что последний ассоциирован 
            //с конкретной игрой мы отказываемся от перехода в фс из состояния инициализации и переходим туда по 
            //группе фс (Бэк возвращает их порцией, сообразно количке игор в группе Игры (от 1 до 4)

            return re.Response.FreeSpinsInfo != null &&
                   (re.Response.FreeSpinsInfo.Event != "started" && 
                    re.Response.FreeSpinsInfo.Event != "added" &&
                    re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup?.Count > 0);
        }
    }
}
