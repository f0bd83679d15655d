/*
 * Writes the value shown on value-carrying icons for Game141 as reels move and settle.
 * ProcessEntity runs per entity and skips any entity that has not been relocated or is still
 * accelerating. It then picks a value description from the shared
 * MultiSceneIconWithValuesProvider: the real one for the entity's reel and row when a row is
 * known, otherwise a fake one keyed by drawable id. The chosen description supplies the text node
 * id, the number to print and the state event sent to the icon node's state machine. The current
 * spin response decides whether a plus sign is put before the number.
 */
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using Pulse;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141
{
    internal class Game141MultiSceneIconWithValuesPlacementSystem : MultiSceneIconWithValuesPlacementSystem
    {
        /// <summary>
        /// CurrentResponse is read from this on every processed entity, so the free-spin check
        /// reflects the response current at that moment.
        /// </summary>
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game141MultiSceneIconWithValuesPlacementSystem(ServiceContainer container, Engine engine, IMultiSceneIconResourceProvider iconResourceProvider, EntityCacheHolder entityCacheHolder, MultiSceneIconWithValuesProvider iconPriceComponent) : base(engine, iconResourceProvider, entityCacheHolder, iconPriceComponent)
        {
            // Only the state machine is taken from the container; the engine, icon resources,
            // entity cache and value provider go straight to the base system.
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        protected override void ProcessEntity(Entity entity)
        {
            // Entities whose relocated flag is 0, or that carry a SpeedInterpolation at the
            // acceleration index, are left untouched this pass.
            var relocatedFlag = entity.Get<int>(_relocatedFlagIndex);
            if (relocatedFlag == 0 || entity.HasComponent<SpeedInterpolation>(_accelerationFlagIndex)) return;

            var reel = entity.Get<int>(_reelIndex);

            // Entities with a row index get the description stored for that exact reel and row;
            // entities without one fall through to the moving-icon branch at the end.
            if (entity.HasComponent<int>(_posInReelIndex))
            {
                var posInReel = entity.Get<int>(_posInReelIndex);
                var priceDesc = _iconPriceComponent.GetValueDescription(reel, posInReel);

                // A null description means no value for this cell, so a fake value is used
                // instead, chosen by reel and drawable id with -1 passed as the row.
                if (priceDesc != null)
                {
                    // This branch requires the IconNode component before the icon is added and
                    // read; the fallback branch below adds the icon without this check.
                    if (entity.HasComponent<Node>(Engine.GetComponentIndex("IconNode")))
                    {
                        Game141HelperComponent.AddIconToEntity(Engine, _iconResourceProvider, entity);
                        var node = entity.Get<Node>(Engine.GetComponentIndex("IconNode"));
                        // Every BitmapTextNode with the description's text id is updated, so one
                        // icon can show the same number in several nodes.
                        var textNode = node.FindAllById<BitmapTextNode>(priceDesc.ValueTextNodeId);
                        if (textNode != null && textNode.Any())
                        {
                            foreach (var rootPriceNodeChildTextNode in textNode)
                            {
                                // The plus prefix appears only during free spins whose
                                // FreeSpinsInfo is present and whose event is anything but
                                // "started"; on the starting response, or outside free spins, the
                                // bare number is shown. A null NumberValue is formatted as 0.
                                if(_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                                    rootPriceNodeChildTextNode.Text = "+" + NumberFormatter.FormatLongCoins1K(priceDesc.NumberValue ?? 0, false);
                                else
                                    rootPriceNodeChildTextNode.Text = NumberFormatter.FormatLongCoins1K(priceDesc.NumberValue ?? 0, false);
                            }
                            // The state event is sent only when at least one text node matched, so
                            // an icon without that text node keeps its previous state.
                            node.StateMachine.SendEvent(new ParamEvent<string>(priceDesc.State));
                        }
                    }
                }
                else
                {
                    var drawableId = entity.Get<int>(_drawableIdIndex);
                    var desc = _iconPriceComponent.GetFakeValueDescription(reel, -1, drawableId);
                    if (desc != null)
                    {
                        Game141HelperComponent.AddIconToEntity(Engine, _iconResourceProvider, entity);
                        var node = entity.Get<Node>(Engine.GetComponentIndex("IconNode"));
                        var textNode = node.FindAllById<BitmapTextNode>(desc.ValueTextNodeId);
                        if (textNode != null && textNode.Any())
                        {
                            foreach (var rootPriceNodeChildTextNode in textNode)
                            {
                                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                                    rootPriceNodeChildTextNode.Text = "+" + NumberFormatter.FormatLongCoins1K(desc.NumberValue ?? 0, false);
                                else
                                    rootPriceNodeChildTextNode.Text = NumberFormatter.FormatLongCoins1K(desc.NumberValue ?? 0, false);
                            }
                            node.StateMachine.SendEvent(new ParamEvent<string>(desc.State));
                        }
                    }
                }
            }
            else if (entity.HasComponent<Vector2D>(_speedFlagIndex) && entity.HasComponent<Node>(Engine.GetComponentIndex("IconNode")))
            {
                // Entities with no row index are handled only when they have both a Vector2D speed
                // component and an IconNode; they always receive a fake value chosen by drawable
                // id with row -1.
                var drawableId = entity.Get<int>(_drawableIdIndex);
                var priceDesc = _iconPriceComponent.GetFakeValueDescription(reel, -1, drawableId);
                if (priceDesc != null)
                {
                    Game141HelperComponent.AddIconToEntity(Engine, _iconResourceProvider, entity);
                    var node = entity.Get<Node>(Engine.GetComponentIndex("IconNode"));
                    var textNode = node.FindAllById<BitmapTextNode>(priceDesc.ValueTextNodeId);
                    if (textNode != null && textNode.Any())
                    {
                        foreach (var rootPriceNodeChildTextNode in textNode)
                        {
                            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                                rootPriceNodeChildTextNode.Text = "+" + NumberFormatter.FormatLongCoins1K(priceDesc.NumberValue ?? 0, false);
                            else
                                rootPriceNodeChildTextNode.Text = NumberFormatter.FormatLongCoins1K(priceDesc.NumberValue ?? 0, false);
                        }
                        node.StateMachine.SendEvent(new ParamEvent<string>(priceDesc.State));
                    }
                }
            }
        }
    }
}
