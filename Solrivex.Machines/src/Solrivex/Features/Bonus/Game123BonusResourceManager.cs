/*
 * Builds the bonus scenes for one slot game from zipped content, picking a 4:3 variant on 4:3
 * displays, and prepares each scene from the current spin response before returning it wrapped.
 * GetScene loads and initializes the scene and promotes the mini picks when exactly three were
 * chosen. It then fills up to five jackpot labels, first without and then with the multiplier, in
 * some cases after a multiplier animation run through the shared ActionActivator. Built scenes are
 * cached by zip and requested scene name, so later calls reuse them without repeating this
 * preparation.
 */
using System;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Bonus.Wrappers;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game123;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using MinigameEngine.Resources;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Features.Bonus
{
    public class Game123BonusResourceManager : BonusResourceManager
    {
        /// <summary>
        /// Obtained with an as-cast from the container's jackpot provider, so it is null when the
        /// registered provider is another type; UpdateJackpotLabels reads both its plain and
        /// unmultiplied value arrays.
        /// </summary>
        private Game123SpinningPersonalJackpotCounterProvider _jpProvider;
        private ServiceContainer _container;
        /// <summary>
        /// Single runner for the delayed multiplier sequence; GetScene ends any sequence in
        /// progress before assigning a new one, and the sequence's last step stops it.
        /// </summary>
        private ActionActivator _activator;

        public Game123BonusResourceManager(ServiceContainer container, IHierarchicContentManager contentManager, IDisplayConfiguration displayConfiguration)
            : base(contentManager, displayConfiguration)
        {
            _container = container;
            var game = container.GetService<ISlotGame>();
            var node = game.GameNode;
            _activator = new ActionActivator(node.Game);

            _jpProvider = container.GetService<PersonalJackpotCounterProvider>() as Game123SpinningPersonalJackpotCounterProvider;
        }

        public override IResourceEntity GetScene(string zipName, string sceneName, bool cache = true)
        {
            var originalSceneName = sceneName;
            // The key uses the requested name from before the 4x3 rename, so each requested scene
            // has one cache entry whichever file was loaded.
            var key = new Tuple<string, string>(zipName, sceneName);
            Node scene;
            // A cache hit returns the stored wrapper at once and skips the mini promotion and
            // jackpot updates for the current response.
            if (cache && _cache.ContainsKey(key))
            {
                return _cache[key];
            }

            var displayMode = _displayConfiguration.GetNearestAspect();
            if (displayMode == AspectType.Ratio4X3)
            {
                // Example: on a 4:3 display "bonus.scene" becomes "bonus4x3.scene"; every
                // occurrence of ".scene" in the name is rewritten.
                sceneName = sceneName.Replace(".scene", "4x3.scene");
            }

            scene = Solrivex.Common.Util.ContentExtensions.GetByPath(_contentManager, zipName).Load<Node>(sceneName);
            if (scene == null)
            {
                // the content config may not list the 4x3 variant of a scene, so fall back to the original one
                scene = Solrivex.Common.Util.ContentExtensions.GetByPath(_contentManager, zipName).Load<Node>(originalSceneName);
            }

            scene.Initialize();

            var sceneWrpr = new NodeWrapper(scene);
            // This is the state machine's current response at build time; a cached scene keeps the
            // state set from the response of its first build.
            var response = _container.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
            var mult = scene.FindById("multiplierAnim");

            var miniCount = 0;
            if (response.BonusInfo.currentRound.selectedButtons != null)
            {
                foreach (var button in response.BonusInfo.currentRound.selectedButtons)
                {
                    if (button.view == "mini")
                    {
                        miniCount += 1;
                    }
                }

                // Only exactly three mini picks trigger promotion: each mini item node that is
                // found gets a "miniUp" event, and its button view is rewritten to "miniUp", so a
                // later count over the same response finds fewer "mini" buttons.
                if (miniCount == 3)
                {
                    foreach (var button in response.BonusInfo.currentRound.selectedButtons)
                    {
                        if (button.view == "mini")
                        {
                            var miniNode = scene.FindById("item_" + button.index);
                            if (miniNode != null)
                            {
                                miniNode.StateMachine.SendEvent(new ParamEvent<string>("miniUp"));
                                button.view = "miniUp";
                            }
                        }
                    }
                }
            }

            var multipyerList = response.SpecialSymbolGroups?.Where(x => x.Type == "FreeSpinMultiplier").ToList();

            // The labels first get the raw jackpot values, so they are filled even while the
            // animation below delays the multiplied values.
            UpdateJackpotLabels(scene, response, false);

            // The animated case is multiplier 4, or multiplier 2 when the response has no
            // "FreeSpinMultiplier" special symbol groups (list null or empty); any other
            // multiplier updates the labels straight away.
            if (response.BonusInfo.result.multiplier == 4 || (response.BonusInfo.result.multiplier == 2 && (multipyerList == null || (multipyerList != null && multipyerList.Count == 0))))
            {
                // The animation runs only if the scene has a "multiplierAnim" node and the bonus
                // has started; otherwise the multiplied values appear immediately.
                if (mult != null && response.BonusInfo.BonusStarted)
                {
                    _activator.End();
                    // The sequence sends "show" to the multiplier node, waits for the duration of
                    // that state's enter action, then writes the multiplied labels and stops the
                    // activator.
                    _activator.Action = new SequenceAction
                    (
                        new FuncIntervalAction(() =>
                        {
                            mult.StateMachine.SendEvent(new ParamEvent<string>("show"));
                        }),
                        new EmptyIntervalAction((mult.StateMachine.FindStateById("show").EnterAction as AbstractIntervalAction).Duration),
                        new FuncIntervalAction(() =>
                        {
                            UpdateJackpotLabels(scene, response, true);
                            _activator.Stop();
                        })
                    );
                    _activator.Start();
                }
                else
                {
                    UpdateJackpotLabels(scene, response, true);
                }
            }
            else
            {
                UpdateJackpotLabels(scene, response, true);
            }

            if (cache)
            {
                _cache.Add(key, sceneWrpr);
            }

            return sceneWrpr;
        }

        private void UpdateJackpotLabels(Node scene, ISpinResponse response, bool applyMultiplier)
        {
            // Fills the labels jackpot_val_0 through jackpot_val_4 and skips ids the scene lacks;
            // index i selects the same slot in the provider's value arrays.
            for (var i = 0; i < 5; i++)
            {
                var labelJackpot = scene.FindById<BitmapTextNode>("jackpot_val_" + i);
                if (labelJackpot == null)
                {
                    continue;
                }

                // With applyMultiplier the unmultiplied value is scaled by the bonus multiplier,
                // so 1000 with multiplier 4 gives 4000 before formatting; without it, the
                // provider's response values are used as they are.
                var val = applyMultiplier
                    ? NumberFormatter.FormatValueShortDown(_jpProvider.GetResponseJackpotValuesWithoutMiltiply()[i] * response.BonusInfo.result.multiplier, 8)
                    : NumberFormatter.FormatValueShortDown(_jpProvider.GetResponseJackpotValues()[i], 8);

                var tempVal = val.Replace(".0", "");
                tempVal = tempVal.Replace(".00", "");
                tempVal = tempVal.Replace(".000", "");
                labelJackpot.Text = tempVal;
            }
        }
    }
}
