/*
 * Static helpers for game 133. They read the board-spec group from a spin response, find the
 * active child state of a scene node, turn ids into property, street and multiplier labels, and
 * shorten large numbers to a few digits plus a suffix. The id-based labels group ids by truncating
 * id / 5, so ids 0–4, 5–9, 10–14 and 15–19 form four groups.
 */
using System;
using System.Linq;
using Pulse.Scene;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game133
{
    public static class Game133HelperComponent
    {
        /// <summary>
        /// Returns null when AdditionalData is absent or is not an InternalBoardSpecGroup, so
        /// callers must check for null.
        /// </summary>
        public static InternalBoardSpecGroup GetAdditionalGroup(ISpinResponse curResponse)
        {
            return curResponse.AdditionalData as InternalBoardSpecGroup;
        }

        /// <summary>
        /// Returns the Id of the first child, in active-state order, that is Entered or Entering,
        /// so a child still in transition already counts. Returns null when no such child exists.
        /// </summary>
        public static string GetCellActiveState(Node cell)
        {
            var state = cell.StateMachine;
            var states = state.GetActiveStates();
            foreach (Pulse.Fsm.ExclusiveState exclusiveState in states)
            {
                foreach (var abstractState in exclusiveState.Children)
                {
                    if(abstractState.Status == Pulse.Fsm.StateStatus.Entered || abstractState.Status == Pulse.Fsm.StateStatus.Entering)
                        return abstractState.Id;
                }

            }

            return null;
        }
        
        
        /// <summary>
        /// Values 0 and 1 give an empty string. Ids 5–9 put the X after the value and all other ids
        /// put it before: id 7 with value 3 gives "3X", and id 12 with value 3 gives "X3".
        /// </summary>
        public static string GetFormattedTextForHouses(int id, int value)
        {
            if (value == 1 || value == 0)
            {
                return "";
            }
            else
            {
                int fl = (int)Math.Truncate(id / 5.0);
                switch (fl)
                {
                    case 0:
                        {
                            return "X" + value.ToString();
                        }
                    case 1:
                        {
                            return value.ToString() + "X";
                        }
                    default:
                        {
                            return "X" + value.ToString();
                        }
                }
            }
        }
        /// <summary>
        /// Ids without a named entry, such as 0, 2, 5 and every id above 19, fall back to
        /// "Property".
        /// </summary>
        public static string GetPropertyName(int id)
        {
            switch (id)
            {
                case 1:
                    {
                        return "ocean_blvd";
                    }
                case 3:
                    {
                        return "beach_st";
                    }

                case 4:
                    {
                        return "coastal_hwy";
                    }
                case 6:
                    {
                        return "2nd_ave";
                    }
                case 8:
                    {
                        return "main_st";
                    }
                case 9:
                    {
                        return "7th_st";
                    }
                case 11:
                    {
                        return "elm_alley";
                    }
                case 13:
                    {
                        return "oak_grove";
                    }
                case 14:
                    {
                        return "maple_place";
                    }
                case 16:
                    {
                        return "hill_dr";
                    }
                case 18:
                    {
                        return "valley_cr";
                    }
                case 19:
                    {
                        return "lakeview";
                    }
                default:
                    {
                        return "Property";
                    }
            }
        }

        /// <summary>
        /// Any id whose truncated id / 5 falls outside 0–3, such as 20, reuses the first group's
        /// name.
        /// </summary>
        public static string GetStreetName(int id)
        {
            int fl = (int)Math.Truncate(id / 5.0);
            switch (fl)
            {
                case 0:
                    {
                        return "seaside";
                    }
                case 1:
                    {
                        return "downtown";
                    }
                case 2:
                    {
                        return "suburbs";
                    }
                case 3:
                    {
                        return "upstate";
                    }
                default:
                    {
                        return "seaside";
                    }
            }
        }
        
        /// <summary>
        /// Keeps at most digits significant figures and appends the character of symbols at the
        /// index given by the number of thousand-divisions. Trace for 1234567: value becomes
        /// 1.234567 with itemsAmont 2, and temp shrinks to 123.4567, giving "123". The point is
        /// then inserted after one digit, and the result is "1.23M".
        /// </summary>
        public static string Format(double value, int digits = 3)
        {
            bool endsWithPoint = true;
            bool endsWithSymbol = true;
            double temp = value;
            string symbols = "0KMBtqQsSondUDTACEFONvc";
            int itemsAmont = 0;
            // Values below 10^digits keep all their integer digits with no separator or suffix, so
            // 500 stays "500".
            if (value < Math.Pow(10, digits))
            {
                endsWithPoint = false;
                endsWithSymbol = false;
                digits = ((int)value).ToString().ToCharArray().Count();
            }
            while (value >= 1000)
            {
                value = value / 1000;
                itemsAmont += 1;
            }
            while (temp > Math.Pow(10, digits))
            {
                temp = temp / 10;
            }
            string textValue = temp.ToString().Substring(0, digits);
            value = Math.Floor(value);
            int EndTextPoin = value.ToString().ToCharArray().Count();
            int dotCount;
            // EndTextPoin is the number of digits before the first separator. When the remaining
            // digits are not a multiple of three, the last separator becomes a decimal point, and
            // itemsAmont is corrected to keep the suffix matching.
            if ((digits - EndTextPoin) % 3 != 0)
            {
                dotCount = (digits - EndTextPoin) / 3 + 1;
                itemsAmont = itemsAmont - dotCount + 1;
            }
            else
            {
                endsWithPoint = false;
                dotCount = (digits - EndTextPoin) / 3;
                itemsAmont -= dotCount;
            }
            for (int i = 0; i < dotCount; i++)
            {
                int pointPos = 4 * i + EndTextPoin;
                if (i == dotCount - 1 && endsWithPoint == true)
                {
                    textValue = textValue.Insert(pointPos, ".");
                    // A trailing zero after the point is dropped. For 12000 the text "12.0" gains
                    // a space, so "0 " can be removed, and the ". " left over is stripped below,
                    // giving "12K".
                    if (textValue.ToCharArray().Last() == '0')
                    {
                        textValue += " ";
                        textValue = textValue.Replace("0 ", "");
                    }
                }
                else
                {
                    textValue = textValue.Insert(pointPos, ",");
                }
            }
            string res = textValue;
            if (endsWithSymbol)
            {
                res = res + " " + symbols[itemsAmont];
            }
            // These replacements remove empty decimal parts and every space, so the suffix sits
            // directly after the number.
            string res2 = res.Replace(".0 ", "");
            res2 = res2.Replace(".00 ", "");
            res2 = res2.Replace(".000 ", "");
            res2 = res2.Replace(". ", "");       
            res2 = res2.Replace(" ", "");
            
            return res2;
        }
        
    }
}
