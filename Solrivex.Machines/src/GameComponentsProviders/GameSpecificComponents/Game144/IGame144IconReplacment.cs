using System.Collections.Generic;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144
{
    /// <summary>
    /// Replaces symbol icons on the view for game 144.
    /// </summary>
    public interface IGame144IconReplacment
    {
        /// <summary>
        /// Game #144 symbol replacment. Paints all symbols on view when response is far away
        /// </summary>
        void ReplaceIconOnPossitions(ISpinResponse response, IList<int?> lowPossitions, int? explictIcon = null);
        
        /// <summary>
        /// Game #144 Symbol replacment. Auto replace icons on new view when response is in place
        /// </summary>
        void ProcessResponse(ISpinResponse response);
    }
}
