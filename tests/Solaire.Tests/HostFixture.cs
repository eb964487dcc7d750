/*
 * Creates a fresh temporary config folder, seeds the Skins file with Faraam disabled and the Black
 * Knight weapon file with BKS, then starts the host once on that folder for every test in the
 * "host" collection.
 */
using System;
using System.IO;
using Xunit;

namespace Solaire.Tests
{
    public class HostFixture
    {
        /// <summary>
        /// The "N" format writes the Guid as 32 hex digits without hyphens, so each fixture gets
        /// its own empty folder.
        /// </summary>
        public string ConfigFolder = Path.Combine(Path.GetTempPath(), "solaire-tests-" + Guid.NewGuid().ToString("N"));

        public HostFixture()
        {
            Directory.CreateDirectory(ConfigFolder);
            File.WriteAllText(Path.Combine(ConfigFolder, "DarkSoulsSkinPack-Skins.cfg"), "[Enable Faraam Skin]\nEnable = false\n");
            File.WriteAllText(Path.Combine(ConfigFolder, "DarkSoulsSkinPack-BKWeapons.cfg"), "[Choose which weapon the skin Black Knight will wield]\nWeapon = BKS\n");
            Example.Program.Start(ConfigFolder);
        }
    }

    /// <summary>
    /// xUnit builds one HostFixture for this collection and shares it across its test classes.
    /// </summary>
    [CollectionDefinition("host")]
    public class HostCollection : ICollectionFixture<HostFixture>
    {
    }
}
