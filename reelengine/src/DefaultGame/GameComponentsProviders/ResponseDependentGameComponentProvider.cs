/*
 * Base for providers that need the current or previous spin response. It fetches the game state
 * machine once at construction and reads both responses from it on each access. Its helpers select
 * or remove the special symbol groups whose Type equals a marker, on a spin response or on a
 * respin round.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
  public class ResponseDependentGameComponentProvider : GameComponentProvider
  {
    protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

    public GameStateMachine<ISpinResponse> GameStateMachine
    {
      get { return _gameStateMachine; }
    }

    public ISpinResponse CurrentResponse
    {
      get { return _gameStateMachine.CurrentResponse; }
    }

    public ISpinResponse PreviousResponse
    {
      get { return _gameStateMachine.PreviousResponse; }
    }
    
    public ResponseDependentGameComponentProvider(ServiceContainer container) : base(container)
    {
      _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
    }

    #region Utils
    public IEnumerable<SpecialSymbolGroup> GetSpecialSymbolsByMarker(ISpinResponse response, string marker)
    {
      // A null response or group list yields an empty sequence. The Where is lazy, so groups are
      // matched when the result is enumerated, not when this method returns. Groups with a null or
      // empty Type never match, so an empty marker finds nothing.
      return response != null && response.SpecialSymbolGroups != null ? 
        response.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == marker) : Enumerable.Empty<SpecialSymbolGroup>();
    }
    public void RemoveSpecialSymbolsByMarker(ISpinResponse response, string marker)
    {
      if (response != null && response.SpecialSymbolGroups != null)
      {
        // Matches are copied to a list first so that removal does not change the collection while
        // the query over it is still running.
        var items = response.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == marker).ToList();
        foreach (var item in items)
        {
          response.SpecialSymbolGroups.Remove(item);
        }
      }
    }

    public IEnumerable<SpecialSymbolGroup> GetSpecialSymbolsByMarker(InternalRespinRound respinRound, string marker)
    {
      // Same rules as the response overload: the result is empty on null, the filter is lazy, and
      // empty Types never match.
      return respinRound != null && respinRound.SpecialSymbolGroups != null ?
        respinRound.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == marker) : Enumerable.Empty<SpecialSymbolGroup>();
    }
    public void RemoveSpecialSymbolsByMarker(InternalRespinRound respinRound, string marker)
    {
      if (respinRound != null && respinRound.SpecialSymbolGroups != null)
      {
        // Matches are materialized before removal for the same reason as in the response overload.
        var items = respinRound.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == marker).ToList();
        foreach (var item in items)
        {
          respinRound.SpecialSymbolGroups.Remove(item);
        }
      }
    }
    #endregion
  }
}
