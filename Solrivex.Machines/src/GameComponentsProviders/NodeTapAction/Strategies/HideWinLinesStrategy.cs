using Pulse;
using Winlines = Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using ClickPayTableContext = Solrivex.Machines.Slots.GameComponentsProviders.ClickPayTable.Contexts;

namespace Solrivex.Machines.Slots.GameComponentsProviders.NodeTapAction.Strategies
{
    /// <summary>
    /// On an icon tap, hides the icon win lines; the context is not used.
    /// </summary>
    class HideWinLinesStrategy : ClickPayTable.IActionNodeStrategy<ClickPayTableContext.IconActionContext>
    {
        private readonly Winlines.IconWinLinesProvider _iconWinLinesProvider;

        public HideWinLinesStrategy(ServiceContainer container)
        {
            // The provider is resolved once, at construction.
            _iconWinLinesProvider = container.GetService<Winlines.IconWinLinesProvider>();
        }

        public void PerformStrategy(ClickPayTableContext.IconActionContext context)
        {
            _iconWinLinesProvider.HideWinLines();
        }
    }
}
