/*
 * Registers twelve custom character actions for the calendar scene and gates each one with a
 * predicate over the spin response that is current in the game state machine. The actions are
 * split by tag: six are tagged "Anim" and six are tagged "EndStop". The predicates are handed over
 * as delegates, so they read CurrentResponse whenever the character controller evaluates them, not
 * when the provider is built. Predicates 1 to 6 require FreeSpinsInfo to be null. end_stop_6 has
 * its own predicate that requires finished free spins instead.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController.CharacterActions;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using System.Linq;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59
{
    /// <summary>
    /// Maps special symbol types in the spin response to character animations in the calendar
    /// scene. Each Stop condition is paired with one anim_N and one end_stop_N.
    /// </summary>
    internal class Game59CharacterAnimationConfigProvider : GameComponentProvider, ICharacterAnimationConfigProvider
    {
        /// <summary>
        /// Captured once in the constructor. Every condition below reads CurrentResponse through
        /// it, so each result reflects the response current at the moment of the call.
        /// </summary>
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        // ReSharper disable once InconsistentNaming
        private CharacterInitializeProvider _characterInitializeProvider;
        /// <summary>
        /// The dictionary key is the scene the actions belong to; holderSceneName is passed
        /// separately. Container must already be set before the first access, because it is handed
        /// to the new provider. end_stop_1 to end_stop_5 reuse the Stop1 to Stop5 predicates, so
        /// for a given response they match the same groups as their anim pair. Only end_stop_6 uses
        /// a different test.
        /// </summary>
        public CharacterInitializeProvider CharacterInitializeProvider
        {
            // The provider is built once, on first access, and reused after that.
            get
            {
                // ReSharper disable InconsistentNaming
                const string SCENE_NAME = "feature_calendar_mobile.scene";
                // ReSharper restore InconsistentNaming

                if (_characterInitializeProvider == null)
                    _characterInitializeProvider = new CharacterInitializeProvider(Container, new Dictionary<string, List<CharacterAnyAction>>
                {
                        {
                            SCENE_NAME,
                            new List<CharacterAnyAction>()
                            {
                                new CharacterAnyAction(CharacterActionTypes.Custom,
                                    new List<string>(){"anim_1"}, null, new List<string>(){"Anim"},Stop1Condition),
                                new CharacterAnyAction(CharacterActionTypes.Custom,
                                    new List<string>(){"anim_2"}, null, new List<string>(){"Anim"},Stop2Condition),
                                new CharacterAnyAction(CharacterActionTypes.Custom,
                                    new List<string>(){"anim_3"}, null, new List<string>(){"Anim"},Stop3Condition),
                                new CharacterAnyAction(CharacterActionTypes.Custom,
                                    new List<string>(){"anim_4"}, null, new List<string>(){"Anim"},Stop4Condition),
                                new CharacterAnyAction(CharacterActionTypes.Custom,
                                    new List<string>(){"anim_5"}, null, new List<string>(){"Anim"},Stop5Condition),
                                new CharacterAnyAction(CharacterActionTypes.Custom,
                                    new List<string>(){"anim_6"}, null, new List<string>(){"Anim"},Stop6Condition),

                                new CharacterAnyAction(CharacterActionTypes.Custom,
                                    new List<string>(){"end_stop_1"}, null, new List<string>(){"EndStop"},Stop1Condition),
                                new CharacterAnyAction(CharacterActionTypes.Custom,
                                    new List<string>(){"end_stop_2"}, null, new List<string>(){"EndStop"},Stop2Condition),
                                new CharacterAnyAction(CharacterActionTypes.Custom,
                                    new List<string>(){"end_stop_3"}, null, new List<string>(){"EndStop"},Stop3Condition),
                                new CharacterAnyAction(CharacterActionTypes.Custom,
                                    new List<string>(){"end_stop_4"}, null, new List<string>(){"EndStop"},Stop4Condition),
                                new CharacterAnyAction(CharacterActionTypes.Custom,
                                    new List<string>(){"end_stop_5"}, null, new List<string>(){"EndStop"},Stop5Condition),
                                new CharacterAnyAction(CharacterActionTypes.Custom,
                                    new List<string>(){"end_stop_6"}, null, new List<string>(){"EndStop"},EndStop6Condition),
                            }
                        }
                    }, holderSceneName: "sceneCharacters_mobile.scene");
                // Later accesses return this same cached instance, so changes to the action list
                // only take effect on a new provider object.
                return _characterInitializeProvider;
            }
        }
        /// <summary>
        /// Resolving the state machine here means IGameStateMachineProvider must be available in
        /// the container when this provider is constructed.
        /// </summary>
        public Game59CharacterAnimationConfigProvider(ServiceContainer container) : base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

        }

        /// <summary>
        /// Union of the Stop1 to Stop6 conditions: true if any animation would play this spin. It
        /// is not referenced in this class.
        /// </summary>
        private bool SpinCondition()
        {

            // The null check runs first, and && short-circuits, so Any is never called on a null
            // list. Example: groups [caterpillar] with no free spins gives false. Groups
            // [caterpillar, MultipliedTotalWin] give true. Any response with FreeSpinsInfo set
            // gives false.
            return _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                   (_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type.Equals("madhatter") || x.Type.Equals("cheshire") || x.Type.Equals("alice") || x.Type.Equals("queen_1") || x.Type.Equals("queen_2") ||
                               x.Type.Equals("queen_3") || x.Type.Equals("queen_4") || x.Type.Equals("madRespin")) ||
                    (_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type.Equals("caterpillar")) &&
                     _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type.Equals("MultipliedTotalWin")))) && _gameStateMachine.CurrentResponse.FreeSpinsInfo == null;
        } 
        private bool Stop1Condition()
        {

            // string.Equals here is ordinal and case-sensitive, so "MadHatter" would not match
            // "madhatter".
            return _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                  _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type.Equals("madhatter")) && _gameStateMachine.CurrentResponse.FreeSpinsInfo == null;
        }
        /// <summary>
        /// Caterpillar alone is not enough; a MultipliedTotalWin group must also be present.
        /// </summary>
        private bool Stop2Condition()
        {

            // The two Any scans are independent and may match different group entries. Example:
            // [caterpillar, MultipliedTotalWin] passes, while [caterpillar] alone or
            // [MultipliedTotalWin] alone fails.
            return _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && (
                   _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type.Equals("caterpillar")) &&
                  _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type.Equals("MultipliedTotalWin")))&& _gameStateMachine.CurrentResponse.FreeSpinsInfo == null;
        }
        /// <summary>
        /// Same shape as Stop1Condition: a null-list guard, then one exact type match, then a check
        /// that there are no free spins.
        /// </summary>
        private bool Stop3Condition()
        {

            // A cheshire group anywhere in the list is enough. Its position and the number of such
            // groups do not matter.
            return _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                 _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type.Equals("cheshire")) && _gameStateMachine.CurrentResponse.FreeSpinsInfo == null;
        }
        /// <summary>
        /// Same shape as Stop1Condition: a null-list guard, then one exact type match, then a check
        /// that there are no free spins.
        /// </summary>
        private bool Stop4Condition()
        {

            // Example: groups [alice, madhatter] with no free spins make both this condition and
            // Stop1Condition true. Both anim_4 and anim_1 would then qualify for the same
            // response.
            return _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                  _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type.Equals("alice"))&& _gameStateMachine.CurrentResponse.FreeSpinsInfo == null;
        }
        /// <summary>
        /// Any of the four queen variants triggers the same animation.
        /// </summary>
        private bool Stop5Condition()
        {

            // Example: a group typed queen_3 matches. A type such as "queen" or "queen_5" does
            // not, because each variant is compared exactly.
            return _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                   _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type.Equals("queen_1") || x.Type.Equals("queen_2") ||
                               x.Type.Equals("queen_3") || x.Type.Equals("queen_4"))&& _gameStateMachine.CurrentResponse.FreeSpinsInfo == null;
        }
        /// <summary>
        /// This condition uses the same madRespin type as EndStop6Condition, but the two differ on
        /// free spins info.
        /// </summary>
        private bool Stop6Condition()
        {

            // anim_6 qualifies only while FreeSpinsInfo is null. end_stop_6 needs FreeSpinsInfo
            // present, so no single response can satisfy both.
            return _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x =>x.Type.Equals("madRespin")) && _gameStateMachine.CurrentResponse.FreeSpinsInfo == null;
        }
             /// <summary>
             /// Unlike Stop6Condition, this needs free spins info present with Event "finished", so
             /// it plays at the end of the madRespin free spins.
             /// </summary>
             private bool EndStop6Condition()
        {

            // The parentheses group everything after the null check. Event is compared with ==,
            // which is ordinal and case-sensitive. Example: madRespin with Event "started" gives
            // false. The same response with Event "finished" gives true.
            return _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&( _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type.Equals("madRespin")) && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null &&
					  _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event=="finished");
        }
    }
}
