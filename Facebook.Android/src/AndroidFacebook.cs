/*
 * Wraps the Facebook Android SDK behind IFacebookApi. The constructor initializes the SDK and
 * registers one LoginCallback with the LoginManager through a shared callback manager. Activity
 * results from IActivityLifecycle are fed into that manager so SDK dialogs can report back. Login,
 * permission requests, and share or invite dialogs each start an SDK action and then await a
 * callback object's Completion task, so the async method resumes only after the result has passed
 * through the lifecycle. Friend lists come from Graph requests answered through FriendsCallback,
 * and in-game friends are fetched page by page. A marker file in the personal folder records a
 * declined birthday permission so that later logins stop asking for it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Facebook.Common;
using Facebook.Common.Dto;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Object = Java.Lang.Object;
using Facebook.Common.Exceptions;
using MetroLog;
using Xamarin.Facebook;
using Environment = System.Environment;
using Xamarin.Facebook.Login;
using Xamarin.Facebook.Share.Model;
using Xamarin.Facebook.Share.Widget;
using Java.Lang;

namespace Facebook.Android
{
    /// <summary>
    /// Dispose detaches the instance from the lifecycle's Resulted event, which the constructor
    /// subscribes to.
    /// </summary>
    public class AndroidFacebook : IFacebookApi, IDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AndroidFacebook");

        /// <summary>
        /// Together with the personal folder, these two names form the path of the
        /// birthday-declined marker file. Only the file's existence is ever checked, never its
        /// content.
        /// </summary>
        private const string FbTempDir = "fb_temp";
        private const string UserBirthdayDeclinedFile = "user_birthday_declined";

        private readonly Activity _activity;
        private readonly string _appId;
        private readonly string[] _basicPermissions;
        private readonly IActivityLifecycle _lifecycle;
        private readonly IFbLogger _fbLogger;

        /// <summary>
        /// Receives every forwarded activity result and dispatches it to the SDK callbacks
        /// registered on it: the login callback below and each share or game-request dialog's
        /// callback.
        /// </summary>
        private readonly ICallbackManager _callbackManager;
        /// <summary>
        /// The one login callback, reused by Login and GetPermission, which reset it before each
        /// LoginManager call and then await its Completion.
        /// </summary>
        private readonly LoginCallback _callback;
        private bool _initialized;
        private readonly InitializeCallback _initializeCallback;

        public event System.Action DialogOpened = delegate { };
        public event System.Action DialogClosed = delegate { };
        private TaskCompletionSource<bool> _completion = new TaskCompletionSource<bool>();

        public AndroidFacebook(Activity activity, IActivityLifecycle lifecycle,
            IFacebookSettings facebookSettings, IFbLogger fbLogger)
        {
            _lifecycle = lifecycle;
            _fbLogger = fbLogger;
            // Activity results reach OnLifecycleOnResulted through this subscription, and Dispose
            // removes it.
            SubscribeOnLifecycle(activity, lifecycle);
            _activity = activity;
            _appId = facebookSettings.ApplicationId;
            _basicPermissions = facebookSettings.Permissions;

            // These logging behaviors are process-wide FacebookSdk settings, not per-instance
            // ones, so every request made by the app is logged in detail.
            FacebookSdk.AddLoggingBehavior(LoggingBehavior.AppEvents);
            FacebookSdk.AddLoggingBehavior(LoggingBehavior.Cache);
            FacebookSdk.AddLoggingBehavior(LoggingBehavior.DeveloperErrors);
            FacebookSdk.AddLoggingBehavior(LoggingBehavior.IncludeRawResponses);
            FacebookSdk.AddLoggingBehavior(LoggingBehavior.GraphApiDebugInfo);
            FacebookSdk.AddLoggingBehavior(LoggingBehavior.GraphApiDebugWarning);
            FacebookSdk.AddLoggingBehavior(LoggingBehavior.Requests);
            // Its Completion is set when the SDK reports that initialization finished. Login waits
            // on it before reading AccessToken or Profile.
            _initializeCallback = new InitializeCallback();
            FacebookSdk.AutoInitEnabled = true;
            FacebookSdk.SdkInitialize(activity, _initializeCallback);
            FacebookSdk.FullyInitialize();
            FacebookSdk.AutoLogAppEventsEnabled = true;
            _fbLogger.ActivateApp();

            // The login callback is registered once here. Every later login or permission dialog
            // reports through this same manager.
            _callbackManager = CallbackManagerFactory.Create();
            _callback = new LoginCallback();
            LoginManager.Instance.RegisterCallback(_callbackManager, _callback);
        }

        private void SubscribeOnLifecycle(Activity activity, IActivityLifecycle lifecycle)
        {
            lifecycle.Resulted += OnLifecycleOnResulted;
        }

        /// <summary>
        /// True when the marker file exists. That happens only after a login that asked for
        /// user_birthday was cancelled and a retry without it then completed.
        /// </summary>
        private bool CheckUserBirthdayPermisionDeclined()
        {
            var filePath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                FbTempDir,
                UserBirthdayDeclinedFile);
            return File.Exists(filePath);
        }

        /// <summary>
        /// Creates fb_temp if it is missing, then writes the current time in invariant-culture
        /// form. The file's presence alone is what CheckUserBirthdayPermisionDeclined tests.
        /// </summary>
        private void MarkUserBithdayDeclined()
        {
            var tempDirPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), FbTempDir);
            if (!Directory.Exists(tempDirPath))
            {
                Directory.CreateDirectory(tempDirPath);
            }
            
            File.WriteAllText(Path.Combine(tempDirPath, UserBirthdayDeclinedFile), DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The SDK's callback manager gets the result first, which completes whichever login, share
        /// or invite callback is waiting. The cast turns the Android Result enum into the int the
        /// SDK expects.
        /// </summary>
        private void OnLifecycleOnResulted(int requestCode, global::Android.App.Result result, global::Android.Content.Intent data)
        {
            _callbackManager.OnActivityResult(requestCode, (int)result, data);
            OnActivityResult(requestCode, result, data);
        }

        private void ResetLastDialogResult()
        {
            _completion = new TaskCompletionSource<bool>();
        }
        private void SetLastDialogResult(bool isCompleted)
        {
            _completion?.TrySetResult(isCompleted);
        }

        public void UpdateSessionToken(string socialToken)
        {
        }

        private void OnActivityResult(int p0, global::Android.App.Result p1, global::Android.Content.Intent p2)
        {
        }

        /// <summary>
        /// Logs in with the permissions taken from IFacebookSettings.
        /// </summary>
        public async Task Login()
        {
            await Login(_basicPermissions).ConfigureAwait(false);
        }

        /// <summary>
        /// Logout clears the current token, so the following Login cannot take its refresh shortcut
        /// and always goes on to the SDK login call.
        /// </summary>
        public async Task Relogin()
        {
            Log.Info("Relogin");
            await Logout().ConfigureAwait(false);
            await Login().ConfigureAwait(false);
        }

        /// <summary>
        /// Returns null with no current token. Otherwise it copies the token string and the granted
        /// and declined permission lists into an AndroidFacebookSession.
        /// </summary>
        public IFacebookSession GetFacebookSession()
        {
            return AccessToken.CurrentAccessToken == null ?  null : new AndroidFacebookSession(AccessToken.CurrentAccessToken.Token, AccessToken.CurrentAccessToken.Permissions.ToList(), AccessToken.CurrentAccessToken.DeclinedPermissions.ToList());
        }

        /// <summary>
        /// Does its work synchronously. With a token it logs out of LoginManager and clears the
        /// static current token. With none it does nothing. Either way it returns an already
        /// completed task.
        /// </summary>
        public Task Logout()
        {
            Log.Info("Logout");
            
            if (AccessToken.CurrentAccessToken != null)
            {
                LoginManager.Instance.LogOut();
                AccessToken.CurrentAccessToken = null;
            }
            else
            {
                
            }
            
            return Task.FromResult(true);
        }

        public async Task Login(string[] permissions)
        {
            // Waiting for initialization ensures AccessToken and Profile reflect any restored
            // session before the branch below decides whether a dialog is needed.
            if(!_initializeCallback.Completion.Task.IsCompleted)
            {
                Log.Info("Login: Waiting for initialization");
                await _initializeCallback.Completion.Task.ConfigureAwait(false);
            }

            // Already logged in with a live token and a loaded profile: refresh the token instead
            // of showing a login dialog. The requested permissions are not compared with the
            // granted ones here.
            if (AccessToken.CurrentAccessToken != null && Profile.CurrentProfile != null && !AccessToken.CurrentAccessToken.IsExpired)
            {
                Log.Info("Login: RefreshingPermissions");
                await RefreshPermissions().ConfigureAwait(false);
                return;
            }

            // A recorded decline strips user_birthday from the request. For example,
            // {public_profile, user_birthday} with the marker present becomes {public_profile}.
            if (permissions.Contains("user_birthday"))
            {
                if (CheckUserBirthdayPermisionDeclined())
                {
                    permissions = permissions.Where(perm => perm != "user_birthday").ToArray();
                }
            }

            // Reset comes before the LoginManager call so that the await below observes this
            // attempt.
            _callback.ResetCompletion();
            Log.Info("Login: LogInWithReadPermissions");
            LoginManager.Instance.LogInWithReadPermissions(_activity, permissions);
            
            try
            {
                await _callback.Completion.Task.ConfigureAwait(false);
            }
            catch (FacebookUserCancelledException) when (permissions.Contains("user_birthday"))
            {
                // A cancel of a request that included user_birthday triggers one retry without it.
                // The decline is recorded only if that retry's await returns without throwing. A
                // cancel of the retry, or a cancel of a request without user_birthday, propagates
                // to the caller.
                _callback.ResetCompletion();
                LoginManager.Instance.LogInWithReadPermissions(_activity,
                    permissions.Where(perm => perm != "user_birthday").ToList());
                await _callback.Completion.Task.ConfigureAwait(false);
                MarkUserBithdayDeclined();
            }
        }

        /// <summary>
        /// Asks the SDK to refresh the current token and waits for AccessTokenCallback's
        /// Completion. It touches only the SDK's global token state, hence static.
        /// </summary>
        private static async Task RefreshPermissions()
        {
            var callback = new AccessTokenCallback();
            AccessToken.RefreshCurrentAccessTokenAsync(callback);
            await callback.Completion.Task.ConfigureAwait(false);
        }

        /// <summary>
        /// Requests publish_actions through a publish-permission login. GetPermission decides
        /// whether a prompt happens and what is returned.
        /// </summary>
        public Task<bool> GetPublishPermissions()
        {
            return GetPermission("publish_actions", () => LoginManager.Instance.LogInWithPublishPermissions(_activity, new[]{"publish_actions"}));
        }

        public int RequestsBatchSize { get { return 50; } }

        /// <summary>
        /// Returns false without prompting when there is no live token, and true without prompting
        /// when the token already lists the permission. Otherwise it runs permissionFunc on the UI
        /// thread and awaits the shared login callback. It then re-reads the current token and
        /// returns true only if that token is unexpired and now lists the permission.
        /// </summary>
        public async Task<bool> GetPermission(string permission, Action permissionFunc)
        {
            if (AccessToken.CurrentAccessToken == null || AccessToken.CurrentAccessToken.IsExpired)
            {
                return false;
            }
            
            if (!AccessToken.CurrentAccessToken.Permissions.Contains(permission))
            {
                try
                {
                    _callback.ResetCompletion();
                    _activity.RunOnUiThread(permissionFunc);

                    await _callback.Completion.Task.ConfigureAwait(false);
                    
                    return  AccessToken.CurrentAccessToken != null && !AccessToken.CurrentAccessToken.IsExpired &&
                            AccessToken.CurrentAccessToken.Permissions.Contains(permission);
                }
                catch (FacebookUnauthorizedCallException)
                {
                    // An unauthorized-call failure logs the user out and reports false instead of
                    // throwing.
                    LoginManager.Instance.LogOut();
                    return false;
                }
                catch (FacebookUserCancelledException ex)
                {
                    // A user cancel becomes FacebookNoPermissionException carrying the same
                    // message.
                    throw new FacebookNoPermissionException(ex.Message);
                }
            }
            
            return true;
        }

        /// <summary>
        /// Copies only top-level scalar properties, chosen by runtime type: string, int, long,
        /// double, bool. Nested objects such as "al", arrays, nulls and other scalar types are
        /// skipped. Json.NET reads JSON integers as long, so a value like 5 goes through PutLong.
        /// By default it also reads date-like strings as DateTime, and those are skipped.
        /// </summary>
        private void FillGraphObjectValuesFromJson(JObject jObject, ShareOpenGraphObject.Builder builder)
        {
            foreach (var prop in jObject.Properties())
            {
                var val = jObject[prop.Name];
                if (val is JValue)
                {
                    var objVal = ((JValue) val).Value;
                    if (objVal is string)
                        builder.PutString(prop.Name, (string)objVal);
                    else if (objVal is int)
                        builder.PutInt(prop.Name, (int)objVal);
                    else if (objVal is long)
                        builder.PutLong(prop.Name, (long)objVal);
                    else if (objVal is double)
                        builder.PutDouble(prop.Name, (double)objVal);
                    else if (objVal is bool)
                        builder.PutBoolean(prop.Name, (bool)objVal);
                }
            }
                
        }
        
        /// <summary>
        /// Builds the same content ShareStoryWithDialog would share and asks ShareDialog whether it
        /// can show content of that Java class. objectJson is parsed for this check alone.
        /// </summary>
        public bool CanShareStoryWithDialog(string actionName, string objectParamName, string objectJson)
        {
            var shareOpenGraphContent = CreateShareOpenGraphContent(actionName, objectParamName, objectJson);
            return ShareDialog.CanShow(shareOpenGraphContent.Class);
        }
        
        /// <summary>
        /// A fresh LoginCallback is registered for this dialog on the shared callback manager. The
        /// dialog is shown on the UI thread and its Completion awaited. Reaching the end without an
        /// exception always yields true.
        /// </summary>
        public async Task<bool> ShareStoryWithDialog(string actionName, string objectParamName, string objectJson)
        {
            var content = CreateShareOpenGraphContent(actionName, objectParamName, objectJson);

            var callback = new LoginCallback();

            using (var dlg = new ShareDialog(_activity))
            {
                dlg.RegisterCallback(_callbackManager, callback);
                _activity.RunOnUiThread(() => dlg.Show(content));
                await callback.Completion.Task.ConfigureAwait(false);
                dlg.Dispose();
            }

            return true;
        }

        /// <summary>
        /// Parses objectJson and flattens its scalars into an Open Graph object. It adds App Links
        /// keys from an optional "al" section, then attaches the object to an explicitly shared
        /// action of type actionName under objectParamName. The same property name serves as the
        /// preview.
        /// </summary>
        private ShareOpenGraphContent CreateShareOpenGraphContent(string actionName, string objectParamName, string objectJson)
        {
            var jObj = JsonConvert.DeserializeObject<JObject>(objectJson);

            var objBuilder = new ShareOpenGraphObject.Builder();
            FillGraphObjectValuesFromJson(jObj, objBuilder);

            // Each platform present under "al" maps to two flat keys. For example,
            // {"al":{"android":{"url":"u","package":"p"}}} yields al:android:url = u and
            // al:android:package = p. Both subkeys of a present platform are read unconditionally.
            if (jObj["al"] != null)
            {
                if (jObj["al"]["iphone"] != null)
                {
                    objBuilder.PutString("al:iphone:url", jObj["al"]["iphone"]["url"].Value<string>());
                    objBuilder.PutString("al:iphone:app_store_id", jObj["al"]["iphone"]["app_store_id"].Value<string>());
                }

                if (jObj["al"]["ipad"] != null)
                {
                    objBuilder.PutString("al:ipad:url", jObj["al"]["ipad"]["url"].Value<string>());
                    objBuilder.PutString("al:ipad:app_store_id", jObj["al"]["ipad"]["app_store_id"].Value<string>());
                }

                if (jObj["al"]["android"] != null)
                {
                    objBuilder.PutString("al:android:url", jObj["al"]["android"]["url"].Value<string>());
                    objBuilder.PutString("al:android:package", jObj["al"]["android"]["package"].Value<string>());
                }

                if (jObj["al"]["web"] != null)
                {
                    objBuilder.PutString("al:web:url", jObj["al"]["web"]["url"].Value<string>());
                    objBuilder.PutString("al:web:should_fallback", jObj["al"]["web"]["should_fallback"].Value<string>());
                }
            }

            var shareOpenGraphObject = objBuilder.Build();

            var actionBuilder = new ShareOpenGraphAction.Builder().SetActionType(actionName);
            actionBuilder.PutBoolean("fb:explicitly_shared", true);
            actionBuilder.PutObject(objectParamName, shareOpenGraphObject);

            var action = actionBuilder.Build();

            var content = new ShareOpenGraphContent.Builder().SetAction(action).SetPreviewPropertyName(objectParamName)
                .Build();
           return content;
        }

        /// <summary>
        /// Shares the URL as link content in web mode, but only if ShareDialog can show link
        /// content. When it cannot, no dialog appears and true is still returned, just as after any
        /// dialog completes without throwing.
        /// </summary>
        public async Task<bool> ShareWithDialog(string url)
        {

            var linkContentBuilder = new ShareLinkContent.Builder();
            linkContentBuilder.SetContentUrl(global::Android.Net.Uri.Parse(url));

            var content = linkContentBuilder.Build();
            
            if (ShareDialog.CanShow(Class.FromType(typeof(ShareLinkContent))))
            {
                var callback = new LoginCallback();

                using (var dlg = new ShareDialog(_activity))
                {
                    dlg.RegisterCallback(_callbackManager, callback);
                    _activity.RunOnUiThread(() => dlg.Show(content, ShareDialog.Mode.Web));
                    await callback.Completion.Task.ConfigureAwait(false);
                }
            }

            return true;
        }

        /// <summary>
        /// The link content carries only the URL, so the message is not shown; the share itself is
        /// the one above.
        /// </summary>
        public Task<bool> ShareWithDialog(string url, string message) => ShareWithDialog(url);

        /// <summary>
        /// Requests user_friends through a read-permission login. GetPermission decides whether a
        /// prompt happens.
        /// </summary>
        public Task<bool> GetFriendsPermission()
        {
            return GetPermission("user_friends", () => LoginManager.Instance.LogInWithReadPermissions(_activity, new[]{"user_friends"}));
        }

        /// <summary>
        /// Makes a single request with no paging: up to 5000 entries from /me/invitable_friends,
        /// with square pictures. Each FriendDto is mapped to UserInfo. ExecuteAsync starts the
        /// request, and the answer arrives through FriendsCallback's Result task.
        /// </summary>
        public async Task<IEnumerable<UserInfo>> GetFriends(int avatarWidth, int avatarHeight, IEnumerable<string> excludedIds = null)
        {
            await EnsureFriendsPermission().ConfigureAwait(false);

            var callback = new FriendsCallback();
            var request = GraphRequest.NewGraphPathRequest(AccessToken.CurrentAccessToken, "/me/invitable_friends", callback);
            request.Parameters.PutString("limit", "5000");

            // For example, 100 and 80 produce fields
            // id,name,picture.width(100).height(80).type(square).
            request.Parameters.PutString("fields", string.Format("id,name,picture.width({0}).height({1}).type(square)", avatarWidth, avatarHeight));

            // With null excludedIds, no excluded_ids parameter is sent at all.
            if (excludedIds != null) request.Parameters.PutString("excluded_ids", excludedIds.AsString());

            System.Console.WriteLine("Before executing request");
            request.ExecuteAsync();
            System.Console.WriteLine("Before awaiting request");
            var result = await callback.Result.ConfigureAwait(false);
            System.Console.WriteLine("After awaiting request");

            // The Select is lazy, so ToUserInfo runs only when the caller enumerates the result.
            return result.data.Select(f => f.ToUserInfo());
        }


        /// <summary>
        /// Pages through me/friends, 1000 per request, collecting id and name. Each page gets its
        /// own FriendsCallback because a TaskCompletionSource can complete only once.
        /// </summary>
        public async Task<IEnumerable<UserInfo>> GetInGameFriends()
        {
            await EnsureFriendsPermission().ConfigureAwait(false);

            var res = new List<UserInfo>();
            string after = null;

            while (true)
            {
                var callback = new FriendsCallback();
                var request = GraphRequest.NewGraphPathRequest(AccessToken.CurrentAccessToken, "me/friends", callback);
                request.Parameters.PutString("limit", "1000");
                request.Parameters.PutString("fields", "id,name");

                //Paginating
                if (after != null)
                {
                    // Only pages after the first carry the cursor returned by the previous page.
                    request.Parameters.PutString("after", after);
                }

                System.Console.WriteLine("Before executing request");
                request.ExecuteAsync();
                System.Console.WriteLine("Before awaiting request");
                var result = await callback.Result.ConfigureAwait(false);
                System.Console.WriteLine("After awaiting request");

                // After a page is added, the loop continues only if paging has a next link and a
                // non-blank after cursor. For example, a page with next set but an empty
                // cursors.after ends the loop.
                res.AddRange(result.data.Select(f => f.ToUserInfo()));

                //end of paginating
                if (result.paging != null && result.paging.next != null && result.paging.cursors != null && !string.IsNullOrWhiteSpace(result.paging.cursors.after))
                    after = result.paging.cursors.after;
                else
                    break;
            }

            return res;
        }

        /// <summary>
        /// Expects a current token, since its permissions are read directly. If the token lists
        /// user_friends and still does after a refresh, it returns at once. A permission lost on
        /// refresh, or never granted, falls through to GetFriendsPermission, and a false result
        /// there throws.
        /// </summary>
        public async Task EnsureFriendsPermission()
        {
            System.Console.WriteLine("Ensure friends prermissions. Permissions " + string.Join(", ", AccessToken.CurrentAccessToken.Permissions));
            System.Console.WriteLine("Ensure friends prermissions. Declined " + string.Join(", ", AccessToken.CurrentAccessToken.DeclinedPermissions));

            if (AccessToken.CurrentAccessToken.Permissions.Contains("user_friends"))
            {
                System.Console.WriteLine("Refreshing Permissions");
                await RefreshPermissions().ConfigureAwait(false);
                if (AccessToken.CurrentAccessToken.Permissions.Contains("user_friends"))
                {
                    return;
                }

                System.Console.WriteLine("Ensure friends prermissions. Permissions " + string.Join(", ", AccessToken.CurrentAccessToken.Permissions));
                System.Console.WriteLine("Ensure friends prermissions. Declined " + string.Join(", ", AccessToken.CurrentAccessToken.DeclinedPermissions));
            }

            if (!await GetFriendsPermission().ConfigureAwait(false))
            {
                System.Console.WriteLine("Throwing PermissionException");
                throw new FacebookNoPermissionException("Please provide user_friends permission for our application");
            }
        }

        /// <summary>
        /// Builds a game request for the given message and recipient tokens and registers an
        /// InviteCallback on the shared callback manager. It returns whatever InviteResult that
        /// callback completes with. Show is called on the calling thread, not through
        /// RunOnUiThread.
        /// </summary>
        public async Task<InviteResult> InviteFriends(string message, IEnumerable<string> inviteTokens)
        {
            Object content = new GameRequestContent.Builder()
                .SetMessage(message)
                .SetRecipients(inviteTokens.ToList())
                .Build();
            
            var dialog = new GameRequestDialog(_activity);
            
            var inviteCallback = new InviteCallback();
            dialog.RegisterCallback(_callbackManager, inviteCallback);

            dialog.Show(content);
            
            return await inviteCallback.Completion.Task.ConfigureAwait(false);
        }

        #region Nested

        /// <summary>
        /// Derives from Java.Lang.Object so the SDK can hold it as a Java callback. TrySetResult
        /// lets only the first OnInitialized call complete Completion and ignores any later one.
        /// </summary>
        private class InitializeCallback : Object, FacebookSdk.IInitializeCallback
        {
            public void OnInitialized()
            {
                Completion.TrySetResult(true);
            }

            public TaskCompletionSource<bool> Completion { get; } = new TaskCompletionSource<bool>();
        }
        #endregion

        /// <summary>
        /// Only detaches from the lifecycle event. The login callback stays registered with
        /// LoginManager.
        /// </summary>
        public void Dispose()
        {
            if(_lifecycle!= null)
            {
                _lifecycle.Resulted -= OnLifecycleOnResulted;
            }
        }
    }
}
