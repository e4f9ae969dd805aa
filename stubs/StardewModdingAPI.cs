// Stand-in for the mod loader, a host program that can't be had here: only what the mod and
// its loader (the example, the tests) use.
namespace StardewModdingAPI
{
    public interface IManifest
    {
        string UniqueID { get; }
    }

    /// <summary>The mod's manifest.json, as the loader reads it.</summary>
    public class Manifest : IManifest
    {
        public string UniqueID { get; set; }
        public string EntryDll { get; set; }
    }

    public interface IModHelper
    {
    }

    public class ModHelper : IModHelper
    {
    }

    public abstract class Mod
    {
        public IManifest ModManifest { get; set; }

        public abstract void Entry(IModHelper helper);
    }
}
