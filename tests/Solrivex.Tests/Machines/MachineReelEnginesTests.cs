using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading.Tasks;
using Autofac;
using Pulse;
using ReelEngine.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots;
using Solrivex.Tests.Start;
using Xunit;
using DynamicSizeMultiSceneReelsEngine = reelengine.pcl.GameComponents.DynamicSizeMultiSceneReelsEngine;
using FreeFallReelsEngineV2 = Solrivex.Machines.Slots.FreeFallReelsEngine.FreeFallReelsEngineV2;
using FreeFallReelsEngineWithFollowEntitites = Solrivex.Machines.Slots.Common.CollapseReelEngine.FreeFallReelsEngineWithFollowEntitites;
using Game164ReelsEngine = Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164.Game164ReelsEngine;

namespace Solrivex.Tests.Machines
{
    /// <summary>
    /// The reel engine that each machine of the slot extensions' table is built with. The engine
    /// is made from the machine's art, which the tree does not hold, so the test reads which
    /// provider the machine's container would build and which engine that provider makes.
    /// NetworkConfig is process-wide, hence the collection.
    /// </summary>
    [Collection("NetworkConfig")]
    public class MachineReelEnginesTests
    {
        /// <summary>
        /// The engine type each machine's components cast the engine to: the most derived of the
        /// casts in the machine's own folder and in the components its extension builds.
        /// </summary>
        static readonly Dictionary<Type, int[]> CastTo = new Dictionary<Type, int[]>
        {
            [typeof(ReelsEngine)] = new[] { 174, 182, 188 },
            [typeof(MultiSceneReelsEngine)] = new[] { 153, 156, 173, 186 },
            [typeof(MultiSceneReelsEngineV2)] = new[] { 158, 160, 161, 163, 165, 166, 167, 168, 170, 172, 175, 177, 179, 180, 181, 185, 187, 190, 191, 192, 193, 195, 196, 197, 198, 200 },
            [typeof(DynamicSizeMultiSceneReelsEngine)] = new[] { 157 },
            [typeof(CollapseReelsEngineWithMegaways)] = new[] { 159 },
            [typeof(Game164ReelsEngine)] = new[] { 164 },
            [typeof(MultiSceneReelsEngineMegaways)] = new[] { 169 },
            [typeof(FreeFallReelsEngineV2)] = new[] { 171, 176, 178, 189, 199 },
            [typeof(FreeFallReelsEngineWithFollowEntitites)] = new[] { 194 },
        };

        internal static readonly MethodInfo InitSlotComponents = typeof(BaseSlotGame).GetMethod("InitSlotComponents", BindingFlags.Instance | BindingFlags.NonPublic);

        static readonly Dictionary<short, OpCode> Codes = typeof(OpCodes).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Select(field => (OpCode)field.GetValue(null)).ToDictionary(code => code.Value);

        /// <summary>The types whose constructors the method's body calls (its newobj instructions).</summary>
        static IEnumerable<Type> Built(MethodBase method)
        {
            var il = method.GetMethodBody()?.GetILAsByteArray() ?? Array.Empty<byte>();
            for (var at = 0; at < il.Length;)
            {
                var code = Codes[il[at] == 0xFE ? unchecked((short)(0xFE00 | il[at + 1])) : il[at]];
                at += code.Size;
                if (code == OpCodes.Newobj)
                    yield return method.Module.ResolveMethod(BitConverter.ToInt32(il, at), method.DeclaringType?.GetGenericArguments(),
                        method.IsGenericMethod ? method.GetGenericArguments() : null).DeclaringType;
                at += code.OperandType switch
                {
                    OperandType.InlineNone => 0,
                    OperandType.ShortInlineBrTarget or OperandType.ShortInlineI or OperandType.ShortInlineVar => 1,
                    OperandType.InlineVar => 2,
                    OperandType.InlineI8 or OperandType.InlineR => 8,
                    OperandType.InlineSwitch => 4 + 4 * BitConverter.ToInt32(il, at),
                    _ => 4,
                };
            }
        }

        /// <summary>The container's registrations: each registered type's cached instance and creator.</summary>
        internal static Dictionary<Type, Tuple<object, Func<ServiceContainer, object>>> Registrations(ServiceContainer container) =>
            (Dictionary<Type, Tuple<object, Func<ServiceContainer, object>>>)typeof(ServiceContainer)
                .GetField("_dictionary", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(container);

        /// <summary>What the container's registration of T builds.</summary>
        static IEnumerable<Type> Registered<T>(ServiceContainer container) =>
            Built(Registrations(container)[typeof(T)].Item2.Method)
                .Where(typeof(T).IsAssignableFrom);

        /// <summary>The engine an engine provider makes: the one its most derived class builds.</summary>
        static IEnumerable<Type> EngineOf(Type provider)
        {
            const BindingFlags own = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            for (var type = provider; type != null; type = type.BaseType)
            {
                var engines = type.GetMethods(own).Concat<MethodBase>(type.GetConstructors(own)).SelectMany(Built)
                    .Where(typeof(ReelsEngine).IsAssignableFrom).Distinct().ToList();
                if (engines.Count > 0)
                    return engines;
            }
            return Type.EmptyTypes;
        }

        /// <summary>
        /// On the container that the start builds, each machine of the table, built by the slot game
        /// factory as the game launcher builds it and with its components registered as its
        /// initialization registers them: its engine is of the type its components cast to, and a
        /// multi-scene engine gets a multi-scene icon provider (the one it reads its icons from).
        /// </summary>
        [Fact]
        public async Task Every_machine_of_the_table_gets_the_engine_its_components_cast_to_and_an_icon_provider_for_it()
        {
            using (var app = new LaunchedApp())
            {
                var game = await app.Launch();
                var lobby = new MachineLobby();
                var table = new SlotGameFactoryWithSlotExtensions().RegisterGames(lobby, game).Keys.Select(id => (int)id);
                Assert.Equal(table.OrderBy(id => id), CastTo.Values.SelectMany(ids => ids).OrderBy(id => id));

                using (var factory = new SlotGameFactory(game, lobby, game.CurrentScope.Resolve<IClientProperties>()))
                {
                    foreach (var cast in CastTo)
                    foreach (var id in cast.Value)
                    {
                        var slot = (BaseSlotGame)factory.CreateGame(id.ToString(), null, null, null);
                        // Never initialized, so never disposed: its finalizer would build its components.
                        GC.SuppressFinalize(slot);
                        InitSlotComponents.Invoke(slot, null);

                        var engine = Assert.Single(Registered<ISlotGameEngineProvider>(slot.SlotServiceContainer).SelectMany(EngineOf));
                        Assert.True(cast.Key.IsAssignableFrom(engine), $"{id}: {engine.Name} is no {cast.Key.Name}");
                        var icons = Registered<IIconResourceProvider>(slot.SlotServiceContainer).ToList();
                        Assert.NotEmpty(icons);
                        if (typeof(MultiSceneReelsEngine).IsAssignableFrom(engine))
                            Assert.All(icons, icon => Assert.True(typeof(IMultiSceneIconResourceProvider).IsAssignableFrom(icon), $"{id}: {icon.Name}"));
                    }
                }
            }
        }
    }
}
