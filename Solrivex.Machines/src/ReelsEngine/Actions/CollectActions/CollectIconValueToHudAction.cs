/*
 * Flies the scene on the icon at a reel position to the HUD, optionally showing a multiplier or a
 * coin value, with a named sound around the flight. The multiplier and coin constructors both
 * chain to the plain one, which resolves the services and sets the position, scene, fly state and
 * sound. Each of them then sets its own value field, text field, duration and value string. Build
 * chooses which kind of value to pass from which nullable field is set, asks IFlyActionHelper for
 * two fly actions, and wraps them in a stop, play, fly, fly, stop sequence.
 */
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders;

namespace Solrivex.Machines.Slots.ReelsEngine.Actions.CollectActions
{
    public class CollectIconValueToHudAction : ReelEngine.Actions.Infra.BuildAction
    {
        private IFlyActionHelper _flyActionHelper;
        private IReelSoundModel _reelSound;

        private int _pos;
        private string _valueString = null;
        /// <summary>
        /// At most one of _coins and _multiplier is set, because each value constructor assigns
        /// only its own field; the plain constructor leaves both null.
        /// </summary>
        private double? _coins;
        private int? _multiplier;
        private string _scene;
        /// <summary>
        /// The plain constructor never assigns this field, so it stays null there.
        /// </summary>
        private string _textField;
        private string _featureFlyState;
        private string _sound;
        private int _duration = 0;

        public CollectIconValueToHudAction(Pulse.ServiceContainer container, int pos, int multiplier, string textField = "icon_txt", string featureSceneName = "feature.scene", 
                                           string featureFlyState = "anim", string valueString = null, string sound = null, int duration = 0) 
                                           : this(container, pos, featureSceneName, featureFlyState, sound: sound)
        {
            // The chained call passes only sound, so the plain constructor had put default values
            // into _duration and _valueString; these lines replace them with the caller's values.
            _duration = duration;
            _multiplier = multiplier;
            _textField = textField;
            _valueString = valueString;
        }

        public CollectIconValueToHudAction(Pulse.ServiceContainer container, int pos, double coins, string textField = "icon_txt", string featureSceneName = "feature.scene", string featureFlyState = "anim", string valueString = null, string sound = null, int duration = 0) : this(container, pos, featureSceneName, featureFlyState, sound: sound) 
        {
            _duration = duration;
            _coins = coins;
            _textField = textField;
            _valueString = valueString;
        }

        public CollectIconValueToHudAction(Pulse.ServiceContainer container, int pos, string featureSceneName = "feature.scene", string featureFlyState = "anim", string valueString = null,
                                           string sound = null, int duration = 0)
        {
            _duration = duration;
            _pos = pos;
            _sound = sound;
            _scene = featureSceneName;
            _featureFlyState = featureFlyState;
            _valueString = valueString;

            var reelSoundProvider = container.GetService<IReelSoundModelProvider>();
            // The sound model is always the regular-spins one, whatever kind of spin is in
            // progress.
            _reelSound = reelSoundProvider.RegularSpinsSoundModel;

            _flyActionHelper = container.GetService<IFlyActionHelper>();
        }

        protected override Pulse.Actions.AbstractAction Build()
        {
            bool isMultiplier = _multiplier != null;
            bool isCoins = _coins != null;
            bool isValue = isCoins || isMultiplier;
            // Example: coins 2.5 gives isCoins true, isValue true, isMultiplier false and value
            // 2.5. A multiplier of 3 gives value 3 with isMultiplier true. The plain constructor
            // gives value 0 with isValue false.
            double value = isMultiplier ? _multiplier.Value : isCoins ? _coins.Value : 0;

            var flyOutAction = _flyActionHelper.CollectSceneOnIconToHud(_pos, value, isValue, isMultiplier, _scene, _textField, _featureFlyState, duration: _duration, valueString: _valueString);

            // All three sound steps fetch the instance by the same _sound name. The sound is
            // stopped and then played before the two fly actions, and stopped again after them.
            return new Pulse.Actions.SequenceAction(
                                                        new ReelEngine.Actions.StopSoundAction(_reelSound.GetSoundInstance(_sound)),
                                                        new ReelEngine.Actions.PlaySoundAction(_reelSound.GetSoundInstance(_sound)),
                                                        flyOutAction.Item1,
                                                        flyOutAction.Item2,
                                                        new ReelEngine.Actions.StopSoundAction(_reelSound.GetSoundInstance(_sound))
                                                   );
        }
    }
}
