/*
 * Tests settings stores on a temporary device file system: each test gets its own folder from
 * _device and a SettingsManager over it, and works through stores, sections and editors. An
 * editor's changes are checked to appear only after Dispose, read back through a section fetched
 * anew. A Dispose whose write fails is checked not to block later writes from another thread.
 * DownloadHistory is checked to fold older per-download sections into its single section when it
 * is constructed.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Solrivex.Common.Downloading;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;
using Xunit;

namespace Solrivex.Tests.Common
{
    /// <summary>
    /// Settings kept as "key=value" files under $SETTINGS, as the services read and write them.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own temporary device,
        /// which Dispose removes again.
        /// </summary>
        readonly TempDeviceFileSystem _device = new TempDeviceFileSystem();
        readonly SettingsManager _settings;

        public SettingsTests()
        {
            _settings = new SettingsManager(_device.Local(), new FileSystemLock());
        }

        public void Dispose() => _device.Dispose();

        [Fact]
        public void An_editor_writes_its_changes_only_when_it_is_disposed()
        {
            var section = _settings.GetSettingsStore("stats").GetOrAddSection("user1");

            using (ISectionEditor editor = section.GetEditor())
            {
                editor.Set("url", "http://a/b?c=d");
                editor.Set("count", 3);
                // Until the editor is disposed the section has no "url" key, so Set only stages
                // the value.
                Assert.False(section.KeyExists("url"));
            }

            // A section fetched anew from the manager sees both values, so the edits reached
            // storage; the int 3 comes back through Get<int>.
            var reread = _settings.GetSettingsStore("stats").GetSection("user1");
            Assert.Equal("http://a/b?c=d", reread.Get("url"));
            Assert.Equal(3, reread.Get<int>("count"));
            // GetSafe on a key that was never set gives the type's default, 0 for long, instead of
            // failing.
            using (var editor = reread.GetEditor())
                Assert.Equal(0L, editor.GetSafe<long>("missing"));
        }

        /// <summary>
        /// An editor whose write fails (its section was removed meanwhile) still lets the section go.
        /// </summary>
        [Fact]
        public void A_failed_editor_write_leaves_the_section_free_for_other_threads()
        {
            var store = _settings.GetSettingsStore("stats");
            var section = store.GetOrAddSection("user1");

            var editor = section.GetEditor();
            editor.Set("count", 3);
            // Removing the section between Set and Dispose makes the editor's write fail, so
            // Dispose throws an IOException.
            store.RemoveSection("user1");
            Assert.ThrowsAny<IOException>(() => editor.Dispose());

            store.AddSection("user1");
            // The write runs on another thread; if Join times out after 5 seconds, the failed
            // editor is still holding the section.
            var other = new Thread(() => section.Set("count", 4)) { IsBackground = true };
            other.Start();
            Assert.True(other.Join(5000), "the section stayed locked");
            Assert.Equal(4, section.Get<int>("count"));
        }

        [Fact]
        public void Download_history_moves_old_per_download_sections_into_one_section()
        {
            var store = _settings.GetSettingsStore("DownloadHistory");
            using (var editor = store.GetOrAddSection("ICON_a_b").GetEditor())
            {
                editor.Set("uri", "http://cdn/a_b.png");
                editor.Set("dest", "$ICONS/a_b.png");
            }
            // This section's name has nothing before the underscore; the last assertion shows it
            // is removed along with the old download section.
            store.GetOrAddSection("_broken");

            // Constructing DownloadHistory does the move; TryGet then finds the task for type
            // "ICON" and id "a_b", the data of section "ICON_a_b".
            var history = new DownloadHistory(_settings, new RecordingAnalytics());

            Assert.True(history.TryGet(new DownloadId("ICON", "a_b"), out var task));
            Assert.Equal("http://cdn/a_b.png", task.Uri);
            Assert.Equal("$ICONS/a_b.png", task.Destination);
            // Only DownloadHistory.SettingsSectionName is left, so both older sections are gone.
            Assert.Equal(new[] { DownloadHistory.SettingsSectionName }, store.GetSections().Select(s => s.Name));
        }
    }
}
