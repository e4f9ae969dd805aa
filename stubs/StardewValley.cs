// Stand-in for the game, a host program that can't be had here: only what the mod uses.
using System.Runtime.CompilerServices;

namespace StardewValley
{
    public class GameLocation
    {
        public bool IsGreenhouse { get; set; }
    }

    public static class Game1
    {
        public static GameLocation currentLocation;
    }

    public class Crop
    {
        /// <summary>The game's own pick is not rebuilt: -1 shows that no patch stood in front.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int getRandomLowGradeCropForThisSeason(string season)
        {
            return -1;
        }
    }
}
