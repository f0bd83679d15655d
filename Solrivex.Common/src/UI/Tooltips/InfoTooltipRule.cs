/*
 * Abstract base for tooltip rules: subclasses supply showing, rule checking and reset, while Shown
 * defaults to false and the lifecycle hooks do nothing.
 */
namespace Solrivex.Common.UI.Tooltips
{
    public abstract class InfoTooltipRule : IInfoTooltipRule
    {
        public abstract void TryShowTooltip();

        public virtual bool Shown => false;

        public abstract bool TryApplyRule();

        public abstract void Reset();

        public virtual void Initialize()
        {
        }

        public virtual void Deinitialize()
        {

        }
    }
}
