/*
 * Writes a prize value and its win kind onto an icon entity's scene node, but only when the entity
 * carries a true "NeedUpdate" flag. ForceUpdateIcon raises that flag and then calls
 * ChangeEntityValue, which clears the flag before it touches the node, so a second call with no
 * new flag does nothing. The shown text comes from the description's number, or from its own text
 * when one is present. The state string decides which events go to the "win_type" and
 * "jackpot_type" child nodes.
 */
using Pulse.Entities;
using Pulse.Scene;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Common.Util;
using Pulse.Events;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.IconWithValues
{
    internal static class Game170IconValueUpdater
    {
        public static void ForceUpdateIcon(Engine entityEngine, Entity entity, MultiSceneIconValueDescription description)
        {
            entity.AddComponent("NeedUpdate", true);
            ChangeEntityValue(entityEngine, entity, description);
        }

        public static void ChangeEntityValue(Engine entityEngine, Entity entity, MultiSceneIconValueDescription description)
        {
            var updateIndex = entityEngine.GetComponentIndex("NeedUpdate");
            var nodeIndex = entityEngine.GetComponentIndex("IconNode");
            var node = entity.Get<Node>(nodeIndex);

            // Returns with no change when the flag component is missing or false, so plain calls
            // only act after ForceUpdateIcon or other code has raised the flag.
            if (!entity.HasComponent<bool>(updateIndex) || !entity.Get<bool>(updateIndex)) return;

            // The flag is cleared before the node work, so each raise of the flag gives exactly
            // one update.
            entity.AddComponent("NeedUpdate", false);

            // Получение текстовой ноды из сцены и обновление отображаемого текста
            var textNodes = node.FindAllById<BitmapTextNode>(description.ValueTextNodeId);
            if (textNodes != null && textNodes.Any())
            {
                // A null NumberValue is formatted as 0, which the loop below then shows as empty
                // text.
                var text = NumberFormatter.FormatLongCoins1K(description.NumberValue ?? 0);
                if (description is MultiSceneIconValueDescriptionWithText withText && withText.HasText)
                {
                    text = withText.Text;
                }
                foreach (var textNode in textNodes)
                {
                    // The comparison runs on the final text, so an override text of "0" is also
                    // shown as empty.
                    if (text == "0") textNode.Text = ""; else textNode.Text = text;
                }
            }

            if (!string.IsNullOrWhiteSpace(description.State))
            {
                // The jackpot_type node gets the state with every "JP" removed; for example,
                // "ABJP" sends "prize_jackpot" to win_type and "AB" to jackpot_type. A null or
                // whitespace state sends no events at all.
                if (description.State.Contains("JP"))
                {
                    node.FindById("win_type")?.StateMachine.SendEvent(new ParamEvent<string>("prize_jackpot"));
                    node.FindById("jackpot_type")?.StateMachine.SendEvent(new ParamEvent<string>(description.State.Replace("JP","")));
                    
                }
                else if (description.State != "coins" )
                {
                    // Any other state except "coins" is passed unchanged as the jackpot type.
                    // "coins" only sends "prize" to win_type.
                    node.FindById("win_type")?.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
                    node.FindById("jackpot_type")?.StateMachine.SendEvent(new ParamEvent<string>(description.State));
                }
                else
                {
                    node.FindById("win_type")?.StateMachine.SendEvent(new ParamEvent<string>("prize"));
                }
            }
        }
    }
}
