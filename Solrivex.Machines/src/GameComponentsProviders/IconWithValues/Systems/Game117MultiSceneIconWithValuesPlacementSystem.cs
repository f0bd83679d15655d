/*
 * Reel symbols get their value text and state written straight onto the icon scene in the same
 * pass, rather than only having a description attached as the base placement does. After a symbol
 * is relocated, one with a reel position takes its real value description. If there is none, it
 * takes a placeholder looked up with position -1 and the drawable id. A symbol without a reel
 * position gets the placeholder only while it has a speed and an icon node. Each path loads the
 * first icon_<id> scene once, guarded by LoadSingleScene, fills every matching text node through
 * Format, and sends the description's state to the icon state machine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using reelengine.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
namespace Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems {
  internal class Game117MultiSceneIconWithValuesPlacementSystem : MultiSceneIconWithValuesPlacementSystem {
    public Game117MultiSceneIconWithValuesPlacementSystem(Engine engine, IMultiSceneIconResourceProvider iconResourceProvider, EntityCacheHolder entityCacheHolder, MultiSceneIconWithValuesProvider iconPriceComponent) : base(engine, iconResourceProvider, entityCacheHolder, iconPriceComponent) {}
    protected override void ProcessEntity(Entity entity) {
      int relocatedFlag = entity.Get<int>(_relocatedFlagIndex);
      // Nothing is done until the symbol has been relocated, nor while acceleration interpolation
      // is still running.
      if (relocatedFlag == 0 || entity.HasComponent<SpeedInterpolation>(_accelerationFlagIndex)) return;
      int reelIndex = entity.Get<int>(_reelIndex);

      if (entity.HasComponent<int>(_posInReelIndex)) {
        int posInReel = entity.Get<int>(_posInReelIndex);
        MultiSceneIconValueDescription description =
          _iconPriceComponent.GetValueDescription(reelIndex, posInReel);

        if (description != null) {
          // The real-value path needs an existing IconNode component and only replaces its node;
          // the placeholder paths below may add the component instead.
          if (entity.HasComponent<Node>(Engine.GetComponentIndex("IconNode"))) {
            if (!entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene"))) {
              var icons  = _iconResourceProvider.GetIconNodes($"icon_{entity.Get<int>(_drawableIdIndex)}");
              // With no scene for this drawable id, the symbol is left as it is.
              if (icons == null || !icons.Any()) return;

              Node node = icons?.FirstOrDefault();
              entity.Set(_iconNodeIndex, node);
              // The load and unload flags stop the scene from being fetched again on later frames.
              entity.AddComponent("LoadSingleScene", true);
              entity.AddComponent("UnloadSingleScene", true);
            }

            Node iconNode = entity.Get<Node>(Engine.GetComponentIndex("IconNode"));
            List<BitmapTextNode> valueNodes = iconNode.FindAllById<BitmapTextNode>(description.ValueTextNodeId);

            if (valueNodes != null && valueNodes.Any()) {
              // An empty state shows the number. Any other state blanks the text and leaves the
              // display to that state.
              if (description.State == "") {
                foreach (var valueNode in valueNodes) {
                  string s = Format(description.NumberValue ?? 0, 3);
                  // Format can leave a dangling dot or zero decimals before the suffix space, and
                  // these replacements remove them. For example, "12. K" becomes "12K" and "1.0 M"
                  // becomes "1M".
                  string h = s.Replace(".0 ", "");
                  h = h.Replace(".00 ", "");
                  h = h.Replace(".000 ", "");
                  h = h.Replace(". ", "");
                  valueNode.Text = h;
                }
              } else {
                foreach (var valueNode in valueNodes) {
                  valueNode.Text = "";
                }
              }

              iconNode.StateMachine.SendEvent(new ParamEvent<string>(description.State));
            }
          }
        } else {
          int drawableId = entity.Get<int>(_drawableIdIndex);
          // When this position has no real value, a placeholder description keyed by reel,
          // position -1 and drawable id is used instead.
          MultiSceneIconValueDescription desc =
            _iconPriceComponent.GetFakeValueDescription(reelIndex, -1, drawableId);
          if (desc != null) {
            if (!entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene"))) {
              // With no scene for this drawable id the symbol is skipped, as above.
              var icons = _iconResourceProvider.GetIconNodes($"icon_{entity.Get<int>(_drawableIdIndex)}");
              if (icons == null || !icons.Any()) return;
              Node node = icons.FirstOrDefault();

              if (!entity.HasComponent<bool>(_iconNodeIndex)) {
                entity.AddComponent("IconNode", node);
              } else {
                entity.Set(_iconNodeIndex, node);
              }

              entity.AddComponent("LoadSingleScene", true);
              entity.AddComponent("UnloadSingleScene", true);
            }

            Node iconNode = entity.Get<Node>(Engine.GetComponentIndex("IconNode"));
            List<BitmapTextNode> valueNodes = iconNode.FindAllById<BitmapTextNode>(desc.ValueTextNodeId);

            if (valueNodes != null && valueNodes.Any()) {
              foreach (var valueNode in valueNodes) {
                string s = Format(desc.NumberValue ?? 0, 3);
                string h = s.Replace(".0 ", "");
                h = h.Replace(".00 ", "");
                h = h.Replace(".000 ", "");
                h = h.Replace(". ", "");
                valueNode.Text = h;
              }

              iconNode.StateMachine.SendEvent(new ParamEvent<string>(desc.State));
            }
          }
        }
      } else {
        // A symbol without a reel position gets a placeholder value only while it carries a speed
        // and already has an icon node.
        if (entity.HasComponent<Vector2D>(_speedFlagIndex)) {
          if (entity.HasComponent<Node>(Engine.GetComponentIndex("IconNode"))) {
            int drawableId = entity.Get<int>(_drawableIdIndex);
            MultiSceneIconValueDescription desc =
              _iconPriceComponent.GetFakeValueDescription(reelIndex, -1, drawableId);

            if (desc != null) {
              if (!entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene"))) {
                var icons = _iconResourceProvider.GetIconNodes($"icon_{entity.Get<int>(_drawableIdIndex)}");
                if (icons == null || !icons.Any()) return;
                Node node = icons.FirstOrDefault();

                if (!entity.HasComponent<bool>(_iconNodeIndex)) {
                  entity.AddComponent("IconNode", node);
                } else {
                  entity.Set(_iconNodeIndex, node);
                }

                entity.AddComponent("LoadSingleScene", true);
                entity.AddComponent("UnloadSingleScene", true);
              }

              Node iconNode = entity.Get<Node>(Engine.GetComponentIndex("IconNode"));
              List<BitmapTextNode> valueNodes = iconNode.FindAllById<BitmapTextNode>(desc.ValueTextNodeId);

              if (valueNodes != null && valueNodes.Any()) {
                  foreach (var valueNode in valueNodes) {
                    string s = Format(desc.NumberValue ?? 0, 3);
                    string h = s.Replace(".0 ", "");
                    h = h.Replace(".00 ", "");
                    h = h.Replace(".000 ", "");
                    h = h.Replace(". ", "");
                    valueNode.Text = h;
                  }

                iconNode.StateMachine.SendEvent(new ParamEvent<string>(desc.State));
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Shortens a value to about digits significant digits plus a suffix letter, taken from
    /// currencies at the index given by the count of thousands. Values below 10^digits come back as
    /// their digits with no suffix, so 500 gives "500". For 1234567 with digits 3, value is divided
    /// down to 1.234567 with pow_counter 2, and c is divided down to 123.4567. That makes converted
    /// "123" and aux 1, so to_add is 1, a dot goes in at position 1, and the result is "1.23 M".
    /// </summary>
    private string Format(double value, int digits) {
      bool hasDecimal = true;
      bool hasCurrency = true;

      var currencies = "0KMBtqQsSondUDTACEFONvc";
      
      var pow_counter = 0;

      var c = value;
      if (value < Math.Pow(10, digits)) {
        hasDecimal = false;
        hasCurrency = false;
        digits = ((int) value).ToString().ToCharArray().Count();
      }
      
      while (value >= 1000) {
        value /= 1000;
        pow_counter++;
      }
      
      // c keeps the leading digits by dividing by ten until it is at most 10^digits; 12000 becomes
      // 120, so converted is "120".
      while (c > Math.Pow(10, digits)) {
        c /= 10;
      }

      string converted = c.ToString().Substring(0, digits);

      value = Math.Floor(value);
      var aux = value.ToString().ToCharArray().Count();
      int to_add;
      // If the integer part does not use up the digit budget in whole groups of three, the
      // leftover digits become decimals. For 123456, aux is 3 and 3 - 3 = 0, so no dot is added
      // and the result is "123 K".
      if ((digits - aux) % 3 != 0) {
        to_add = ((digits - aux) / 3) + 1;
        pow_counter -= (to_add - 1);
      } else {
        hasDecimal = false;
        to_add = (digits - aux) / 3;
        pow_counter -= to_add;
      }

      for (var i = 0; i < to_add; i++) {
        var pos = (4 * i) + aux;
        if (i == to_add - 1 & hasDecimal) {
          converted = converted.Insert(pos, ".");
          // A trailing zero decimal is cut by appending a space and removing "0 ". This turns
          // "12.0" into "12." and "1.00" into "1.0", which the callers' replacements then finish.
          if (converted.ToCharArray().Last() == '0') {
            converted += " ";
            converted = converted.Replace("0 ", "");
          }
        } else {
          converted = converted.Insert(pos, ",");
        }
      }
      
      if (hasCurrency) {
        return converted + " " + currencies[pow_counter];
      } else {
        return converted;
      }
    }
  }
}
