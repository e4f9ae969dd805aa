// Does the hosts' part: loads the mod as the loader would, then asks for mixed seeds as the game would.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using StardewModdingAPI;
using StardewValley;

string folder = AppContext.BaseDirectory;
Manifest manifest = JsonSerializer.Deserialize<Manifest>(File.ReadAllText(Path.Combine(folder, "manifest.json")));
Type modType = Assembly.LoadFrom(Path.Combine(folder, manifest.EntryDll)).GetTypes().First(type => type.IsSubclassOf(typeof(Mod)));
Mod mod = (Mod)Activator.CreateInstance(modType);
mod.ModManifest = manifest;
mod.Entry(new ModHelper());

Game1.currentLocation = new GameLocation { IsGreenhouse = args.Contains("--greenhouse") };
foreach (string season in args.Where(arg => arg != "--greenhouse"))
{
    Console.WriteLine($"{season}: {Crop.getRandomLowGradeCropForThisSeason(season)}");
}
