/*
 * Replaces the game's pick of a random low-grade crop, as used for mixed seeds, with a choice from
 * a fixed table of crop item ids. Entry registers a Harmony prefix on
 * Crop.getRandomLowGradeCropForThisSeason. Prefix then runs before each call to that method. In a
 * greenhouse it picks from every crop in the table; elsewhere it picks only from the crops tagged
 * with the given season. For any other season it lets the game's method run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using HarmonyLib;
using StardewModdingAPI;
using StardewValley;

namespace BetterMixedSeeds
{
    internal class ModEntry : Mod
    {
        public override void Entry(IModHelper helper)
        {
            // The Harmony instance is keyed by the mod's unique id, which tags the patches it
            // applies.
            Harmony harmony = new Harmony(this.ModManifest.UniqueID);

            MethodInfo OldMethod = typeof(Crop).GetMethod("getRandomLowGradeCropForThisSeason", BindingFlags.Public | BindingFlags.Static);
            MethodInfo PatchMethod = typeof(ModEntry).GetMethod(nameof(Prefix), BindingFlags.NonPublic | BindingFlags.Static);

            // Prefix runs before the game method; when it returns false the original is skipped
            // and the value written to __result is returned to the caller.
            harmony.Patch(OldMethod, new HarmonyMethod(PatchMethod));
        }

        /// <summary>
        /// Harmony binds season by name to the original's parameter and __result by ref to its
        /// return value.
        /// </summary>
        private static bool Prefix(string season, ref int __result)
        {
            // The table is rebuilt on each call; every value is an upper-case season tag matched
            // against the switch below.
            IDictionary<int, string> seasonCrops = new Dictionary<int, string>
            {
                { 429, "SPRING" }, // Blue Jazz
                { 474, "SPRING" }, // Cauliflower
                { 433, "SPRING" }, // Coffee Bean
                { 476, "SPRING" }, // Garlic
                { 473, "SPRING" }, // Green Bean
                { 477, "SPRING" }, // Kale
                { 472, "SPRING" }, // Parsnip
                { 475, "SPRING" }, // Potato
                { 478, "SPRING" }, // Rhubarb
                { 745, "SPRING" }, // Strawberry
                { 427, "SPRING" }, // Tulip
                { 481, "SUMMER" }, // Blueberry
                { 487, "SUMMER" }, // Corn
                { 302, "SUMMER" }, // Hops
                { 482, "SUMMER" }, // Hot Pepper
                { 479, "SUMMER" }, // Melon
                { 453, "SUMMER" }, // Poppy
                { 484, "SUMMER" }, // Radish
                { 485, "SUMMER" }, // Red Cabbage
                { 486, "SUMMER" }, // Starfruit
                { 455, "SUMMER" }, // Summer Spangle
                { 431, "SUMMER" }, // Sunflower
                { 480, "SUMMER" }, // Tomato
                { 483, "SUMMER" }, // Wheat
                { 299, "FALL" }, // Amaranth
                { 489, "FALL" }, // Artichoke
                { 494, "FALL" }, // Beet
                { 491, "FALL" }, // Bok Choy
                { 493, "FALL" }, // Cranberries
                { 488, "FALL" }, // Eggplant
                { 425, "FALL" }, // Fairy Rose
                { 301, "FALL" }, // Grape
                { 490, "FALL" }, // Pumpkin
                { 492, "FALL" }  // Yam
            };

            // override
            if (Game1.currentLocation.IsGreenhouse)
            {
                // all crops
                IList<int> crops = new List<int>();
                // The greenhouse ignores the season, so all 34 ids go into the list.
                foreach (var crop in seasonCrops)
                {
                    crops.Add(crop.Key);
                }

                // Next(34) returns 0 to 33, so each id has an equal chance.
                __result = crops[new Random().Next(crops.Count())];

                return false;
            }

            // specific season
            switch (season.ToUpper())
            {
                case "SPRING":
                    IList<int> springCrops = new List<int>();
                    foreach (var spring in seasonCrops)
                    {
                        if (spring.Value == "SPRING")
                            springCrops.Add(spring.Key);
                    }
                    // Spring has 11 ids, so Next(11) picks an index from 0 to 10.
                    __result = springCrops[new Random().Next(springCrops.Count())];
                    break;

                case "SUMMER":
                    IList<int> summerCrops = new List<int>();
                    foreach (var summer in seasonCrops)
                    {
                        if (summer.Value == "SUMMER")
                            summerCrops.Add(summer.Key);
                    }
                    __result = summerCrops[new Random().Next(summerCrops.Count())];
                    break;

                case "FALL":
                    IList<int> fallCrops = new List<int>();
                    foreach (var fall in seasonCrops)
                    {
                        if (fall.Value == "FALL")
                            fallCrops.Add(fall.Key);
                    }
                    __result = fallCrops[new Random().Next(fallCrops.Count())];
                    break;

                default:
                    // any other season: the game's own method picks
                    return true;
            }

            // Only reached after a season case has set __result, so the original method is
            // skipped.
            return false;
        }
    }
}
