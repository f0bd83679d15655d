/*
 * Shows single special wilds, each in its own holder. Game176SpecialWild loads the icon for a
 * subclass's id into that subclass's holder and lifts its shadow on Create. Its Destroy action
 * plays the root's id-based _used state, clears the icon, resets the root to default and shadows
 * the holder again. The advance variant only supplies its id and holder; the credit variant also
 * mirrors a numeric value into the CreditHolder display.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds.Panel.Resources;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds.Panel.SpecialWilds
{
    public class Came176AdvanceSpecialWild : Game176SpecialWild, IGame176AdvanceWild
    {
        public Came176AdvanceSpecialWild(ServiceContainer serviceContainer) : base(serviceContainer)
        {
        }

        protected override int WildId => 25;
        protected override WildHolder Holder => Resources.AdvanceHolder;
    }

    public class Game176SpecialCreditWild : Game176SpecialWild, IGame176CreditWild
    {
        private double _value;

        public Game176SpecialCreditWild(ServiceContainer serviceContainer) : base(serviceContainer)
        {
            
        }

        /// <summary>
        /// Calls the base Create rather than the override, so the value is set once instead of
        /// being zeroed first.
        /// </summary>
        public void Create(double value)
        {
            base.Create();
            Value = value;
        }

        public override void Create()
        {
            base.Create();
            Value = 0d;
        }
        
        protected override int WildId => 21;
        protected override WildHolder Holder => Resources.CreditHolder;

        public double Value
        {
            get => _value;
            // Writes through to the holder's CreditCount, so Holder must be a CreditHolder for the
            // display to follow the value.
            set
            {
                (Holder as CreditHolder).CreditCount = value;
                _value = value;
            }
        }

        /// <summary>
        /// The displayed value is zeroed before the base sequence plays the _used state and clears
        /// the icon.
        /// </summary>
        public override AbstractAction Destroy()
        {
            return new SequenceAction(
                new FuncIntervalAction(() => Value = 0),
                base.Destroy()
            );
        }
    }

    public abstract class Game176SpecialWild : IGame176Wild
    {
        protected readonly IGame176WildsPanelResources Resources;

        protected abstract int WildId { get; }
        protected abstract WildHolder Holder { get; }
        
        protected Game176SpecialWild(ServiceContainer serviceContainer)
        {
            Resources = serviceContainer.GetService<IGame176WildsPanelResources>();
        }

        public virtual Node CenterHolder => Holder.CenterHolder;

        public virtual void Create()
        {
            var icon = Resources.LoadIcon(WildId);
            Holder.Icon = icon;
            icon.StateMachine.SwitchToState("default1");
            Holder.EmptyPlace.Shadow = false;
        }

        /// <summary>
        /// Read from the holder's icon, so only the icon-clearing step of Destroy makes this false
        /// again.
        /// </summary>
        public bool Exists => Holder.HasIcon;

        public virtual AbstractAction Destroy()
        {
            return new SequenceAction(
                new ChangeStateAndWaitDurationAction(
                    Resources.Root,
                    string.Format("{0}_used", WildId)
                ),
                new FuncIntervalAction(() => Holder.Icon = null),
                new ChangeStateAction(Resources.Root, "default"),
                new FuncIntervalAction(() => Holder.EmptyPlace.Shadow = true)
            );
        }

        public Node Icon => Holder.Icon;

    }
}
