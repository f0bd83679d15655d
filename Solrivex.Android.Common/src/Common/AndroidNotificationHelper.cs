/*
 * Reads push payloads from intent extras into NotificationDescription values, shows them as
 * notifications and clears them. Parsing and display are separate steps:
 * GetNotificationDescription turns extras into a description and also queues it,
 * ShowUINotification posts it through UINotificationBuilder, and GetPushes empties the queue for
 * the activity to log on resume. A per-app shared-preferences flag, which counts as on until first
 * written, records whether pushes are enabled. Clear needs RegisterInstance to have been called
 * before it can cancel posted notifications.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Java.Net;

namespace Solrivex.Android.Common;

public class AndroidNotificationHelper
{
    /// <summary>
    /// Built by GetNotificationDescription from intent extras; a missing string extra becomes an
    /// empty string, a missing or unparsable size becomes 0, and IsCropped is true only for the
    /// exact text "true".
    /// </summary>
    public struct NotificationDescription
    {
        public string Message;

        public string Title;

        public string Type;

        public string Background;

        public string Sound;

        public Color TextColor;

        public float TitleSize;

        public float MessageSize;

        public bool IsCropped;

        public DateTime Time;
    }

    /// <summary>
    /// Descriptions parsed since the last GetPushes; each access locks on the list itself.
    /// </summary>
    private static readonly List<NotificationDescription> Pushes = new List<NotificationDescription>();

    private const string SharedPreferencesName = "com.solrivex.android.settings";

    private const string PushSettingName = "com.solrivex.android.settings.push";

    public static int UniqueNotificationId;

    private static IntentService _instance;

    public static void RegisterInstance(IntentService instance)
    {
        // Only this stored service lets Clear reach the notification manager; before registration
        // Clear only resets the builder.
        _instance = instance;
    }

    public static bool IsOnesignalPush(IDictionary<string, string> data)
    {
        // A payload counts as one only by having a "custom" key; the value is not checked.
        return data.ContainsKey("custom");
    }

    public static void EnablePushes(Context context, bool enable)
    {
        ISharedPreferences sharedPreferences = context.GetSharedPreferences("com.solrivex.android.settings", FileCreationMode.Private);
        ISharedPreferencesEditor sharedPreferencesEditor = sharedPreferences.Edit();
        sharedPreferencesEditor.PutBoolean("com.solrivex.android.settings.push", enable);
        // Apply updates the in-memory preferences at once and writes to disk in the background.
        sharedPreferencesEditor.Apply();
    }

    public static bool IsPushesEnabled(Context context)
    {
        ISharedPreferences sharedPreferences = context.GetSharedPreferences("com.solrivex.android.settings", FileCreationMode.Private);
        // Defaults to true, so pushes stay enabled until EnablePushes(context, false) is written.
        return sharedPreferences.GetBoolean("com.solrivex.android.settings.push", defValue: true);
    }

    public static void Clear()
    {
        UINotificationBuilder.Clear();
        if (_instance != null && _instance.GetSystemService("notification") is NotificationManager { } notificationManager)
        {
            notificationManager.CancelAll();
        }
    }

    public static List<NotificationDescription> GetPushes()
    {
        lock (Pushes)
        {
            // Copies and empties under one lock, so each queued description is returned by exactly
            // one call.
            List<NotificationDescription> result = Pushes.ToList();
            Pushes.Clear();
            return result;
        }
    }

    public static NotificationDescription GetNotificationDescription(Intent intent)
    {
        NotificationDescription result = default(NotificationDescription);
        result.Title = GetString(intent, "title");
        result.Message = URLDecoder.Decode(GetString(intent, "message"), "UTF-8");
        result.Type = GetString(intent, "notificationType");
        result.Background = URLDecoder.Decode(GetString(intent, "background"), "UTF-8");
        result.Sound = GetString(intent, "sound");
        result.IsCropped = GetString(intent, "cropPush") == "true";
        result.TitleSize = GetFloat(intent, "titleSize");
        result.MessageSize = GetFloat(intent, "messageSize");
        string text = GetString(intent, "textColor");
        result.TextColor = ParseColor(text);
        // Stamped with local time when parsed, not when shown.
        result.Time = DateTime.Now;
        lock (Pushes)
        {
            // Queues a copy of the struct for the next GetPushes, independent of the one returned.
            Pushes.Add(result);
        }

        return result;
    }

    public static void ShowUINotification(Context context, Intent uiIntent, NotificationDescription desc, IApkResources apkResources)
    {
        NotificationManager notificationManager = context.GetSystemService("notification") as NotificationManager;
        if (uiIntent != null)
        {
            uiIntent.SetFlags(ActivityFlags.NewTask);
            uiIntent.SetFlags(ActivityFlags.FromBackground);
            uiIntent.PutExtra("notificationType", desc.Type);
        }

        UINotificationBuilder.NotificationResult notificationResult = new UINotificationBuilder(context, apkResources).SetTitle(desc.Title).SetMessage(desc.Message).SetType(desc.Type).SetIntent(uiIntent).SetBg(desc.Background).SetTextColor(desc.TextColor)
            .SetTitleSize(desc.TitleSize)
            .SetMessageSize(desc.MessageSize)
            .SetSound(desc.Sound)
            .EnableCropPush(desc.IsCropped)
            .Build();
        // The id serves as both tag and id; with no notification manager nothing is posted.
        notificationManager?.Notify(notificationResult.Id.ToString(), notificationResult.Id, notificationResult.Notification);
    }

    private static string GetString(Intent intent, string key)
    {
        if (intent.Extras.ContainsKey(key))
        {
            return intent.Extras.GetString(key);
        }

        return string.Empty;
    }

    private static float GetFloat(Intent intent, string key)
    {
        // Stays 0 when the key is missing or Convert.ToSingle throws, because the exception is
        // swallowed.
        float result = 0f;
        try
        {
            if (intent.Extras.ContainsKey(key))
            {
                string value = intent.Extras.GetString(key);
                result = Convert.ToSingle(value);
            }
        }
        catch
        {
        }

        return result;
    }

    public static Color ParseColor(string txtColor)
    {
        // Opaque white is returned for "default" and for input that fails before any channel is
        // set.
        Color result = new Color(255, 255, 255, 255);
        if (txtColor == "default")
        {
            return result;
        }

        try
        {
            // For example "rgba(10, 20, 30, 0.5)" becomes ["10","20","30","0.5"] after the prefix
            // and ")" are removed and each piece is trimmed.
            string[] array = txtColor.Replace("rgba(", "").Replace(")", "").Split(',')
                .Select((string s) => s.Trim(' '))
                .ToArray();
            if (array.Length > 2)
            {
                result.R = Convert.ToByte(array[0]);
                result.G = Convert.ToByte(array[1]);
                result.B = Convert.ToByte(array[2]);
            }

            if (array.Length > 3)
            {
                // The fourth value is a 0–1 fraction scaled to a byte: 0.5 gives 127.5, cast to
                // 127.
                result.A = (byte)(255m * Convert.ToDecimal(array[3]));
            }
        }
        catch
        {
        }

        return result;
    }
}
