/*
 * Spin response extended with per-module reel states and the totals won and lost including
 * modules.
 */
using System.Collections.Generic;

namespace ReelEngine.NetAPI
{
    public interface IModularSpinResponse : ISpinResponse
    {
        Dictionary<string, ReelState> ModuleReelStates { get; set;}
        double TotalWinWithModules { get; set; }
        double TotalLostWithModules { get; set; }
    }
}
