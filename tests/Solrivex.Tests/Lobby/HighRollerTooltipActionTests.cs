/*
 * Runs the High Roller tooltip action twice on recording proxies of the manager and the lobby
 * controller, then checks that the lobby was asked for the unlocked tooltip once and that the
 * manager's flag for it was cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Features.Common;
using Solrivex.Features.HighRollerRoom.Services;
using Solrivex.Lobby.Lobby;
using Xunit;

namespace Solrivex.Tests.Lobby
{
    /// <summary>
    /// The High Roller room opened by the balance while a game ran: back in the lobby, the
    /// back-to-lobby flow's action shows the unlocked tooltip that the manager asked for, once.
    /// </summary>
    public class HighRollerTooltipActionTests
    {
        public class Recorder<T> : DispatchProxy where T : class
        {
            public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
            public readonly List<string> Calls = new List<string>();
            /// <summary>Answers of the methods the test names, from their arguments.</summary>
            public readonly Dictionary<string, Func<object[], object>> Answers = new Dictionary<string, Func<object[], object>>();

            /// <summary>
            /// DispatchProxy.Create returns an object of the proxy type itself, so the same
            /// instance is handed out both as the interface and, through the cast, as its recorder.
            /// </summary>
            public static T Create(out Recorder<T> recorder)
            {
                var proxy = DispatchProxy.Create<T, Recorder<T>>();
                recorder = (Recorder<T>)(object)proxy;
                return proxy;
            }

            /// <summary>
            /// Answers are checked before the property rules, so an answer named after get_X or
            /// set_X overrides the stored value.
            /// </summary>
            protected override object Invoke(MethodInfo method, object[] args)
            {
                Calls.Add(method.Name);
                if (Answers.TryGetValue(method.Name, out var answer))
                {
                    return answer(args);
                }

                if (method.Name.StartsWith("set_"))
                {
                    Values[method.Name.Substring(4)] = args[0];
                    return null;
                }

                // A getter with nothing stored falls through to the defaults below, for example
                // false for a bool.
                if (method.Name.StartsWith("get_") && Values.TryGetValue(method.Name.Substring(4), out var value))
                {
                    return value;
                }

                // Only the non-generic Task gets a completed task, so awaiting such a method
                // finishes at once.
                if (method.ReturnType == typeof(Task))
                {
                    return Task.CompletedTask;
                }

                // Other value types get their default instance; void and reference types get null.
                return method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
            }
        }

        /// <summary>
        /// An environment that offers only the lobby controller and no operation context.
        /// </summary>
        class LobbyEnvironment : IExecutionEnvironment
        {
            private readonly ILobbyController _lobby;

            public LobbyEnvironment(ILobbyController lobby)
            {
                _lobby = lobby;
            }

            public IOperationContext Context => null;

            public bool Provides<TService>() where TService : class => typeof(TService) == typeof(ILobbyController);

            /// <summary>
            /// Hands back the lobby whatever type is asked for; Provides tells callers that only
            /// ILobbyController is offered.
            /// </summary>
            public TService Provide<TService>() where TService : class => (TService)_lobby;
        }

        [Fact]
        public async Task The_tooltip_asked_for_by_the_balance_unlock_shows_once_back_in_the_lobby()
        {
            var manager = Recorder<IHighRollerManager>.Create(out var managerRecorder);
            // Both flags start true, so the first run finds the tooltip asked for and the room
            // available.
            managerRecorder.Values["NeedUnlockedByBalanceTooltip"] = true;
            managerRecorder.Values["IsHighRollerRoomAvailable"] = true;
            var lobby = Recorder<ILobbyController>.Create(out var lobbyRecorder);
            var action = new ShowHighRollerAvailableTooltipAction(manager);

            // The second run sees the flag that the first run wrote through the recorder's setter.
            await action.Execute(new LobbyEnvironment(lobby));
            await action.Execute(new LobbyEnvironment(lobby));

            // Counts calls by method name among everything the lobby recorder logged.
            Assert.Equal(1, lobbyRecorder.Calls.Count(call => call == nameof(ILobbyController.ShowHighRollerRoomUnlockedTooltip)));
            Assert.False((bool)managerRecorder.Values["NeedUnlockedByBalanceTooltip"]);
        }
    }
}
