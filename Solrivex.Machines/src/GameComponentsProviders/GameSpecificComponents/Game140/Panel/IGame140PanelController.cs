/*
 * Game 140 panel controller. Every member except PanelView returns an AbstractAction that drives
 * one panel change: state switch, wild activation, anticipation reset, jackpot animation, letter
 * progress or prize value. The panel moves between the two PanelState values.
 */
using System.Collections.Generic;
using Pulse.Actions;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140.Panel
{
    public interface IGame140PanelController
    {
        /// <summary>
        /// fsType defaults to null, so a caller can leave it out, for example when switching back
        /// to DEFAULT.
        /// </summary>
        AbstractAction ChangePanelState(PanelState state, string fsType = null);

        AbstractAction ActivateWild(string perkType);

        AbstractAction ActivateExpandWild(bool enable);
        
        AbstractAction ActivatePrizePanelBeforeCollection();

        AbstractAction ActivatePanel(string fgType);
        
        AbstractAction ResetAnticipation();

        AbstractAction ShowJPWinAnimation(string type);

        /// <summary>
        /// Takes a list of lists of nullable ints, so any slot may carry no value at all.
        /// </summary>
        AbstractAction SetLettersState(IList<List<int?>> positions); 
        
        AbstractAction OpenLetter(string type, int index);

        AbstractAction ClearLetters(string type);
        
        AbstractAction IncrementPrize(double newWin);
        
        /// <summary>
        /// Takes a nullable win, unlike IncrementPrize, so a caller can pass null instead of an
        /// amount.
        /// </summary>
        AbstractAction SetPrize(double? win);

        Node PanelView { get; }
    }
    
    public enum PanelState
    {
        DEFAULT,
        FS
    }
}
