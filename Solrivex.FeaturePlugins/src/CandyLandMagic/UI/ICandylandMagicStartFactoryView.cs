/*
 * Declares the start factory view, which has an OK click event and Modes_show.
 */
using System;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI
{
    public interface ICandylandMagicStartFactoryView
    {
        event Action okBtnClicked;
        void Modes_show();
    }
}
