/*
 * Piggy tutorial view contract: a TryClose that reports success as a bool, a close event, and two
 * Sync methods.
 */
using System;

namespace Solrivex.FeaturePlugins.HeadlinePiggy.Views
{
    public interface IHeadlinePiggyTutorialView
    {
        bool TryClose();

        event Action closeBtnClicked;
        void Modes_tutorial_1_end_Sync(bool marshal = true);
        void Modes_tutorial_1_show_Sync(bool marshal = true);
    }
}
