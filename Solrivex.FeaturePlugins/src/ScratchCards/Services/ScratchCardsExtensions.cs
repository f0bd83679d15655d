/*
 * Supplies canned scratch-card promotion data by parsing fixed JSON text with Newtonsoft.Json into
 * the network DTO types, so screens and flows can run without a server reply. Two methods yield
 * ScratchCardsStateDTO and two yield ScratchCardsRewardDTO. Read in order, the four samples form
 * one sequence: a late-round state, the reply to a paid scratch, the reply to the free final
 * collect that ends the cycle, and the state of the next cycle. The methods share no fields, and
 * each builds its object from its own local constant, so they can be called in any order and any
 * number of times. Each reward sample carries a complete state object under its state key, in the
 * same shape as the standalone state samples.
 */
using Solrivex.Network.Api.ScratchCards.Dto;
using Newtonsoft.Json;

namespace Solrivex.FeaturePlugins.ScratchCards.Services
{
	/// <summary>
	/// Holds only parameterless static factory methods and no state. None of them takes a this
	/// parameter, so they are called on the type rather than as extensions. Every JSON text is a
	/// verbatim string literal, where each doubled quote stands for one JSON quote. A single quote
	/// mark would end the C# string, so edits must keep the doubling. The constant name repeats in
	/// every method, but each constant is local, so the texts never clash. No serializer settings
	/// are passed, so JsonConvert's default settings decide how keys the DTOs lack are handled. The
	/// paymentOptionWrapper, grandPrize and nextCocktails values are identical in all four texts.
	/// </summary>
	public static class ScratchCardsExtensions
	{
		/// <summary>
		/// Builds a promotion state without a server. The sample is cycle 1 on its last round
		/// (currentRound 3 of totalRounds 3), with roundProgress 282 of roundGoal 360, so a single
		/// purchase of the 120-priced card pushes progress past the goal.
		/// </summary>
		public static ScratchCardsStateDTO CreateStateFromText()
		{
			// Several numeric values are quoted in this JSON (cocktails, price, timeToEnd,
			// campaignId). If a field is renamed or moved, keep it in step with the other samples,
			// because the reward samples below repeat the same state shape and are meant to follow
			// on from it.
			const string SCRATCH_CARDS_STATE_FIELD_CHANGES_DTO = @"{
 ""campaignId"": ""20240544"",
 ""timeToEnd"": ""422679278"",
 ""qb"": 1.5,
 ""totalQualifyBet"": 3750.0,
 ""cycle"": 1,
 ""cocktails"": ""1564"",
 ""currentRound"": 3,
 ""totalRounds"": 3,
 ""grandPrize"": 21000.0,
 ""nextCocktailsProgress"": 0.1428571428571428,
 ""nextCocktailsGoal"": 0.9523809523809523,
 ""currentRoundState"": {
  ""cards"": [
   {
    ""cardType"": ""CARD_1"",
    ""price"": ""40"",
    ""bonus"": 2000.0,
    ""paytable"": {
     ""symbols"": [
      {
       ""symbolType"": ""cat1"",
       ""bonuses"": [
        0.0,
        0.0,
        1000.0
       ]
      },
      {
       ""symbolType"": ""cat2"",
       ""bonuses"": [
        0.0,
        0.0,
        1500.0
       ]
      },
      {
       ""symbolType"": ""cat3"",
       ""bonuses"": [
        0.0,
        0.0,
        3000.0
       ]
      },
      {
       ""symbolType"": ""cat4"",
       ""bonuses"": [
        0.0,
        0.0,
        6000.0
       ]
      },
      {
       ""symbolType"": ""bag"",
       ""bonuses"": [
        4.0,
        8.0,
        12.0
       ]
      }
     ]
    }
   },
   {
    ""cardType"": ""CARD_2"",
    ""price"": ""80"",
    ""bonus"": 3900.0,
    ""paytable"": {
     ""symbols"": [
      {
       ""symbolType"": ""cat1"",
       ""bonuses"": [
        0.0,
        0.0,
        2000.0
       ]
      },
      {
       ""symbolType"": ""cat2"",
       ""bonuses"": [
        0.0,
        0.0,
        2900.0
       ]
      },
      {
       ""symbolType"": ""cat3"",
       ""bonuses"": [
        0.0,
        0.0,
        5900.0
       ]
      },
      {
       ""symbolType"": ""cat4"",
       ""bonuses"": [
        0.0,
        0.0,
        12000.0
       ]
      },
      {
       ""symbolType"": ""coin2"",
       ""bonuses"": [
        20000.0,
        39000.0,
        59000.0
       ]
      },
      {
       ""symbolType"": ""bag"",
       ""bonuses"": [
        8.0,
        16.0,
        24.0
       ]
      }
     ]
    }
   },
   {
    ""cardType"": ""CARD_3"",
    ""price"": ""120"",
    ""bonus"": 5900.0,
    ""paytable"": {
     ""symbols"": [
      {
       ""symbolType"": ""cat1"",
       ""bonuses"": [
        0.0,
        0.0,
        2400.0
       ]
      },
      {
       ""symbolType"": ""cat2"",
       ""bonuses"": [
        0.0,
        0.0,
        3500.0
       ]
      },
      {
       ""symbolType"": ""cat3"",
       ""bonuses"": [
        0.0,
        0.0,
        7100.0
       ]
      },
      {
       ""symbolType"": ""cat4"",
       ""bonuses"": [
        0.0,
        0.0,
        14000.0
       ]
      },
      {
       ""symbolType"": ""coin3"",
       ""bonuses"": [
        24000.0,
        47000.0,
        71000.0
       ]
      },
      {
       ""symbolType"": ""bag"",
       ""bonuses"": [
        30.0,
        60.0,
        90.0
       ]
      }
     ]
    }
   },
   {
    ""cardType"": ""CARD_4"",
    ""price"": ""0"",
    ""bonus"": 21000.0,
    ""paytable"": {
     ""symbols"": [
      {
       ""symbolType"": ""cat1"",
       ""bonuses"": [
        0.0,
        0.0,
        6300.0
       ]
      },
      {
       ""symbolType"": ""cat2"",
       ""bonuses"": [
        0.0,
        0.0,
        11000.0
       ]
      },
      {
       ""symbolType"": ""cat3"",
       ""bonuses"": [
        0.0,
        0.0,
        21000.0
       ]
      },
      {
       ""symbolType"": ""cat4"",
       ""bonuses"": [
        0.0,
        0.0,
        42000.0
       ]
      },
      {
       ""symbolType"": ""coin4"",
       ""bonuses"": [
        84000.0,
        170000.0,
        250000.0
       ]
      },
      {
       ""symbolType"": ""bag"",
       ""bonuses"": [
        0.0,
        0.0,
        0.0
       ]
      }
     ]
    }
   }
  ],
  ""roundProgress"": 282.0,
  ""roundGoal"": 360.0
 },
 ""finished"": false,
 ""paymentOptionWrapper"": {
  ""paymentOption"": {
   ""id"": 63184,
   ""type"": ""scratch_cards_cocktails"",
   ""startValue"": 1999.0,
   ""discountInPercent"": 0.0,
   ""endValue"": 1999.0,
   ""price"": 0.99,
   ""providerProductId"": ""com.solrivex.slots.pack.0.99"",
   ""platform"": ""256"",
   ""contributionPoints"": 47.0,
   ""extraPurchaseItems"": [
    {
     ""type"": ""scratch_cards_cocktails"",
     ""parameters"": [
      {
       ""key"": ""amount"",
       ""value"": ""20.0""
      }
     ]
    }
   ],
   ""subscription"": false,
   ""fake"": false,
   ""enabled"": true,
   ""promo"": false,
   ""default"": false
  },
  ""source"": ""scratch_cards_cocktails""
 },
 ""resourceUrl"": ""Some resource url""
}";
			// The text is parsed on every call, so each caller gets its own instance, and changes
			// to one result never leak into another. JsonConvert returns object, so the result is
			// cast to the requested type. Malformed JSON throws here rather than returning null.
			var stateDto = (ScratchCardsStateDTO)JsonConvert.DeserializeObject(
				SCRATCH_CARDS_STATE_FIELD_CHANGES_DTO, typeof(ScratchCardsStateDTO));

			// The returned state starts the sequence, and its timeToEnd is the largest of the four
			// samples, so each later sample carries a smaller value. CARD_4 has price 0. Its bonus
			// of 21000 equals both grandPrize and the third cat3 slot in its own paytable. The bag
			// rows pay in every slot on CARD_1 to CARD_3, but CARD_4's bag row is all zeros.
			return stateDto;
		}

		/// <summary>
		/// Builds the reply to scratching CARD_3 from the state above. The numbers are chosen to
		/// agree with each other. Cocktails drop from 1564 to 1444, which is 120 and equals
		/// CARD_3's price. roundProgress rises from 282 to 402, also 120. The two reward amounts,
		/// 3500 + 24000 = 27500, equal balanceDelta.
		/// </summary>
		public static ScratchCardsRewardDTO CreateScratchRewardFromText()
		{
			// The rewards match the paytable rows for CARD_3. Three cat2 symbols pay the third
			// bonus slot, 3500, and one coin3 pays the first slot, 24000. The nine openedCardInfo
			// symbols contain exactly three cat2 and one coin3. The bonuses arrays are indexed by
			// symbol count minus one. Changing a paytable value or a reward here without changing
			// the other breaks that agreement.
			const string SCRATCH_CARDS_STATE_FIELD_CHANGES_DTO = @"{
 ""updatedUser"": {
  ""user"": {
   ""userId"": ""5171471585378304"",
   ""contributionBalance"": 278.0,
   ""forceNotSocial"": true,
   ""name"": ""Test Player"",
   ""displayName"": ""Test Player"",
   ""cheatUser"": true,
   ""experience"": 96500.0,
   ""balance"": 1.00122826E8,
   ""level"": 10,
   ""createdTime"": ""1716458245434"",
   ""gems"": 50505
  },
  ""experienceDelta"": 0.0,
  ""balanceDelta"": 27500.0,
  ""usdDelta"": 0.0,
  ""scoreDelta"": 0.0,
  ""gemsDelta"": 0,
  ""livesDelta"": 0,
  ""levelDelta"": 0,
  ""dailyBonusSpinsDelta"": 0,
  ""contestBoosterDelta"": 0,
  ""experienceBoosterDelta"": ""0"",
  ""freeSpinCount"": 0,
  ""vipPointsDelta"": ""0""
 },
 ""rewards"": [
  {
   ""amount"": 3500.0,
   ""currency"": ""coins"",
   ""symbol"": ""cat2"",
   ""count"": 3
  },
  {
   ""amount"": 24000.0,
   ""currency"": ""coins"",
   ""symbol"": ""coin3"",
   ""count"": 1
  }
 ],
 ""openedCardInfo"": {
  ""symbols"": [
   ""cat2"",
   ""cat2"",
   ""cat1"",
   ""cat1"",
   ""cat2"",
   ""cat4"",
   ""cat3"",
   ""cat3"",
   ""coin3""
  ]
 },
 ""paytable"": {
  ""symbols"": [
   {
    ""symbolType"": ""cat1"",
    ""bonuses"": [
     0.0,
     0.0,
     2400.0
    ]
   },
   {
    ""symbolType"": ""cat2"",
    ""bonuses"": [
     0.0,
     0.0,
     3500.0
    ]
   },
   {
    ""symbolType"": ""cat3"",
    ""bonuses"": [
     0.0,
     0.0,
     7100.0
    ]
   },
   {
    ""symbolType"": ""cat4"",
    ""bonuses"": [
     0.0,
     0.0,
     14000.0
    ]
   },
   {
    ""symbolType"": ""coin3"",
    ""bonuses"": [
     24000.0,
     47000.0,
     71000.0
    ]
   },
   {
    ""symbolType"": ""bag"",
    ""bonuses"": [
     30.0,
     60.0,
     90.0
    ]
   }
  ]
 },
 ""state"": {
  ""campaignId"": ""20240544"",
  ""timeToEnd"": ""422669228"",
  ""qb"": 1.5,
  ""totalQualifyBet"": 3750.0,
  ""cycle"": 1,
  ""cocktails"": ""1444"",
  ""currentRound"": 3,
  ""totalRounds"": 3,
  ""grandPrize"": 21000.0,
  ""nextCocktailsProgress"": 0.1428571428571428,
  ""nextCocktailsGoal"": 0.9523809523809523,
  ""currentRoundState"": {
   ""cards"": [
    {
     ""cardType"": ""CARD_1"",
     ""price"": ""40"",
     ""bonus"": 2000.0,
     ""paytable"": {
      ""symbols"": [
       {
        ""symbolType"": ""cat1"",
        ""bonuses"": [
         0.0,
         0.0,
         1000.0
        ]
       },
       {
        ""symbolType"": ""cat2"",
        ""bonuses"": [
         0.0,
         0.0,
         1500.0
        ]
       },
       {
        ""symbolType"": ""cat3"",
        ""bonuses"": [
         0.0,
         0.0,
         3000.0
        ]
       },
       {
        ""symbolType"": ""cat4"",
        ""bonuses"": [
         0.0,
         0.0,
         6000.0
        ]
       },
       {
        ""symbolType"": ""bag"",
        ""bonuses"": [
         4.0,
         8.0,
         12.0
        ]
       }
      ]
     }
    },
    {
     ""cardType"": ""CARD_2"",
     ""price"": ""80"",
     ""bonus"": 3900.0,
     ""paytable"": {
      ""symbols"": [
       {
        ""symbolType"": ""cat1"",
        ""bonuses"": [
         0.0,
         0.0,
         2000.0
        ]
       },
       {
        ""symbolType"": ""cat2"",
        ""bonuses"": [
         0.0,
         0.0,
         2900.0
        ]
       },
       {
        ""symbolType"": ""cat3"",
        ""bonuses"": [
         0.0,
         0.0,
         5900.0
        ]
       },
       {
        ""symbolType"": ""cat4"",
        ""bonuses"": [
         0.0,
         0.0,
         12000.0
        ]
       },
       {
        ""symbolType"": ""coin2"",
        ""bonuses"": [
         20000.0,
         39000.0,
         59000.0
        ]
       },
       {
        ""symbolType"": ""bag"",
        ""bonuses"": [
         8.0,
         16.0,
         24.0
        ]
       }
      ]
     }
    },
    {
     ""cardType"": ""CARD_3"",
     ""price"": ""120"",
     ""bonus"": 5900.0,
     ""paytable"": {
      ""symbols"": [
       {
        ""symbolType"": ""cat1"",
        ""bonuses"": [
         0.0,
         0.0,
         2400.0
        ]
       },
       {
        ""symbolType"": ""cat2"",
        ""bonuses"": [
         0.0,
         0.0,
         3500.0
        ]
       },
       {
        ""symbolType"": ""cat3"",
        ""bonuses"": [
         0.0,
         0.0,
         7100.0
        ]
       },
       {
        ""symbolType"": ""cat4"",
        ""bonuses"": [
         0.0,
         0.0,
         14000.0
        ]
       },
       {
        ""symbolType"": ""coin3"",
        ""bonuses"": [
         24000.0,
         47000.0,
         71000.0
        ]
       },
       {
        ""symbolType"": ""bag"",
        ""bonuses"": [
         30.0,
         60.0,
         90.0
        ]
       }
      ]
     }
    },
    {
     ""cardType"": ""CARD_4"",
     ""price"": ""0"",
     ""bonus"": 21000.0,
     ""paytable"": {
      ""symbols"": [
       {
        ""symbolType"": ""cat1"",
        ""bonuses"": [
         0.0,
         0.0,
         6300.0
        ]
       },
       {
        ""symbolType"": ""cat2"",
        ""bonuses"": [
         0.0,
         0.0,
         11000.0
        ]
       },
       {
        ""symbolType"": ""cat3"",
        ""bonuses"": [
         0.0,
         0.0,
         21000.0
        ]
       },
       {
        ""symbolType"": ""cat4"",
        ""bonuses"": [
         0.0,
         0.0,
         42000.0
        ]
       },
       {
        ""symbolType"": ""coin4"",
        ""bonuses"": [
         84000.0,
         170000.0,
         250000.0
        ]
       },
       {
        ""symbolType"": ""bag"",
        ""bonuses"": [
         0.0,
         0.0,
         0.0
        ]
       }
      ]
     }
    }
   ],
   ""roundProgress"": 402.0,
   ""roundGoal"": 360.0
  },
  ""finished"": false,
  ""paymentOptionWrapper"": {
   ""paymentOption"": {
    ""id"": 63184,
    ""type"": ""scratch_cards_cocktails"",
    ""startValue"": 1999.0,
    ""discountInPercent"": 0.0,
    ""endValue"": 1999.0,
    ""price"": 0.99,
    ""providerProductId"": ""com.solrivex.slots.pack.0.99"",
    ""platform"": ""256"",
    ""contributionPoints"": 47.0,
    ""extraPurchaseItems"": [
     {
      ""type"": ""scratch_cards_cocktails"",
      ""parameters"": [
       {
        ""key"": ""amount"",
        ""value"": ""20.0""
       }
      ]
     }
    ],
    ""subscription"": false,
    ""fake"": false,
    ""enabled"": true,
    ""promo"": false,
    ""default"": false
   },
   ""source"": ""scratch_cards_cocktails""
  },
  ""resourceUrl"": ""Some resource url""
 }
}";
			// The nested state keeps finished false even though roundProgress, 402, now exceeds
			// roundGoal, 360. The round is completed only by the collect sample, not by reaching
			// the goal.
			var rewardDto = (ScratchCardsRewardDTO)JsonConvert.DeserializeObject(
				SCRATCH_CARDS_STATE_FIELD_CHANGES_DTO, typeof(ScratchCardsRewardDTO));

			// The top-level paytable is a copy of CARD_3's table from the nested state, so the
			// rewards can be checked against it alone. No bag symbol appears in openedCardInfo, so
			// the bag row (30, 60, 90) pays nothing. cat1 and cat3 each appear only twice, so
			// their slot-two value of 0 applies. Every delta except balanceDelta is zero, so only
			// coins change. The nested timeToEnd is 10050 lower than in the state sample.
			return rewardDto;
		}
		
		/// <summary>
		/// Builds the reply for collecting the free CARD_4 at the end of the final round. This is
		/// the only sample with a giftToken and with finished set to true, so code that branches on
		/// cycle completion can be exercised with it. The single coin4 reward of 84000 equals
		/// balanceDelta and the first coin4 bonus slot in CARD_4's paytable.
		/// </summary>
		public static ScratchCardsRewardDTO CreateCollectRoundRewardFromText()
		{
			// The cocktails count stays at 1444, because CARD_4 has price 0. The paytable is
			// CARD_4's table, and openedCardInfo contains one coin4. Its other symbols never
			// appear three times, so no cat reward is paid.
			const string SCRATCH_CARDS_STATE_FIELD_CHANGES_DTO = @"{
 ""giftToken"": ""__SCRATCH_CARDS_GIFT__5171471585378304-52a5cb2f-e84c-44ec-b384-cb885cbe89b7-1717509412249"",
 ""updatedUser"": {
  ""user"": {
   ""userId"": ""5171471585378304"",
   ""contributionBalance"": 278.0,
   ""forceNotSocial"": true,
   ""name"": ""Test Player"",
   ""displayName"": ""Test Player"",
   ""cheatUser"": true,
   ""experience"": 96500.0,
   ""balance"": 1.00207826E8,
   ""level"": 10,
   ""createdTime"": ""1716458245434"",
   ""gems"": 50505
  },
  ""experienceDelta"": 0.0,
  ""balanceDelta"": 84000.0,
  ""usdDelta"": 0.0,
  ""scoreDelta"": 0.0,
  ""gemsDelta"": 0,
  ""livesDelta"": 0,
  ""levelDelta"": 0,
  ""dailyBonusSpinsDelta"": 0,
  ""contestBoosterDelta"": 0,
  ""experienceBoosterDelta"": ""0"",
  ""freeSpinCount"": 0,
  ""vipPointsDelta"": ""0""
 },
 ""rewards"": [
  {
   ""amount"": 84000.0,
   ""currency"": ""coins"",
   ""symbol"": ""coin4"",
   ""count"": 1
  }
 ],
 ""openedCardInfo"": {
  ""symbols"": [
   ""cat1"",
   ""cat4"",
   ""cat3"",
   ""coin4"",
   ""cat2"",
   ""cat2"",
   ""cat3"",
   ""cat4"",
   ""cat1""
  ]
 },
 ""paytable"": {
  ""symbols"": [
   {
    ""symbolType"": ""cat1"",
    ""bonuses"": [
     0.0,
     0.0,
     6300.0
    ]
   },
   {
    ""symbolType"": ""cat2"",
    ""bonuses"": [
     0.0,
     0.0,
     11000.0
    ]
   },
   {
    ""symbolType"": ""cat3"",
    ""bonuses"": [
     0.0,
     0.0,
     21000.0
    ]
   },
   {
    ""symbolType"": ""cat4"",
    ""bonuses"": [
     0.0,
     0.0,
     42000.0
    ]
   },
   {
    ""symbolType"": ""coin4"",
    ""bonuses"": [
     84000.0,
     170000.0,
     250000.0
    ]
   },
   {
    ""symbolType"": ""bag"",
    ""bonuses"": [
     0.0,
     0.0,
     0.0
    ]
   }
  ]
 },
 ""state"": {
  ""campaignId"": ""20240544"",
  ""timeToEnd"": ""422647344"",
  ""qb"": 1.5,
  ""totalQualifyBet"": 3750.0,
  ""cycle"": 1,
  ""cocktails"": ""1444"",
  ""currentRound"": 3,
  ""totalRounds"": 3,
  ""grandPrize"": 21000.0,
  ""nextCocktailsProgress"": 0.1428571428571428,
  ""nextCocktailsGoal"": 0.9523809523809523,
  ""currentRoundState"": {
   ""cards"": [
    {
     ""cardType"": ""CARD_1"",
     ""price"": ""40"",
     ""bonus"": 2000.0,
     ""paytable"": {
      ""symbols"": [
       {
        ""symbolType"": ""cat1"",
        ""bonuses"": [
         0.0,
         0.0,
         1000.0
        ]
       },
       {
        ""symbolType"": ""cat2"",
        ""bonuses"": [
         0.0,
         0.0,
         1500.0
        ]
       },
       {
        ""symbolType"": ""cat3"",
        ""bonuses"": [
         0.0,
         0.0,
         3000.0
        ]
       },
       {
        ""symbolType"": ""cat4"",
        ""bonuses"": [
         0.0,
         0.0,
         6000.0
        ]
       },
       {
        ""symbolType"": ""bag"",
        ""bonuses"": [
         4.0,
         8.0,
         12.0
        ]
       }
      ]
     }
    },
    {
     ""cardType"": ""CARD_2"",
     ""price"": ""80"",
     ""bonus"": 3900.0,
     ""paytable"": {
      ""symbols"": [
       {
        ""symbolType"": ""cat1"",
        ""bonuses"": [
         0.0,
         0.0,
         2000.0
        ]
       },
       {
        ""symbolType"": ""cat2"",
        ""bonuses"": [
         0.0,
         0.0,
         2900.0
        ]
       },
       {
        ""symbolType"": ""cat3"",
        ""bonuses"": [
         0.0,
         0.0,
         5900.0
        ]
       },
       {
        ""symbolType"": ""cat4"",
        ""bonuses"": [
         0.0,
         0.0,
         12000.0
        ]
       },
       {
        ""symbolType"": ""coin2"",
        ""bonuses"": [
         20000.0,
         39000.0,
         59000.0
        ]
       },
       {
        ""symbolType"": ""bag"",
        ""bonuses"": [
         8.0,
         16.0,
         24.0
        ]
       }
      ]
     }
    },
    {
     ""cardType"": ""CARD_3"",
     ""price"": ""120"",
     ""bonus"": 5900.0,
     ""paytable"": {
      ""symbols"": [
       {
        ""symbolType"": ""cat1"",
        ""bonuses"": [
         0.0,
         0.0,
         2400.0
        ]
       },
       {
        ""symbolType"": ""cat2"",
        ""bonuses"": [
         0.0,
         0.0,
         3500.0
        ]
       },
       {
        ""symbolType"": ""cat3"",
        ""bonuses"": [
         0.0,
         0.0,
         7100.0
        ]
       },
       {
        ""symbolType"": ""cat4"",
        ""bonuses"": [
         0.0,
         0.0,
         14000.0
        ]
       },
       {
        ""symbolType"": ""coin3"",
        ""bonuses"": [
         24000.0,
         47000.0,
         71000.0
        ]
       },
       {
        ""symbolType"": ""bag"",
        ""bonuses"": [
         30.0,
         60.0,
         90.0
        ]
       }
      ]
     }
    },
    {
     ""cardType"": ""CARD_4"",
     ""price"": ""0"",
     ""bonus"": 21000.0,
     ""paytable"": {
      ""symbols"": [
       {
        ""symbolType"": ""cat1"",
        ""bonuses"": [
         0.0,
         0.0,
         6300.0
        ]
       },
       {
        ""symbolType"": ""cat2"",
        ""bonuses"": [
         0.0,
         0.0,
         11000.0
        ]
       },
       {
        ""symbolType"": ""cat3"",
        ""bonuses"": [
         0.0,
         0.0,
         21000.0
        ]
       },
       {
        ""symbolType"": ""cat4"",
        ""bonuses"": [
         0.0,
         0.0,
         42000.0
        ]
       },
       {
        ""symbolType"": ""coin4"",
        ""bonuses"": [
         84000.0,
         170000.0,
         250000.0
        ]
       },
       {
        ""symbolType"": ""bag"",
        ""bonuses"": [
         0.0,
         0.0,
         0.0
        ]
       }
      ]
     }
    }
   ],
   ""roundProgress"": 402.0,
   ""roundGoal"": 360.0
  },
  ""finished"": true,
  ""paymentOptionWrapper"": {
   ""paymentOption"": {
    ""id"": 63184,
    ""type"": ""scratch_cards_cocktails"",
    ""startValue"": 1999.0,
    ""discountInPercent"": 0.0,
    ""endValue"": 1999.0,
    ""price"": 0.99,
    ""providerProductId"": ""com.solrivex.slots.pack.0.99"",
    ""platform"": ""256"",
    ""contributionPoints"": 47.0,
    ""extraPurchaseItems"": [
     {
      ""type"": ""scratch_cards_cocktails"",
      ""parameters"": [
       {
        ""key"": ""amount"",
        ""value"": ""20.0""
       }
      ]
     }
    ],
    ""subscription"": false,
    ""fake"": false,
    ""enabled"": true,
    ""promo"": false,
    ""default"": false
   },
   ""source"": ""scratch_cards_cocktails""
  },
  ""resourceUrl"": ""Some resource url""
 }
}";
			// The same parse-and-cast pattern as the other samples. A fresh object is produced on
			// every call.
			var rewardDto = (ScratchCardsRewardDTO)JsonConvert.DeserializeObject(
																										SCRATCH_CARDS_STATE_FIELD_CHANGES_DTO, typeof(ScratchCardsRewardDTO));

			// The nested state keeps currentRound 3, roundProgress 402, roundGoal 360 and
			// cocktails 1444 from the scratch sample. Apart from the user's balance, only finished
			// and timeToEnd change. The top level has no finished key, so code that tests cycle
			// completion must read it from the nested state. The coin4 reward uses slot one
			// because count is 1. Two coin4 symbols would have paid the second slot, 170000.
			return rewardDto;
		}
		
		/// <summary>
		/// Builds the state that follows a completed cycle. cycle advances from 1 to 2,
		/// currentRound resets to 1, roundProgress resets to 0 and roundGoal drops to 90. Card
		/// prices and bonuses are much lower here than in the round 3 samples. Cocktails carry over
		/// unchanged at 1444.
		/// </summary>
		public static ScratchCardsStateDTO CreateStartNextCycleFromText()
		{
			// In this cycle some bonuses are 0 in higher slots, for example coin2 pays 600 and
			// 1200 and then 0. Consumers must treat a zero entry as no payout, not assume the
			// values rise with count. The bag row here pays only in its first slot.
			const string SCRATCH_CARDS_STATE_FIELD_CHANGES_DTO = @"{
 ""campaignId"": ""20240544"",
 ""timeToEnd"": ""419916361"",
 ""qb"": 1.5,
 ""totalQualifyBet"": 3750.0,
 ""cycle"": 2,
 ""cocktails"": ""1444"",
 ""currentRound"": 1,
 ""totalRounds"": 3,
 ""grandPrize"": 21000.0,
 ""nextCocktailsProgress"": 0.1428571428571428,
 ""nextCocktailsGoal"": 0.9523809523809523,
 ""currentRoundState"": {
  ""cards"": [
   {
    ""cardType"": ""CARD_1"",
    ""price"": ""10"",
    ""bonus"": 56.0,
    ""paytable"": {
     ""symbols"": [
      {
       ""symbolType"": ""cat1"",
       ""bonuses"": [
        0.0,
        0.0,
        28.0
       ]
      },
      {
       ""symbolType"": ""cat2"",
       ""bonuses"": [
        0.0,
        0.0,
        42.0
       ]
      },
      {
       ""symbolType"": ""cat3"",
       ""bonuses"": [
        0.0,
        0.0,
        84.0
       ]
      },
      {
       ""symbolType"": ""cat4"",
       ""bonuses"": [
        0.0,
        0.0,
        170.0
       ]
      },
      {
       ""symbolType"": ""bag"",
       ""bonuses"": [
        1.0,
        0.0,
        0.0
       ]
      }
     ]
    }
   },
   {
    ""cardType"": ""CARD_2"",
    ""price"": ""20"",
    ""bonus"": 120.0,
    ""paytable"": {
     ""symbols"": [
      {
       ""symbolType"": ""cat1"",
       ""bonuses"": [
        0.0,
        0.0,
        60.0
       ]
      },
      {
       ""symbolType"": ""cat2"",
       ""bonuses"": [
        0.0,
        0.0,
        90.0
       ]
      },
      {
       ""symbolType"": ""cat3"",
       ""bonuses"": [
        0.0,
        0.0,
        180.0
       ]
      },
      {
       ""symbolType"": ""cat4"",
       ""bonuses"": [
        0.0,
        0.0,
        360.0
       ]
      },
      {
       ""symbolType"": ""coin2"",
       ""bonuses"": [
        600.0,
        1200.0,
        0.0
       ]
      },
      {
       ""symbolType"": ""bag"",
       ""bonuses"": [
        2.0,
        0.0,
        0.0
       ]
      }
     ]
    }
   },
   {
    ""cardType"": ""CARD_3"",
    ""price"": ""30"",
    ""bonus"": 230.0,
    ""paytable"": {
     ""symbols"": [
      {
       ""symbolType"": ""cat1"",
       ""bonuses"": [
        0.0,
        0.0,
        92.0
       ]
      },
      {
       ""symbolType"": ""cat2"",
       ""bonuses"": [
        0.0,
        0.0,
        140.0
       ]
      },
      {
       ""symbolType"": ""cat3"",
       ""bonuses"": [
        0.0,
        0.0,
        280.0
       ]
      },
      {
       ""symbolType"": ""cat4"",
       ""bonuses"": [
        0.0,
        0.0,
        550.0
       ]
      },
      {
       ""symbolType"": ""coin3"",
       ""bonuses"": [
        920.0,
        1800.0,
        0.0
       ]
      },
      {
       ""symbolType"": ""bag"",
       ""bonuses"": [
        8.0,
        0.0,
        0.0
       ]
      }
     ]
    }
   },
   {
    ""cardType"": ""CARD_4"",
    ""price"": ""0"",
    ""bonus"": 830.0,
    ""paytable"": {
     ""symbols"": [
      {
       ""symbolType"": ""cat1"",
       ""bonuses"": [
        0.0,
        0.0,
        250.0
       ]
      },
      {
       ""symbolType"": ""cat2"",
       ""bonuses"": [
        0.0,
        0.0,
        420.0
       ]
      },
      {
       ""symbolType"": ""cat3"",
       ""bonuses"": [
        0.0,
        0.0,
        830.0
       ]
      },
      {
       ""symbolType"": ""cat4"",
       ""bonuses"": [
        0.0,
        0.0,
        1700.0
       ]
      },
      {
       ""symbolType"": ""coin4"",
       ""bonuses"": [
        3300.0,
        6600.0,
        0.0
       ]
      },
      {
       ""symbolType"": ""bag"",
       ""bonuses"": [
        0.0,
        0.0,
        0.0
       ]
      }
     ]
    }
   }
  ],
  ""roundProgress"": 0.0,
  ""roundGoal"": 90.0
 },
 ""finished"": false,
 ""paymentOptionWrapper"": {
  ""paymentOption"": {
   ""id"": 63184,
   ""type"": ""scratch_cards_cocktails"",
   ""startValue"": 1999.0,
   ""discountInPercent"": 0.0,
   ""endValue"": 1999.0,
   ""price"": 0.99,
   ""providerProductId"": ""com.solrivex.slots.pack.0.99"",
   ""platform"": ""256"",
   ""contributionPoints"": 47.0,
   ""extraPurchaseItems"": [
    {
     ""type"": ""scratch_cards_cocktails"",
     ""parameters"": [
      {
       ""key"": ""amount"",
       ""value"": ""20.0""
      }
     ]
    }
   ],
   ""subscription"": false,
   ""fake"": false,
   ""enabled"": true,
   ""promo"": false,
   ""default"": false
  },
  ""source"": ""scratch_cards_cocktails""
 },
 ""resourceUrl"": ""Some resource url""
}";
			// Returns the parsed object directly instead of through a local, with the same
			// fresh-instance-per-call behaviour as the other methods. Progress starts at 0 against
			// a goal of 90. If progress rises by the card price, as in the scratch sample, three
			// CARD_3 scratches at 30 each, or four CARD_2 at 20 plus one CARD_1 at 10, reach
			// exactly 90. grandPrize stays 21000 here, while CARD_4's bonus drops to 830, which
			// again equals its own third cat3 slot. In this cycle the coin4 row pays 3300 and
			// 6600, then 0.
			return (ScratchCardsStateDTO)JsonConvert.DeserializeObject(
				SCRATCH_CARDS_STATE_FIELD_CHANGES_DTO, typeof(ScratchCardsStateDTO));
		}
	}
}
