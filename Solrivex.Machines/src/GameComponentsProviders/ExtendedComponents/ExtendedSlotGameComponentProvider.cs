/*
 * Gives slot components typed access to the extended game state machine and to its current and
 * previous spin responses. It also offers helpers that find, test and remove special symbol groups
 * whose Type equals a marker, on either a spin response or a respin round. A match always needs a
 * non-empty Type equal to the marker, so a null or empty marker never matches. A missing response,
 * round or group list gives an empty sequence, null or false, or leaves nothing removed.
 */
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    public class ExtendedSlotGameComponentProvider : GameComponentProvider
    {
        protected readonly ExtendedGameStateMachine<ISpinResponse> _gameStateMachine;

        public ExtendedGameStateMachine<ISpinResponse> GameStateMachine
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

        public ExtendedSlotGameComponentProvider(ServiceContainer container) : base(container)
        { 
            // The as cast leaves the field null when the provider's machine is of another type;
            // CurrentResponse and PreviousResponse read through this field, so they need an
            // ExtendedGameStateMachine.
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine as ExtendedGameStateMachine<ISpinResponse>;
        }

        public static IEnumerable<SpecialSymbolGroup> GetSpecialSymbolsByMarker(ISpinResponse response, string marker)
        {
            // Returns a deferred query, so it reflects the group list as it is when enumerated,
            // not when this method is called.
            return (response?.SpecialSymbolGroups != null) ? response.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == marker) : Enumerable.Empty<SpecialSymbolGroup>();            
        }

        public static SpecialSymbolGroup GetSpecialSymbolByMarker(ISpinResponse response, string marker)
        {
            return response?.SpecialSymbolGroups?.FirstOrDefault(s => !string.IsNullOrEmpty(s.Type) && s.Type == marker);
        }

        public static bool HasMarker(ISpinResponse response, string marker)
        {
            return response?.SpecialSymbolGroups != null && response.SpecialSymbolGroups.Any(s => !string.IsNullOrEmpty(s.Type) && s.Type == marker);
        }

        public IEnumerable<SpecialSymbolGroup> GetSpecialSymbolsByMarkerAndSubtype(ISpinResponse response, string marker, string subtype)
        {
            // SubType is matched the same way as Type: a group with an empty SubType never
            // matches, even when the subtype argument is empty.
            return GetSpecialSymbolsByMarker(response, marker).Where(group => !string.IsNullOrEmpty(group.SubType) && group.SubType == subtype);
        }

        public void RemoveSpecialSymbolsByMarker(ISpinResponse response, string marker)
        {
            if(response != null && response.SpecialSymbolGroups != null)
            {
                // The matches are copied into a list first, so removing them does not change the
                // collection while it is being enumerated.
                var groupToRemove = response.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == marker)?.ToList();
                foreach(var group in groupToRemove)
                {
                    response.SpecialSymbolGroups.Remove(group);
                }
            }
        }
        
        public IEnumerable<SpecialSymbolGroup> GetSpecialSymbolsByMarker(InternalRespinRound respinRound, string marker)
        {
            return (respinRound?.SpecialSymbolGroups != null) ? respinRound.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == marker) : Enumerable.Empty<SpecialSymbolGroup>();
        }

        public void RemoveSpecialSymbolsByMarker(InternalRespinRound respinRound, string marker)
        {
            if (respinRound != null && respinRound.SpecialSymbolGroups != null)
            {
                var groupToRemove = respinRound.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == marker).ToList();
                foreach (var group in groupToRemove)
                {
                    respinRound.SpecialSymbolGroups.Remove(group);
                }
            }
        }
    }
}
