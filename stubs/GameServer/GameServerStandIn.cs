// A plain stand-in of the game server (not the real server, which is not rebuilt): just enough for
// the app's start to run on this machine. It answers the app's calls, POSTs of JSON to
// /_ah/api/{service}/v1/{restPath}, with the project's own DTO classes (007, Solrivex.Network)
// serialized by Newtonsoft, so the shapes are the ones the client reads:
// - an authorization call (one whose answer holds an AuthorizationInfoDTO) makes a guest user with
//   a balance, or finds the one of the key it sends, and hands out a new session token ("SA" type)
//   with the client properties of LobbyAnswers (LobbyAnswers.cs);
// - user/getUserInfo answers that user, contribution/getUserTierInfo the tier whose points range
//   holds the user's contribution balance (and the next tier; no promotions) with every tier's
//   benefits, batching/getBatchInfo a batch without answers, inapp/listAdsAvailable an empty list of
//   ads; game/getGameConfig, the daily bonus's
//   wheel info and the payment pages are answered with the data of LobbyAnswers;
// - the slots service's machine calls are answered by SlotMachines (SlotMachines.cs): a start with the
//   user's balance and the machine's bets, a spin that takes its bet from the balance;
// - every other call that a 007 service knows gets an empty instance of the DTO its service method
//   returns ("" for a string, [] for a list).
// A call outside the authorization service whose session the stand-in did not hand out gets the
// server's E_SESSION_EXPIRED error; a path that no 007 service knows gets 404. Nothing is kept on
// disk: a key it has not seen (one from an earlier run) becomes a guest under that same key.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Authorization.Dto;
using Solrivex.Network.Api.Batching.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Contribution.Dto;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Network.Api.UserService.Dto;

namespace GameServer
{
	public sealed class GameServerStandIn : IDisposable
	{
		const string ApiPrefix = "/_ah/api/";
		const double StartBalance = 1000000;

		/// <summary>The contribution points each of the nine tiers starts at.</summary>
		static readonly double[] TierStarts = { 0, 10000, 50000, 200000, 1000000, 5000000, 20000000, 100000000, 500000000 };

		/// <summary>"service/restPath" of every call a 007 service makes, with the type its method answers.</summary>
		static readonly Dictionary<string, Type> ResponseTypes = MapResponseTypes();

		static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

		readonly HttpListener _listener = new HttpListener();
		readonly object _lock = new object();
		readonly Dictionary<string, UserDTO> _usersByKey = new Dictionary<string, UserDTO>();
		readonly Dictionary<string, UserDTO> _usersBySession = new Dictionary<string, UserDTO>();
		readonly List<string> _calls = new List<string>();

		public GameServerStandIn(int port)
		{
			BaseAddress = "http://127.0.0.1:" + port;
			_listener.Prefixes.Add(BaseAddress + "/");
		}

		/// <summary>The address to give the app in SOLRIVEX_STAGE.</summary>
		public string BaseAddress { get; }

		/// <summary>Gets each answered call as one line.</summary>
		public Action<string> Log { get; set; }

		/// <summary>The known calls received so far, as "service/restPath", in order.</summary>
		public IReadOnlyList<string> Calls
		{
			get
			{
				lock (_lock)
					return _calls.ToArray();
			}
		}

		public void Start()
		{
			_listener.Start();
			Task.Run(Listen);
		}

		public void Dispose() => _listener.Close();

		async Task Listen()
		{
			while (_listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = await _listener.GetContextAsync().ConfigureAwait(false);
				}
				catch (Exception) when (!_listener.IsListening)
				{
					return;
				}
				catch (HttpListenerException)
				{
					return;
				}
				_ = Task.Run(() => Answer(context));
			}
		}

		void Answer(HttpListenerContext context)
		{
			var path = context.Request.Url.AbsolutePath;
			int status;
			string json;
			try
			{
				string body;
				using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
					body = reader.ReadToEnd();
				(status, json) = Respond(path, body);
			}
			catch (Exception e)
			{
				(status, json) = (500, Error(500, e.Message));
			}
			Log?.Invoke(string.Format("{0} {1} -> {2}", context.Request.HttpMethod, path, status));
			try
			{
				var bytes = Encoding.UTF8.GetBytes(json);
				context.Response.StatusCode = status;
				context.Response.ContentType = "application/json; charset=utf-8";
				context.Response.ContentLength64 = bytes.Length;
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			}
			catch (Exception)
			{
				// the app gave up on the call (its timeout) before the answer was written
			}
		}

		(int Status, string Json) Respond(string path, string body)
		{
			var parts = path.StartsWith(ApiPrefix, StringComparison.Ordinal) ? path.Substring(ApiPrefix.Length).Split('/') : new string[0];
			if (parts.Length != 3 || parts[1] != "v1" || !ResponseTypes.TryGetValue(parts[0] + "/" + parts[2], out var type))
				return (404, Error(404, "E_NOT_FOUND"));
			var call = parts[0] + "/" + parts[2];
			lock (_lock)
				_calls.Add(call);
			var request = string.IsNullOrWhiteSpace(body) ? null : JToken.Parse(body) as JObject;
			var authorizationField = type.GetFields().FirstOrDefault(f => f.FieldType == typeof(AuthorizationInfoDTO));
			if (type == typeof(AuthorizationInfoDTO) || authorizationField != null)
			{
				var info = Authorize((string)request?["key"]);
				var answer = authorizationField == null ? info : Activator.CreateInstance(type);
				authorizationField?.SetValue(answer, info);
				return (200, Json(answer));
			}
			UserDTO user;
			lock (_lock)
				_usersBySession.TryGetValue((string)request?["session"] ?? "", out user);
			if (user == null && parts[0] != "authorization")
				return (401, Error(401, "E_SESSION_EXPIRED"));
			switch (call)
			{
				case "user/getUserInfo":
					return (200, Json(new DetailedUserInfoDTO
					{
						User = user,
						CurrentLevelConfig = new LevelConfigDTO { LevelNumber = user.Level },
						NextLevelConfig = new LevelConfigDTO { LevelNumber = user.Level + 1, StartExperience = 1000 },
					}));
				case "game/getGameConfig":
					return (200, Json(LobbyAnswers.GameConfig()));
				case "bonus/getDailyBonusWheelInfo":
					return (200, Json(LobbyAnswers.Wheel()));
				case "payment/listPaymentPages":
					return (200, Json(LobbyAnswers.PaymentPages(request)));
				case "payment/listPaymentPagesExtended":
					return (200, Json(new ListPaymentPagesExtendedResponse { PaymentPageResponse = LobbyAnswers.PaymentPages(request) }));
				case "inapp/listAdsAvailable":
					return (200, Json(new ListAdsAvailableResponse { AdsAvailable = new AdsAvailableDTO { Ads = new List<AdsAvailableEntry>() } }));
				case "batching/getBatchInfo":
					return (200, Json(new BatchResponse { Response = new Dictionary<string, object>() }));
				case "contribution/getUserTierInfo":
					return (200, Json(TierInfo(user)));
				default:
					return SlotMachines.TryAnswer(call, user, request, out var status, out var answer) ? (status, Json(answer)) : (200, EmptyAnswer(type));
			}
		}

		/// <summary>A new guest for no key, the key's guest (made now if unknown) otherwise; always a new session.</summary>
		AuthorizationInfoDTO Authorize(string key)
		{
			var now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			lock (_lock)
			{
				var newAccount = string.IsNullOrEmpty(key);
				if (newAccount)
					key = Guid.NewGuid().ToString("N");
				if (!_usersByKey.TryGetValue(key, out var user))
				{
					var number = _usersByKey.Count + 1;
					_usersByKey[key] = user = new UserDTO
					{
						UserId = "guest-" + number,
						Name = "Guest " + number,
						DisplayName = "Guest " + number,
						Balance = StartBalance,
						Level = 1,
						CreatedTime = now,
					};
				}
				var session = Guid.NewGuid().ToString("N");
				_usersBySession[session] = user;
				return new AuthorizationInfoDTO
				{
					AuthId = GuestNumber(user),
					AuthorizationKey = key,
					AuthorizationType = "SA",
					Session = session,
					UserId = user.UserId,
					FirstAuth = newAccount,
					ServerTs = now,
					ClientConfigProperties = LobbyAnswers.ClientProperties.Select(p => new ClientConfigPropertyDTO { Key = p.Key, Value = p.Value }).ToList(),
					ClientProperties = new List<ClientPropertyDTO>(),
				};
			}
		}

		/// <summary>The tier whose points range holds the user's contribution balance, with the next one and every tier's benefits; no promotions.</summary>
		static UserTierInfoResponse TierInfo(UserDTO user)
		{
			var points = user.ContributionBalance.GetValueOrDefault();
			var order = 1;
			while (order < TierStarts.Length && points >= TierStarts[order])
				order++;
			return new UserTierInfoResponse
			{
				CurrentTierPoints = TierPoints(order),
				NextTierPoints = order < TierStarts.Length ? TierPoints(order + 1) : null,
				Promotions = new List<VipPromotionDTO>(),
				TiersBenefits = Enumerable.Range(1, TierStarts.Length).Select(TierBenefits).ToList(),
			};
		}

		/// <summary>Tier n (from 1) runs from its start to the next tier's; the last has no end.</summary>
		static UserTierPointsRangeDTO TierPoints(int order) => new UserTierPointsRangeDTO
		{
			Order = order,
			Tier = "tier" + order,
			Start = TierStarts[order - 1],
			End = order < TierStarts.Length ? TierStarts[order] : double.MaxValue,
		};

		/// <summary>Tier n's benefits, over its points range: each of LobbyAnswers.Benefits.</summary>
		static TierBenefitsConfigDTO TierBenefits(int order)
		{
			var points = TierPoints(order);
			return new TierBenefitsConfigDTO
			{
				Tier = points.Tier,
				Start = points.Start,
				End = points.End,
				Data = LobbyAnswers.Benefits.Select(b => new Solrivex.Network.Api.Common.Dto.KeyValueActionParam_Double { Key = b.Key, Value = b.Value }).ToList(),
			};
		}

		static string EmptyAnswer(Type type)
		{
			if (type == typeof(string))
				return "\"\"";
			if (typeof(IDictionary).IsAssignableFrom(type))
				return "{}";
			if (typeof(IEnumerable).IsAssignableFrom(type))
				return "[]";
			return type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null ? "{}" : Json(Activator.CreateInstance(type));
		}

		static string Json(object value) => JsonConvert.SerializeObject(value, JsonSettings);

		static string Error(int code, string message) => Json(ErrorBody(code, message));

		internal static StandardResponse<object> ErrorBody(int code, string message) =>
			new StandardResponse<object> { Error = new RequestError { Code = code, Message = message } };

		/// <summary>The number of a guest user, whose id is "guest-" and that number.</summary>
		internal static long GuestNumber(UserDTO user) => long.Parse(user.UserId.Substring("guest-".Length));

		/// <summary>
		/// Each 007 service names its path segment in its ServiceName constant, and each of its
		/// calls is the method of the same name (first letter lower case, or as written where the service
		/// builds its paths with nameof) that answers Task of the DTO.
		/// </summary>
		static Dictionary<string, Type> MapResponseTypes()
		{
			var map = new Dictionary<string, Type>();
			foreach (var service in typeof(BaseApiService).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(BaseApiService))))
			{
				string name = null;
				for (var t = service; t != null && name == null; t = t.BaseType)
					name = t.GetField("ServiceName", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)?.GetRawConstantValue() as string;
				if (name == null)
					continue;
				foreach (var method in service.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				{
					// a call whose DTO is generic in the machine's data (the slots service's) answers it as untyped JSON
					var returns = method.IsGenericMethodDefinition ? method.MakeGenericMethod(typeof(object)).ReturnType : method.ReturnType;
					if (returns.IsGenericType && returns.GetGenericTypeDefinition() == typeof(Task<>) && !returns.ContainsGenericParameters)
					{
						map.TryAdd(name + "/" + char.ToLowerInvariant(method.Name[0]) + method.Name.Substring(1), returns.GetGenericArguments()[0]);
						// the services that build their paths with nameof send the name as written
						map.TryAdd(name + "/" + method.Name, returns.GetGenericArguments()[0]);
					}
				}
			}
			return map;
		}
	}
}
