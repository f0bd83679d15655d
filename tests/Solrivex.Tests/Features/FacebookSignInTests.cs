/*
 * Tests the login splash's Facebook button end to end. PressConnect builds an authorization holder
 * and service that record the social sign-in and answer with one fixed result, a PrivacyService
 * over that holder, and a proxied operation context whose StartChildOperationNoSpinner runs a
 * LoginFacebookOperation to its end; it then starts LoginSplashOperation and presses Connect. One
 * test uses the Android Facebook client, whose sign-in ends cancelled, and checks that the buttons
 * come back with no authorization. The other uses a recorded Facebook API that returns a session
 * token and checks that the login completes with that token and no logout.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;
using Facebook.Android;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Login;
using Solrivex.Features.Privacy.Services;
using Solrivex.Lobby.Services;
using Solrivex.Network.Api.Authorization.Dto;
using Solrivex.Tests.Common;
using Solrivex.Tests.FacebookAndroid;
using Solrivex.Tests.Lobby;
using Solrivex.Tests.Plugins;
using Xunit;

namespace Solrivex.Tests.Features
{
    /// <summary>
    /// The login splash's Facebook button: LoginSplashOperation starts LoginFacebookOperation in a
    /// child context, which signs in to Facebook, authorizes the account with the token and checks
    /// the Facebook login's consents.
    /// </summary>
    public class FacebookSignInTests
    {
        /// <summary>
        /// The splash's operation context: the child operation it starts is the one the test makes,
        /// run to its end.
        /// </summary>
        public class ChildContext : DispatchProxy
        {
            /// <summary>
            /// Built from the proxied context itself, so the child runs under this same context.
            /// </summary>
            public Func<IOperationContext, IOperation> Child;

            /// <summary>
            /// Every interface call lands here; any call other than StartChildOperationNoSpinner
            /// returns the default of its return type, a zeroed value for value types and null for
            /// reference types, Task included, and for void.
            /// </summary>
            protected override object Invoke(MethodInfo method, object[] args)
            {
                if (method.Name != nameof(IOperationContext.StartChildOperationNoSpinner))
                    return method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
                // StartChildOperationNoSpinner is generic; its type argument is passed to Run<T>,
                // whose Task<T> becomes the call's result.
                return GetType().GetMethod(nameof(Run)).MakeGenericMethod(method.GetGenericArguments()).Invoke(this, null);
            }

            public async Task<T> Run<T>() where T : IOperation
            {
                // The proxy object is the IOperationContext, so casting this through object hands
                // the child the same proxy.
                var operation = (T)Child((IOperationContext)(object)this);
                // Execute is awaited before the operation is returned, so the caller always gets a
                // finished operation.
                await operation.Execute();
                return operation;
            }
        }

        /// <summary>The splash's buttons, pressed by the test.</summary>
        class Splash : ISplashManager
        {
            /// <summary>
            /// RunContinuationsAsynchronously keeps the test's awaiting code from running inline
            /// inside ShowLoginButtonsNoAnimation.
            /// </summary>
            public readonly TaskCompletionSource<bool> ButtonsShownAgain = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

            /// <summary>
            /// The empty handlers let the events be raised without a null check.
            /// </summary>
            public event Action ConnectBtnClicked = () => { };
            public event Action LaterBtnClicked = () => { };
            public void PressConnect() => ConnectBtnClicked();
            public bool SplashIsShown => true;
            public Task ShowSplash(bool drawImmediately) => Task.CompletedTask;
            public Task HideSplash() => Task.CompletedTask;
            public void SetSplashDrawOrder(int drawOrder) { }
            public void ShowLoginButtons() { }
            /// <summary>
            /// This is the only method that signals; the cancelled test waits on it as the sign
            /// that the splash showed its buttons again.
            /// </summary>
            public void ShowLoginButtonsNoAnimation() => ButtonsShownAgain.TrySetResult(true);
            public void HideLoginButtons() { }
            public void StartShowingProgress() { }
            public void SetWelcomeBonusPreparing(int freeSpinsBonus) { }
            public void SetWelcomeBonusReady(double coinsBonus, int freeSpinsBonus) { }
            public void Step() { }
            public Task GetWelcomeBonusPreparingTimerTask() => Task.CompletedTask;
            public Task GetLoadingFinishedTask() => Task.CompletedTask;
        }

        /// <summary>
        /// The splash with its Connect button pressed; the authorization service answers a social
        /// sign-in with the server's session, which the holder keeps (the server sends no consent
        /// configs).
        /// </summary>
        static (LoginSplashOperation splash, Task run, Func<SocialAuthorizationInfo> signedInWith) PressConnect(IFacebookApi facebook, Splash splash)
        {
            // One result, session "s-1" and user "u-1", serves both the holder and the
            // authorization service.
            var authorization = DeviceAuthorizationResult.FromApiResponse(new AuthorizationInfoDTO { Session = "s-1", UserId = "u-1" });
            var holder = HighRollerTooltipActionTests.Recorder<IAuthorizationHolder>.Create(out var holderRecorder);
            // Recorder answers are looked up by member name; GetAutorizationResult always returns
            // the same result.
            holderRecorder.Answers[nameof(IAuthorizationHolder.GetAutorizationResult)] = args => authorization;
            // Stays null until AuthorizeSocial is called; the returned function reads it when a
            // test asserts, not when PressConnect returns.
            SocialAuthorizationInfo signedInWith = null;
            var authorizationService = HighRollerTooltipActionTests.Recorder<IAuthorizationService>.Create(out var serviceRecorder);
            serviceRecorder.Answers[nameof(IAuthorizationService.AuthorizeSocial)] = args =>
            {
                signedInWith = (SocialAuthorizationInfo)args[0];
                return Task.FromResult(authorization);
            };
            // Only the holder and the plugin properties are given; the other dependencies are
            // null.
            var privacy = new PrivacyService(null, holder, null, null, new PluginProperties());

            // DispatchProxy.Create returns an object of a generated type derived from
            // ChildContext, so the cast through object reaches Child.
            var context = DispatchProxy.Create<IOperationContext, ChildContext>();
            ((ChildContext)(object)context).Child = child => new LoginFacebookOperation(child, authorizationService, facebook, privacy, new LoadingSyncronizer());
            var operation = new LoginSplashOperation(context, splash, new RecordingAnalytics(), privacy, holder, new PluginProperties(), new NoFlows());
            // Execute is started before Connect is pressed, and its task is returned without being
            // awaited.
            var run = operation.Execute();
            splash.PressConnect();
            return (operation, run, () => signedInWith);
        }

        [Fact]
        public async Task A_cancelled_Facebook_sign_in_shows_the_splash_buttons_again_as_user_cancelled()
        {
            // The device's Facebook sign-in screen is cancelled (the SDK stand-in's only answer).
            var activity = new AndroidFacebookLoginTests.HostActivity();
            using (var facebook = new AndroidFacebook(activity, activity, new SolrivexFacebookSettings(null), new FbLoggerStub()))
            {
                var splash = new Splash();

                var (operation, _, signedInWith) = PressConnect(facebook, splash);

                // Waits at most 10 seconds for the buttons to come back.
                await splash.ButtonsShownAgain.Task.WaitAsync(TimeSpan.FromSeconds(10));
                // A cancelled sign-in returns the splash to its buttons without ending the splash
                // operation.
                Assert.False(operation.ResultTask.IsCompleted);
                // AuthorizeSocial was never called.
                Assert.Null(signedInWith());
            }
        }

        [Fact]
        public async Task A_Facebook_sign_in_whose_consents_hold_authorizes_with_the_Facebook_token()
        {
            var facebook = HighRollerTooltipActionTests.Recorder<IFacebookApi>.Create(out var facebookRecorder);
            // Only GetFacebookSession has an answer, a session with token "fb-token"; every call
            // is recorded in Calls.
            facebookRecorder.Answers[nameof(IFacebookApi.GetFacebookSession)] = args => new AndroidFacebookSession("fb-token");
            var splash = new Splash();

            var (operation, run, signedInWith) = PressConnect(facebook, splash);

            // The whole splash run must end within 10 seconds.
            await run.WaitAsync(TimeSpan.FromSeconds(10));
            Assert.True(operation.IsCompleted);
            Assert.Equal("facebook", signedInWith().SocialNetwork);
            Assert.Equal("fb-token", signedInWith().SocialToken);
            // A sign-in whose consents hold never calls Logout.
            Assert.DoesNotContain(nameof(IFacebookApi.Logout), facebookRecorder.Calls);
        }
    }
}
