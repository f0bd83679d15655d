/*
 * Drives a logo node's state machine with string events: the node is found by id under the game
 * node when the provider is built, a win sends "win_" plus the symbol id, stopping sends
 * "default", and the short-win-line hook is a zero-length action that subclasses may override.
 */
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class LogoAnimationProvider : GameComponentProvider, ILogoAnimationProvider
    {
        protected Node _root;
        protected Node _logoNode;
        /// <summary>
        /// Read from ISlotGame on first use and kept in _root after that.
        /// </summary>
        protected Node Root => _root ?? (_root = Container.GetService<ISlotGame>().GameNode);

        public LogoAnimationProvider(ServiceContainer container, string logoNodeId) : base(container)
        {
            _logoNode = Root.FindById(logoNodeId);
        }

        public Node LogoNode => _logoNode;

        public virtual AbstractIntervalAction GetLogoAnimationAction(int symbolId)
        {
            // For symbol 7 the event is "win_7". It is sent from inside the returned action, not
            // when this method is called.
            return new FuncIntervalAction(() => _logoNode.StateMachine.SendEvent(new ParamEvent<string>($"win_{symbolId}")), true);
        }

        public virtual void StopLogoAnimation()
        {
            _logoNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        public virtual AbstractIntervalAction GetShortWinLineAction()
        {
            return new EmptyIntervalAction(0);
        }
    }
}
