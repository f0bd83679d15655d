/*
 * Runs the VIP FAQ popup. It tracks when the popup is shown and closed, and the close button
 * completes the operation. It also loads the FAQ list in the background and passes it to the view.
 * Loading first checks for a configured "vip.faq.url", downloads that file into a cache path and
 * deserializes it as a JSON list. If the key is missing, the download reports false, or any step
 * throws, the list embedded in the assembly is used instead. OnInitialize subscribes the close
 * handler and OnStop removes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Vip.ClientEvents;
using Solrivex.Network;
using MetroLog;

namespace Solrivex.Features.Vip.UI
{
    public class VipFaqController : OperationControllerBase<VipFaqOperation, VipFaqPopup>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("VipFaqController");

        private readonly IClientProperties _clientProperties;
        private readonly DownloadHelper _downloadHelper;
        private readonly ILocalFileSystem _localFileSystem;
        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly IVipClientEvents _vipClientEvents;

        public VipFaqController(VipFaqPopup view, VipFaqOperation operation, IClientProperties clientProperties, DownloadHelper downloadHelper, ILocalFileSystem localFileSystem,
            IDownloadTaskCreator downloadTaskCreator, IVipClientEvents vipClientEvents) : base(view, operation)
        {
            _clientProperties = clientProperties;
            _downloadHelper = downloadHelper;
            _localFileSystem = localFileSystem;
            _downloadTaskCreator = downloadTaskCreator;
            _vipClientEvents = vipClientEvents;
        }

        protected override void OnInitialize()
        {
            _vipClientEvents.TrackFaq(VipPopupEventValue.Displayed);
            View.CloseBtnClicked += CloseClicked;
        }

        protected override void OnStop()
        {
            _vipClientEvents.TrackFaq(VipPopupEventValue.Closed);
            View.CloseBtnClicked -= CloseClicked;
        }

        private void CloseClicked()
        {
            // Completes with the void result, which is the same thing the operation's back-key
            // handler does.
            Operation.Complete(VoidType.Value);
        }

        protected override async Task OnInitializeAsync()
        {
            // Because of ConfigureAwait(false), SetQuestions may run off the game context, so the
            // popup marshals that work onto the game context itself.
            var questions = await GetVipFaqItems().ConfigureAwait(false);
            View.SetQuestions(questions);
        }

        private DownloadTask CreateDownloadTask(string uri)
        {
            // The cache file name is the last segment of the substituted URL, placed under
            // "$CACHE", "VIP", "FAQ". For example, a URL ending in "faq/vip_faq.json" caches as
            // vip_faq.json in that folder. Two URLs that share a file name therefore share one
            // cache file.
            uri = _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(uri);
            return new DownloadTask(new DownloadId("VIP", "FAQ"), uri, Path.Combine("$CACHE", "VIP", "FAQ", Path.GetFileName(uri)));
        }

        private async Task<List<VipFaqItem>> GetVipFaqItems()
        {
            if (_clientProperties.KeyExists("vip.faq.url"))
            {
                var url = _clientProperties.Get("vip.faq.url");
                try
                {
                    var task = CreateDownloadTask(url);
                    // A false result skips the read and falls through to the embedded list without
                    // logging anything.
                    if (await _downloadHelper.GetDownloadTask(task, true).ConfigureAwait(false))
                    {
                        // The stream and reader are disposed on every exit, including a return
                        // from inside the block or an exception from deserialization.
                        using (var fw = _localFileSystem.GetFile(task.Destination)
                            .Open(OpenFileMode.OpenOrCreate, FileAccessMode.Read))
                        {
                            using (var reader = new StreamReader(fw))
                            {
                                var faqFile = reader.ReadToEnd();
                                return new JsonSerializer().Deserialize<List<VipFaqItem>>(faqFile);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any failure is logged with the URL and then swallowed. A bad download or
                    // malformed JSON falls back to the embedded list instead of failing
                    // initialization.
                    Log.Error("Exception loading VIP FAQ from " + url, e);
                }
            }
            return GetPrecompiledVipFaqItems();
        }

        /// <summary>
        /// Reads and deserializes the JSON embedded in the assembly under a fixed manifest resource
        /// name. It is both the fallback and the only source when no URL is configured.
        /// </summary>
        private static List<VipFaqItem> GetPrecompiledVipFaqItems()
        {
            var assembly = typeof(VipFaqController).GetTypeInfo().Assembly;

            List<VipFaqItem> res = null;
            using (var resStream = assembly.GetManifestResourceStream("Solrivex.Features.Vip.Faq.vip_faq_v1.json"))
            {
                using (var reader = new StreamReader(resStream))
                {
                    var faqFile = reader.ReadToEnd();
                    res = new JsonSerializer().Deserialize<List<VipFaqItem>>(faqFile);
                }
            }
            return res;
        }
    }
}
