/*
 * Creates a timestamped .log file for a game in a per-game folder on the SD card, creating the
 * folder first when it is missing. The file name is the local time formatted as yyyy-MM-dd
 * hh-mm-ss plus ".log". Opening with CreateNew makes the call throw if a file with that name
 * already exists.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;
using OpenTK.Graphics.ES20;
using Pulse;
using Pulse.Graphics;
using SlotTestEngine;
using Solrivex.Common.Dev;

namespace SlotSimulator.Android
{
	public class AndroidTestLogManbager : ITestLogManager
	{
        private ILocalFileSystem _dfs;

        private readonly global::Android.App.Activity _activity;

        public AndroidTestLogManbager (global::Android.App.Activity activity, ILocalFileSystem dfs)
        {
			_activity = activity;
			_dfs = dfs;
        }

        public static global::Android.App.Activity Activity { get; set; }

        public void CaptureLogAsync(Game _game, string gameId)
		{
            if (_activity == null) throw new Exception("You have to set LogManager.Activity in your Android project");

            // For gameId "7" the folder is "/sdcard/SolrivexSlotsScreenshots/Slot_7/".
            var folder = "/sdcard/SolrivexSlotsScreenshots/" + "Slot_" + gameId + "/";

            if (!_dfs.GetDirectory(folder).Exists)
            {
                _dfs.GetDirectory(folder).Create();
            }
            string filename = folder + DateTime.Now.ToString("yyyy-MM-dd hh-mm-ss") + ".log";

            var bs = SolrivexLogManager.GetLastLogs(_dfs, 5);

            // The stream is disposed straight away, so the file is created empty.
            using (Stream outStream = _dfs.GetFile(filename).Open(OpenFileMode.CreateNew, FileAccessMode.ReadWrite))
            {
            }
        }
	}
}
