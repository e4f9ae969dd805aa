/*
 * Loads ModEntry once, then sets Game1.currentLocation and calls the game's crop pick in batches,
 * checking each result against the season id lists below. Game1.currentLocation is static and
 * shared, so each batch sets it first.
 */
using System.Collections.Generic;
using System.Linq;
using BetterMixedSeeds;
using StardewModdingAPI;
using StardewValley;
using Xunit;

public class ModEntryTests
{
    // The season lists in ModEntry, by id.
    private static readonly Dictionary<string, int[]> Seasons = new Dictionary<string, int[]>
    {
        { "spring", new[] { 429, 474, 433, 476, 473, 477, 472, 475, 478, 745, 427 } },
        { "summer", new[] { 481, 487, 302, 482, 479, 453, 484, 485, 486, 455, 431, 480, 483 } },
        { "fall", new[] { 299, 489, 494, 491, 493, 488, 425, 301, 490, 492 } }
    };

    // The loader loads a mod once; so do the tests.
    static ModEntryTests()
    {
        new ModEntry { ModManifest = new Manifest { UniqueID = "BetterMixedSeeds" } }.Entry(new ModHelper());
    }

    private static int[] Pick(string season, bool greenhouse, int count)
    {
        Game1.currentLocation = new GameLocation { IsGreenhouse = greenhouse };
        // Every call goes through whatever Entry patched in, so a batch gives a sample of picks.
        return Enumerable.Range(0, count).Select(_ => Crop.getRandomLowGradeCropForThisSeason(season)).ToArray();
    }

    [Fact]
    public void Loading_PatchesTheGamesPick()
    {
        Assert.Contains(Pick("spring", false, 1)[0], Seasons["spring"]);
    }

    [Theory]
    [InlineData("spring")]
    [InlineData("Summer")]
    [InlineData("FALL")]
    public void Outdoors_PicksFromThatSeasonsList(string season)
    {
        // The mixed-case seasons check that the pick ignores case, since the lists are keyed in
        // lower case.
        int[] picks = Pick(season, false, 200);

        Assert.All(picks, id => Assert.Contains(id, Seasons[season.ToLowerInvariant()]));
        // More than one distinct id among 200 shows the pick varies rather than returning a fixed
        // id.
        Assert.True(picks.Distinct().Count() > 1);
    }

    [Fact]
    public void Outdoors_OtherSeasonsLeaveTheGamesOwnPick()
    {
        // The game's stand-in picks -1.
        Assert.Equal(-1, Pick("winter", false, 1)[0]);
    }

    [Fact]
    public void Greenhouse_PicksFromEverySeason()
    {
        int[] picks = Pick("spring", true, 500);

        Assert.All(picks, id => Assert.Contains(id, Seasons.Values.SelectMany(ids => ids)));
        // One pick outside spring's list shows other seasons' ids are mixed in.
        Assert.Contains(picks, id => !Seasons["spring"].Contains(id));
    }
}
