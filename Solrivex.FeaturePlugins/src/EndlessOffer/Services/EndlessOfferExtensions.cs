/*
 * Provides a countdown formatter that renders a TimeSpan as hours, minutes and seconds, and two
 * builders that produce a filled offer DTO and a collected-reward DTO from embedded JSON text,
 * with no server call. The builders are independent of each other and of the formatter. Each
 * builder parses its own literal with Json.NET on every call, so every call returns a new object
 * graph that callers may change freely.
 */
using System;
using Solrivex.Network.Api.EndlessPersonalOffer.Dto;
using Newtonsoft.Json;

namespace Solrivex.FeaturePlugins.EndlessOffer.Services
{
	/// <summary>
	/// Holds only static members, so it keeps no state between calls.
	/// </summary>
	public static class EndlessOfferExtensions
	{
		/// <summary>
		/// Total hours are not wrapped at 24, so days fold into the hour field: 1 day, 2 hours, 3
		/// minutes and 4 seconds gives 26:03:04, and 100 hours or more give three or more hour
		/// digits.
		/// </summary>
		public static string FormatTimer(TimeSpan time)
		{
			// The hour part is TotalHours truncated to an int and padded to two digits by the 00
			// format. The rest uses a custom TimeSpan format in which the colons must be escaped
			// with backslashes, and mm and ss take only the minutes and seconds components, so 5
			// minutes 7 seconds gives 00:05:07.
			var t = $"{(int) time.TotalHours:00}{time:\\:mm\\:ss}";

			return t;
		}


        /// <summary>
        /// Builds an offer state with six items, ids 1 to 6, each with rewarded at 0 and with
        /// nextRewardedItem set to 1; only items 1 and 3 carry a price.
        /// </summary>
        public static EndlessPersonalOfferDto CreateFakeState()
        {
            // This is a verbatim string, so each doubled quote becomes one JSON quote while the
            // backslash-quote pairs stay as JSON escapes. That makes every currencyParams value a
            // string holding escaped JSON text rather than a nested object. Each item repeats its
            // own id in the endlessPersonalOfferId custom parameter.
            string result = @"{
 ""userId"": ""6198361498583040"",
 ""campaignId"": ""10"",
 ""configId"": ""3630"",
 ""timeToEnd"": ""542917212"",
 ""showInInbox"": false,
 ""triggerParams"": [
  {
   ""actionType"": ""on_login"",
   ""actionParams"": [
    {
     ""key"": ""each"",
     ""value"": ""1""
    }
   ]
  },
  {
   ""actionType"": ""back_to_lobby"",
   ""actionParams"": [
    {
     ""key"": ""each"",
     ""value"": ""1""
    }
   ]
  },
  {
   ""actionType"": ""on_level_up"",
   ""actionParams"": [
    {
     ""key"": ""each"",
     ""value"": ""1""
    }
   ]
  },
  {
   ""actionType"": ""on_close_payment_page"",
   ""actionParams"": [
    {
     ""key"": ""each"",
     ""value"": ""1""
    }
   ]
  }
 ],
 ""nextRewardedItem"": 1,
 ""items"": [
  {
   ""id"": ""1"",
   ""price"": 5.99,
   ""customParams"": [
    {
     ""key"": ""endlessPersonalOfferId"",
     ""value"": ""1""
    }
   ],
   ""rewards"": [
    {
     ""bonusCurrencyType"": ""coins"",
     ""currencyParams"": ""{\""coins\"":12345678}""
    },
    {
     ""bonusCurrencyType"": ""xp_booster"",
     ""currencyParams"": ""{\""experienceBoosterType\"":\""small\""}""
    }
   ],
   ""rewarded"": 0
  },
  {
   ""id"": ""2"",
   ""customParams"": [
    {
     ""key"": ""endlessPersonalOfferId"",
     ""value"": ""2""
    }
   ],
   ""rewards"": [
    {
     ""bonusCurrencyType"": ""album_hl_packs"",
     ""currencyParams"": ""{\""packReward\"":{\""packsCount\"":1,\""rank\"":5,\""cardsCount\"":5,\""progressDelta\"":0,\""forceWild\"":false,\""forceDuplicate\"":false}}""
    }
   ],
   ""rewarded"": 0
  },
  {
   ""id"": ""3"",
   ""price"": 9.99,
   ""customParams"": [
    {
     ""key"": ""endlessPersonalOfferId"",
     ""value"": ""3""
    }
   ],
   ""rewards"": [
    {
     ""bonusCurrencyType"": ""machine_free_spins"",
     ""currencyParams"": ""{\""betType\"":\""default\"",\""machineId\"":1,\""betMultiplier\"":5}""
    }
   ],
   ""rewarded"": 0
  },
  {
   ""id"": ""4"",
   ""customParams"": [
    {
     ""key"": ""endlessPersonalOfferId"",
     ""value"": ""4""
    }
   ],
   ""rewards"": [
    {
     ""bonusCurrencyType"": ""coins"",
     ""currencyParams"": ""{\""coins\"":12345678}""
    }
   ],
   ""rewarded"": 0
  },
  {
   ""id"": ""5"",
   ""customParams"": [
    {
     ""key"": ""endlessPersonalOfferId"",
     ""value"": ""5""
    }
   ],
   ""rewards"": [
    {
     ""bonusCurrencyType"": ""cash_in_vegas_chips"",
     ""currencyParams"": ""{\""chip_type\"":\""CHIP_1\""}""
    }
   ],
   ""rewarded"": 0
  },
  {
   ""id"": ""6"",
   ""customParams"": [
    {
     ""key"": ""endlessPersonalOfferId"",
     ""value"": ""6""
    }
   ],
   ""rewards"": [
    {
     ""bonusCurrencyType"": ""coins"",
     ""currencyParams"": ""{\"" coins\"":12345678}""
    },
    {
     ""bonusCurrencyType"": ""free_spins"",
     ""currencyParams"": ""{\""round\"":2}""
    }
   ],
   ""rewarded"": 0
  }
 ],
 ""images"": [
  {
   ""resolution"": ""high"",
   ""backgroundImage"": ""https://static-stage3.media.example/MediaLibrary/{platform}/{locale}/{res}/marketing/po/POScrol_test3_CFS_CTB_DFS_MFS_TWB_XPB_CIVC_BBC{type}""
  }
 ]
}";

            // The non-generic overload returns object, hence the cast. Under Json.NET's default
            // settings, JSON fields with no matching DTO member are skipped rather than rejected,
            // and malformed text would throw here instead of returning null.
            return (EndlessPersonalOfferDto)JsonConvert.DeserializeObject(result, typeof(EndlessPersonalOfferDto));
        }

        /// <summary>
        /// Builds a collected-reward result from text that repeats the CreateFakeState literal
        /// except that nextRewardedItem is 2; every rewarded counter still reads 0.
        /// </summary>
        public static EndlessPersonalOfferCollectedRewardDto CreateFakeResult()
        {
            string result = @"{
 ""userId"": ""6198361498583040"",
 ""campaignId"": ""10"",
 ""configId"": ""3630"",
 ""timeToEnd"": ""542917212"",
 ""showInInbox"": false,
 ""triggerParams"": [
  {
   ""actionType"": ""on_login"",
   ""actionParams"": [
    {
     ""key"": ""each"",
     ""value"": ""1""
    }
   ]
  },
  {
   ""actionType"": ""back_to_lobby"",
   ""actionParams"": [
    {
     ""key"": ""each"",
     ""value"": ""1""
    }
   ]
  },
  {
   ""actionType"": ""on_level_up"",
   ""actionParams"": [
    {
     ""key"": ""each"",
     ""value"": ""1""
    }
   ]
  },
  {
   ""actionType"": ""on_close_payment_page"",
   ""actionParams"": [
    {
     ""key"": ""each"",
     ""value"": ""1""
    }
   ]
  }
 ],
 ""nextRewardedItem"": 2,
 ""items"": [
  {
   ""id"": ""1"",
   ""price"": 5.99,
   ""customParams"": [
    {
     ""key"": ""endlessPersonalOfferId"",
     ""value"": ""1""
    }
   ],
   ""rewards"": [
    {
     ""bonusCurrencyType"": ""coins"",
     ""currencyParams"": ""{\""coins\"":12345678}""
    },
    {
     ""bonusCurrencyType"": ""xp_booster"",
     ""currencyParams"": ""{\""experienceBoosterType\"":\""small\""}""
    }
   ],
   ""rewarded"": 0
  },
  {
   ""id"": ""2"",
   ""customParams"": [
    {
     ""key"": ""endlessPersonalOfferId"",
     ""value"": ""2""
    }
   ],
   ""rewards"": [
    {
     ""bonusCurrencyType"": ""album_hl_packs"",
     ""currencyParams"": ""{\""packReward\"":{\""packsCount\"":1,\""rank\"":5,\""cardsCount\"":5,\""progressDelta\"":0,\""forceWild\"":false,\""forceDuplicate\"":false}}""
    }
   ],
   ""rewarded"": 0
  },
  {
   ""id"": ""3"",
   ""price"": 9.99,
   ""customParams"": [
    {
     ""key"": ""endlessPersonalOfferId"",
     ""value"": ""3""
    }
   ],
   ""rewards"": [
    {
     ""bonusCurrencyType"": ""machine_free_spins"",
     ""currencyParams"": ""{\""betType\"":\""default\"",\""machineId\"":1,\""betMultiplier\"":5}""
    }
   ],
   ""rewarded"": 0
  },
  {
   ""id"": ""4"",
   ""customParams"": [
    {
     ""key"": ""endlessPersonalOfferId"",
     ""value"": ""4""
    }
   ],
   ""rewards"": [
    {
     ""bonusCurrencyType"": ""coins"",
     ""currencyParams"": ""{\""coins\"":12345678}""
    }
   ],
   ""rewarded"": 0
  },
  {
   ""id"": ""5"",
   ""customParams"": [
    {
     ""key"": ""endlessPersonalOfferId"",
     ""value"": ""5""
    }
   ],
   ""rewards"": [
    {
     ""bonusCurrencyType"": ""cash_in_vegas_chips"",
     ""currencyParams"": ""{\""chip_type\"":\""CHIP_1\""}""
    }
   ],
   ""rewarded"": 0
  },
  {
   ""id"": ""6"",
   ""customParams"": [
    {
     ""key"": ""endlessPersonalOfferId"",
     ""value"": ""6""
    }
   ],
   ""rewards"": [
    {
     ""bonusCurrencyType"": ""coins"",
     ""currencyParams"": ""{\"" coins\"":12345678}""
    },
    {
     ""bonusCurrencyType"": ""free_spins"",
     ""currencyParams"": ""{\""round\"":2}""
    }
   ],
   ""rewarded"": 0
  }
 ],
 ""images"": [
  {
   ""resolution"": ""high"",
   ""backgroundImage"": ""https://static-stage3.media.example/MediaLibrary/{platform}/{locale}/{res}/marketing/po/POScrol_test3_CFS_CTB_DFS_MFS_TWB_XPB_CIVC_BBC{type}""
  }
 ]
}";

            // The same JSON shape as the state is parsed into the collected-reward DTO type, and
            // under default settings any member that type lacks is dropped.
            return (EndlessPersonalOfferCollectedRewardDto)JsonConvert.DeserializeObject(result, typeof(EndlessPersonalOfferCollectedRewardDto));
        }
    }
}
