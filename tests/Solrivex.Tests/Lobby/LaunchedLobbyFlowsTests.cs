using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Autofac;
using Autofac.Core;
using MetroLog;
using MetroLog.Targets;
using Pulse.Scene;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Flows;
using Solrivex.Features;
using Solrivex.Features.GWheels.UI;
using Solrivex.Features.Inbox;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.Settings;
using Solrivex.Features.Shop.UI;
using Solrivex.Features.Vip.Services;
using Solrivex.Features.Vip.UI;
using Solrivex.Lobby.Lobby;
using Solrivex.Tests.Start;
using Xunit;

namespace Solrivex.Tests.Lobby
{
    /// <summary>
    /// The lobby's flows on the launched app (009's MainActivity and container) after a guest
    /// sign-in against the game-server stand-in, on operation contexts whose view contexts show
    /// nothing. The lobby controller, resolved as the controller factory resolves it, hands itself
    /// over when it initializes; each flow, started as the lobby's buttons and its login start it,
    /// reaches the screen it opens. The screens' scenes are not in the tree, so there each stops for
    /// want of its scene; no other exception may be logged on the way, so none came from an answer.
    /// NetworkConfig is process-wide, hence the collection.
    /// </summary>
    [Collection("NetworkConfig")]
    public class LaunchedLobbyFlowsTests
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

        [Fact]
        public async Task EachLobbyFlowReachesItsScreenWithNoErrorButTheMissingScenes()
        {
            using (var app = new LaunchedApp())
            {
                var scope = (await app.SignInAsGuest("guest-key-1")).CurrentScope;
                var operation = new ContextsShowingNothing(scope).Create().InitOperation<ShowLobbyOperation>();
                // The lobby's view is made from its scene, which the tree does not hold.
                var lobby = scope.Resolve<LobbyController>(new PositionalParameter(0, null), new PositionalParameter(1, operation));
                await lobby.Initialize().WaitAsync(Timeout);
                var flows = scope.Resolve<IFlowCoordinator>();

                var screens = new (string flow, Func<Task> start, Type screen)[]
                {
                    // The login flow's screens come from the campaign; its After steps always start this one.
                    ("login", () => scope.Resolve<IAppLifetimeEventsHandler>().Login(), typeof(InitMachinesDownloadsOperation)),
                    ("settings", () => scope.Resolve<IFlowFacade>().ExecuteSettings(), typeof(SettingsOperation)),
                    ("vip", () => flows.ExecuteVipMain(), typeof(VipMainScreenOperation)),
                    ("inbox", () => flows.ExecuteFlow(new FlowDescription("InboxPopup", new FlowActionDescription("InboxPopup"))), typeof(CompositeInboxPopupOperation)),
                    ("daily bonus", () => flows.ShowMegaBonus(), typeof(GWheelsOperation)),
                    // The shop makes its view before it starts ShopOperation on it.
                    ("shop", () => flows.ShowShop(PaymentPageInitiator.BuyButton), typeof(ShopView)),
                };
                var faults = new List<string>();
                using (var log = new FlowLog())
                {
                    foreach (var (flow, start, screen) in screens)
                    {
                        log.Take();
                        var ended = await Record.ExceptionAsync(() => start().WaitAsync(Timeout));
                        var (reached, errors) = log.Take();
                        if (ended != null)
                            faults.Add($"{flow}: ended in {ended}");
                        if (!reached.Contains(screen.FullName))
                            faults.Add($"{flow}: did not reach {screen.Name}, reached {string.Join(", ", reached)}");
                        faults.AddRange(errors.Select(error => $"{flow}: {error}"));
                    }
                }
                Assert.True(faults.Count == 0, string.Join(Environment.NewLine, faults));
            }
        }

        /// <summary>
        /// What the app's log tells of a flow: the operations started (OperationContext's "Start
        /// operation '...'") and the views that stopped for want of their scene, apart from the other
        /// exceptions logged as errors. Reads the log from its making until disposed.
        /// </summary>
        private sealed class FlowLog : AsyncTarget, IDisposable
        {
            private const string Started = "Start operation '";

            /// <summary>The view factory has no scene root to give the view.</summary>
            private static readonly Regex SceneRoot = new Regex(
                @"on type '([^']+)' can be invoked with the available services and parameters:.*Cannot resolve parameter '" + Regex.Escape(typeof(Node).FullName) + " ",
                RegexOptions.Singleline);

            private readonly List<string> _reached = new List<string>();
            private readonly List<string> _errors = new List<string>();
            private bool _closed;

            public FlowLog() : base(null)
            {
                LogManagerFactory.DefaultConfiguration.AddTarget(LogLevel.Info, LogLevel.Fatal, this);
            }

            public void Dispose()
            {
                lock (_reached)
                    _closed = true;
            }

            /// <summary>What was logged since the last call.</summary>
            public (List<string> reached, List<string> errors) Take()
            {
                lock (_reached)
                {
                    var taken = (_reached.ToList(), _errors.ToList());
                    _reached.Clear();
                    _errors.Clear();
                    return taken;
                }
            }

            protected override Task<LogWriteOperation> WriteAsyncCore(LogWriteContext context, LogEventInfo entry)
            {
                lock (_reached)
                {
                    // The configuration keeps its targets: a closed log reads no more.
                    if (_closed)
                        return Task.FromResult(new LogWriteOperation(this, entry, true));
                    if (entry.Message != null && entry.Message.StartsWith(Started, StringComparison.Ordinal))
                    {
                        _reached.Add(entry.Message.Substring(Started.Length).TrimEnd('\''));
                    }
                    else if (entry.Level >= LogLevel.Error && entry.Exception != null)
                    {
                        var view = ViewWithoutScene(entry.Exception);
                        if (view != null)
                            _reached.Add(view);
                        // The attribution's calls go to hosts other than the game server, which find no one here.
                        else if (entry.Logger != nameof(Solrivex.Common.Attribution.AttributionService))
                            _errors.Add($"{entry.Logger}: {entry.Message} {entry.Exception}");
                    }
                }
                return Task.FromResult(new LogWriteOperation(this, entry, true));
            }

            /// <summary>
            /// The view that stopped for want of its scene: one the view factory could not make
            /// without its scene's root, or the lobby's, which has no view.
            /// </summary>
            private static string ViewWithoutScene(Exception error)
            {
                // An unobserved task's exception comes wrapped, when its finalizer runs.
                for (var e = error; e != null; e = e.InnerException)
                {
                    var view = e is DependencyResolutionException ? SceneRoot.Match(e.Message) : Match.Empty;
                    if (view.Success)
                        return view.Groups[1].Value;
                    for (var type = e is NullReferenceException ? e.TargetSite?.DeclaringType : null; type != null; type = type.DeclaringType)
                    {
                        if (type == typeof(LobbyController))
                            return typeof(LobbyView).FullName;
                    }
                }
                return null;
            }
        }
    }
}
