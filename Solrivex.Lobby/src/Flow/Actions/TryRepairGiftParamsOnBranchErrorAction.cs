/*
 * Rebuilds missing Branch link parameters from the app link that opened the client. When the
 * feature is enabled and the link has a link_click_id but no Branch params arrived, it takes that
 * id from the query, drops its first two dash-separated segments and URL-decodes the rest. It then
 * base64-decodes each part and parses the joined text as JSON, falling back to a regex scan. The
 * resulting dictionary is passed to the deep link processor, and any failure is logged and
 * swallowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using MetroLog;
using Newtonsoft.Json;

namespace Solrivex.Lobby.Flow.Actions
{
	[FlowAction("try_repair_gift_params")]
	public class TryRepairGiftParamsOnBranchErrorAction : IFlowAction
	{
		private static readonly ILogger Log =
			LogManagerFactory.DefaultLogManager.GetLogger<TryRepairGiftParamsOnBranchErrorAction>();

		private readonly DeepLinkProcessor _deepLinkProcessor;
		private readonly IClientProperties _clientProperties;

		public TryRepairGiftParamsOnBranchErrorAction(DeepLinkProcessor deepLinkProcessor,
			IClientProperties clientProperties)
		{
			_deepLinkProcessor = deepLinkProcessor;
			_clientProperties = clientProperties;
		}

		public async Task Execute(IExecutionEnvironment environment)
		{
			// All four conditions must hold; otherwise the link and the current params are only
			// logged.
			if (_clientProperties.Get("repairGiftParams.enabled", false) &&
			    !string.IsNullOrEmpty(_deepLinkProcessor.OpenAppLink) &&
			    _deepLinkProcessor.OpenAppLink.Contains("link_click_id") &&
			    string.IsNullOrEmpty(_deepLinkProcessor.BranchParams))
				try
				{
					Log.Info("Trying to repair gift params from app link:" + _deepLinkProcessor.OpenAppLink);
					var queryParams = ParseQuery(new Uri(_deepLinkProcessor.OpenAppLink).Query);
					// An id like a-b-c-d keeps c-d, while an id with two or fewer segments leaves
					// an empty string.
					var linkParamsString = string.Join("-", queryParams["link_click_id"].Split('-').Skip(2));
					linkParamsString = DecodeUrlString(linkParamsString);
					Log.Info("Encoded link params:" + linkParamsString);
					var partsStringDecoded = new List<string>();
					// Any dash selects dash as the separator, otherwise underscore; with neither
					// present the whole string is a single part.
					var separator = linkParamsString.Contains("-") ? '-' : '_';
					var partsEncoded = linkParamsString.Split(separator);
					for (var i = 0; i < partsEncoded.Length; i++)
					{
						// Base64 input must have a length that is a multiple of 4, so a
						// 6-character part gets two '=' appended.
						var missingPadding = partsEncoded[i].Length % 4;
						if (missingPadding != 0)
							partsEncoded[i] += new string('=', 4 - missingPadding);
						var partDecoded = Convert.FromBase64String(partsEncoded[i]);
						partsStringDecoded.Add(Encoding.UTF8.GetString(partDecoded, 0, partDecoded.Length));
					}

					// Underscore-separated parts are rejoined with '?' and dash-separated ones
					// with nothing.
					var replaceSymbol = separator == '_' ? "?" : "";
					var linkParamsStringDecoded = string.Join(replaceSymbol, partsStringDecoded);

					Dictionary<string, object> branchParams;

					try
					{
						branchParams =
							JsonConvert.DeserializeObject<Dictionary<string, object>>(linkParamsStringDecoded);
					}
					catch (Exception e)
					{
						// Falls back to pattern matching when the decoded text does not
						// deserialize as a JSON object.
						branchParams = TryGetBranchParamsWithRegexp(linkParamsStringDecoded);
					}

					_deepLinkProcessor.ProcessBranchData(branchParams);
				}
				catch (Exception e)
				{
					// A missing key, a malformed URI or invalid base64 all land here, and Execute
					// still completes normally.
					Log.Error("Failed to repair gift params!" + e.Message);
				}
			else
				Log.Info("Branch params is valid:" + _deepLinkProcessor.OpenAppLink + "; branch params:" +
				         _deepLinkProcessor.BranchParams);
		}

		/// <summary>
		/// Splits on '?' and '&amp;', drops empty pieces and pieces without '=', and keeps
		/// everything after the first '=' as the value, so a=b=c maps a to b=c. A repeated key
		/// throws from ToDictionary.
		/// </summary>
		private Dictionary<string, string> ParseQuery(string query)
		{
			return query.Split(new[] {'?', '&'})
				.Where(s => !string.IsNullOrEmpty(s))
				.Select(s => s.Split('='))
				.Where(t => t.Length > 1)
				.ToDictionary(s => s[0], s => string.Join("=", s.Skip(1)));
		}

		private string DecodeUrlString(string url)
		{
			string newUrl;
			// Unescapes repeatedly until a pass changes nothing, which undoes layered encoding:
			// %2541 becomes %41, then A.
			while ((newUrl = Uri.UnescapeDataString(url)) != url)
				url = newUrl;
			return newUrl;
		}

		private Dictionary<string, object> TryGetBranchParamsWithRegexp(string source)
		{
			// Matches a quoted key directly before a colon, then an optional quote and a value
			// that is true, false or a run of letters, digits and the listed punctuation. The key
			// lands in group 1 and the value in group 2.
			var strRegex =
				@"(?:\""|\')(?<key>[^""]*)(?:\""|\')(?=:)(?:\:\s*)(?:\""|\')?(?<value>true|false|[0-9a-zA-Z\+\-\,\.\$_:\/?= &]*)";

			var result = new Dictionary<string, object>();

			var matches = Regex.Matches(source, strRegex);

			foreach (Match m in matches)
			{
				// Values that parse as booleans are stored as bool and all others as strings. A
				// later match for the same key overwrites an earlier one.
				if (bool.TryParse(m.Groups[2].Value, out var resultBool))
					result[m.Groups[1].Value] = resultBool;
				else
					result[m.Groups[1].Value] = m.Groups[2].Value;
			}

			return result;
		}
	}
}
