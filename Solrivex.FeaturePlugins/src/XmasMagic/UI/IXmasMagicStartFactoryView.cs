/*
 * Start-factory popup view contract: an ok button event and a Modes_show call.
 */
using System;

namespace Solrivex.FeaturePlugins.XmasMagic.UI
{
    public interface IXmasMagicStartFactoryView 
    {
        event Action okBtnClicked;

        void Modes_show();
    }
}
