using MetroLog;
using Solrivex.Common.View;
using Solrivex.BaseViews;

namespace Solrivex.BaseViews
{
    /// <summary>
    /// Exposes view information through IViewInfoProvider; declares no members here.
    /// </summary>
    public class ViewInfoProvider : IViewInfoProvider
    {
    }
}
