/*
 * Turns a perk mask into perk scene nodes under numbered holder nodes and removes them again. It
 * also maps perk names to perk ids and formats large numbers with short suffixes. LoadPerksForNode
 * decodes the mask with GetPerksFromIntMap, tells the count node how many perks there are, then
 * loads each perk scene through LoadPerk into a holder. RemovePerksFromNode undoes this by
 * detaching and disposing the holders' children. Format does not depend on the perk methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game130
{
    public static class Game130HelperComponent
    {
        /// <summary>
        /// The mask is read as decimal digits, not bits: a digit that is '1' turns on the perk at
        /// that digit's position, counted from the left after padding to five digits. For example
        /// 101 becomes "00101" and yields perk_2 and perk_4; digits other than '1' are ignored.
        /// </summary>
        public static List<string> GetPerksFromIntMap(int value)
        {
            var binary = value.ToString();

            // Padding lines short values up with the five perk slots; values with more than five
            // digits are not cut, so ids above perk_4 can appear.
            binary = binary.PadLeft(5, '0');
            List<string> list = new List<string>();
            for (int i = 0; i < binary.Length; ++i)
            {
                if (binary[i] == '1')
                    list.Add("perk_" + i);
            }
            return list;
        }

        public static void LoadPerksForNode(ISlotContentManagerProvider managerProvider, int mask, Node node,
            string perkCountNodeId = "perk_count", string perkHolderTemplate = "perk_{0}_holder", string perkPostfix = "", string perkFolder = "slot/machine.zip")
        {
            var perks = GetPerksFromIntMap(mask);

            Node perkCountNode = node.FindById<Node>(perkCountNodeId);
            perkCountNode.StateMachine.SendEvent(new ParamEvent<string>("count_" + perks.Count));

            // Holders are filled by list position, not by perk number: mask 10100 sends count_2,
            // puts perk_0 into perk_0_holder and perk_2 into perk_1_holder. Holders are searched
            // below the count node, not below node.
            for (int j = 0; j < perks.Count; j++)
            {
                var holderNode = perkCountNode.FindById(string.Format(perkHolderTemplate, j));
                var perkNode = LoadPerk(managerProvider, perks[j], perkFolder, perkPostfix);
                holderNode.AddChild(perkNode);
            }
        }

        public static void RemovePerksFromNode(Node node)
        {
            for (int i = 0; i < 5; ++i)
            {
                var holderNode = node.FindById(string.Format("perk_{0}_holder", i));
                if (holderNode?.Children != null && holderNode.Children.Any())
                {
                    // Children are copied with ToList because removing each one changes the
                    // collection being enumerated. Only holders perk_0 to perk_4 are cleared, and
                    // they are searched from node itself.
                    foreach (var perk in holderNode.Children.ToList())
                    {
                        perk.Parent.RemoveChild(perk);
                        perk.Dispose();
                    }
                }
            }
        }

        public static Node LoadPerk(ISlotContentManagerProvider managerProvider, string perk, string path, string perkPostfix = null)
        {
            var perkName = perk;

            // A postfix goes after the first underscore part: perk_2 with postfix big loads
            // perk_big_2.scene. An empty or whitespace postfix, which LoadPerksForNode passes by
            // default, loads perk_2.scene. Only parts[0] and parts[1] are used, so the name is
            // expected as prefix_index.
            if (!string.IsNullOrWhiteSpace(perkPostfix))
            {
                var parts = perkName.Split('_');
                perkName = parts[0] + "_" + perkPostfix + "_" + parts[1];
            }

            var contManager = managerProvider.GetContentManagerByPath(path);
            var perkNode = managerProvider.LoadNodeFromContentManagerByAspect(contManager, perkName + ".scene");
            // The node keeps the plain perk id whatever file was loaded, so lookups by perk id
            // work with any postfix.
            perkNode.Id = perk;

            return perkNode;
        }

        /// <summary>
        /// The returned ids match the digit positions read by GetPerksFromIntMap; any other name
        /// gives null.
        /// </summary>
        public static string GetPerkIdFromName(string perkName)
        {
            switch (perkName)
            {
                case "wildReel":
                    {
                        return "perk_0";
                    }
                case "extraWilds":
                    {
                        return "perk_1";
                    }
                case "extraScatter":
                    {
                        return "perk_2";
                    }
                case "credits":
                    {
                        return "perk_3";
                    }
                case "multiplier":
                    {
                        return "perk_4";
                    }
            }
            return null;
        }

        /// <summary>
        /// Values of at least 10^digits are cut to digits significant figures plus a thousands
        /// suffix from alphabet, indexed by the power of 1000. Smaller values are shown in full
        /// with commas and no suffix. Examples: Format(1234567, 3) gives "1.23 M", Format(12345, 3)
        /// gives "12.3 K", Format(12345, 6) gives "12,345".
        /// </summary>
        public static string Format(double value, int digits)
        {
            bool unit = true;
            bool zeros = true;

            var e = 0;
            var solve = value;
            var alphabet = "0KMBtqQsSondUDTACEFONvc";

            // Below the threshold, digits becomes the length of the integer part, so the whole
            // integer is kept. Unit and zeros are turned off, which drops the decimal point and
            // the suffix.
            if (value < Math.Pow(10, digits))
            {
                unit = false;
                zeros = false;
                digits = ((int)value).ToString().ToCharArray().Count();
            }

            while (value >= 1000)
            {
                value /= 1000;
                e++;
            }

            while (solve > Math.Pow(10, digits))
            {
                solve /= 10;
            }

            // solve now has at most digits figures before its decimal point, so the substring
            // keeps exactly the first digits figures and drops the fraction. start is the 1 to 3
            // figures that go before the first separator.
            var result = solve.ToString().Substring(0, digits);
            value = Math.Floor(value);
            int start = value.ToString().ToCharArray().Count();
            
            int count;

            // Each separator covers three figures after the first start ones. When the remaining
            // figures are not a multiple of three, the last separator is a decimal point and e
            // drops by the number of commas before it. For Format(1234567, 6) the figures are
            // 123456, start 1, count 2, e goes from 2 to 1, and the result is "1,234.56 K".
            // Otherwise every separator is a comma.
            if ((digits - start) % 3 != 0)
            {
                count = ((digits - start) / 3) + 1;
                e -= count - 1;
            }
            else
            {
                unit = false;
                count = (digits - start) / 3;
                e -= count;
            }

            for (int i = 0; i < count; i++)
            {
                // Each earlier insertion adds one character, so the position steps by four: three
                // figures plus one separator.
                int pos = 4 * i + start;

                if (i == count - 1 && unit) {
                    result = result.Insert(pos, ".");

                    // One trailing zero after the point is removed: "1.50" becomes "1.5", "1.00"
                    // becomes "1.0".
                    if (result.ToCharArray().Last() == '0')
                    {
                        result += " ";
                        result = result.Replace("0 ", "");
                    }
                }
                else {
                    result = result.Insert(pos, ",");
                }
            }

            if (zeros)
            {
                return result + " " + alphabet[e].ToString();
            }
            else
            {
                return result;
            }
        }
    }
}
