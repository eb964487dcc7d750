/*
 * xUnit tests that run after the shared host has started and check what it left behind: the config
 * files, the Paladin skins registered with the body catalog and skin controller, the weapon meshes
 * chosen, and skin materials built from the Commando's. Skins are looked up by their translated
 * display name rather than by index.
 */
using PaladinMod;
using RoR2;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace Solaire.Tests
{
    [Collection("host")]
    public class SkinPackTests
    {
        private readonly HostFixture host;

        public SkinPackTests(HostFixture host)
        {
            this.host = host;
        }

        private static SkinDef[] PaladinSkins()
        {
            return BodyCatalog.GetBodySkins(BodyCatalog.FindBodyIndex(PaladinPlugin.characterPrefab));
        }

        private static SkinDef Skin(string displayName)
        {
            // Single throws when no skin or more than one skin carries the name, so a missing or
            // duplicated skin fails the test.
            return PaladinSkins().Single(skin => Language.GetString(skin.nameToken) == displayName);
        }

        private static CharacterModel PaladinModel()
        {
            // GetComponentInChildren also searches the prefab itself, which is where the
            // ModelLocator sits.
            return PaladinPlugin.characterPrefab.GetComponentInChildren<ModelLocator>().modelTransform.gameObject.GetComponent<CharacterModel>();
        }

        [Fact]
        public void StartWritesTheThreeConfigFilesWithTheirSettings()
        {
            string skins = File.ReadAllText(Path.Combine(host.ConfigFolder, "DarkSoulsSkinPack-Skins.cfg"));
            // The fixture never writes this file, so reading it shows that Start created it with
            // its default weapon.
            string ringedKnight = File.ReadAllText(Path.Combine(host.ConfigFolder, "DarkSoulsSkinPack-RKWeapons.cfg"));

            Assert.True(File.Exists(Path.Combine(host.ConfigFolder, "DarkSoulsSkinPack-BKWeapons.cfg")));
            Assert.Contains("Weapon = RKPGS", ringedKnight);
            // With Multiline, each match is a section header, optional "#" comment lines, then its
            // Enable line; twelve matches means twelve skin sections, Faraam's included.
            Assert.Equal(12, Regex.Matches(skins, @"^\[Enable .+ Skin\]\s+(#.*\s+)*Enable = (true|false)$", RegexOptions.Multiline).Count);
            // The seeded false for Faraam must still be there after Start.
            Assert.Matches(@"\[Enable Faraam Skin\]\s+(#.*\s+)*Enable = false", skins);
        }

        [Fact]
        public void EnabledSkinsAreAddedInOrderToTheControllerAndTheBodyCatalog()
        {
            ModelSkinController skinController = PaladinModel().gameObject.GetComponent<ModelSkinController>();
            string[] names = PaladinSkins().Select(skin => Language.GetString(skin.nameToken)).ToArray();

            // Faraam is disabled, so the twelve names are the stub's Default plus the eleven
            // enabled skins, in the order they were added.
            Assert.Equal(new[] { "Default", "Solaire", "Artorias", "Ornstein", "Black Knight", "Gwyn, Lord of Cinder", "Pursuer", "Darkwraith", "Giant Dad", "Havel", "Ringed Knight", "Abyss Watcher" }, names);
            // The controller's array and the catalog's skins must match element by element.
            Assert.Equal(skinController.skins, PaladinSkins());
            // Every added skin must take the Default skin as its first base skin.
            Assert.All(PaladinSkins().Skip(1), skin => Assert.Same(PaladinSkins()[0], skin.baseSkins[0]));
        }

        [Fact]
        public void WeaponFilesChooseTheFirstMesh()
        {
            // BKS is the value the fixture seeded, and RKPGS is the default written to the Ringed
            // Knight file.
            Assert.Same(global::Solaire.Solaire.BlackKnightAssetBundle.LoadAsset<Mesh>("BKS"), Skin("Black Knight").meshReplacements[0].mesh);
            Assert.Same(global::Solaire.Solaire.RingedKnightAssetBundle.LoadAsset<Mesh>("RKPGS"), Skin("Ringed Knight").meshReplacements[0].mesh);
        }

        [Fact]
        public void SkinMaterialsCopyTheCommandosAndTakeTheBundlesAssets()
        {
            AssetBundle bundle = global::Solaire.Solaire.PursuerAssetBundle;
            Material body = bundle.LoadAsset<Material>("body");
            SkinDef pursuer = Skin("Pursuer");
            Material commando = Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial;
            Material copy = pursuer.rendererInfos[0].defaultMaterial;

            // The "(Clone)" suffix shows that the skin got an instantiated copy of the Commando
            // material, not the material itself.
            Assert.Equal("matCommando(Clone)", copy.name);
            // The bundle's standard texture properties map onto the Commando shader's names:
            // _EmissionMap becomes _EmTex and _BumpMap becomes _NormalTex.
            Assert.Same(body.GetTexture("_MainTex"), copy.GetTexture("_MainTex"));
            Assert.Same(body.GetTexture("_EmissionMap"), copy.GetTexture("_EmTex"));
            Assert.Same(body.GetTexture("_BumpMap"), copy.GetTexture("_NormalTex"));
            Assert.Equal(Color.red, copy.GetColor("_EmColor"));
            Assert.Equal(1.4f, copy.GetFloat("_EmPower"));
            // These checks confirm the Commando's own material was left unchanged by the copy.
            Assert.Equal("texCommandoDiffuse", commando.GetTexture("_MainTex").name);
            Assert.Equal(default(Color), commando.GetColor("_EmColor"));
            // The Paladin's base materials must also stay as the stub created them.
            Assert.Equal(new[] { "matPaladin", "matPaladinCloth" }, PaladinModel().baseRendererInfos.Select(info => info.defaultMaterial.name));

            // The second renderer takes the bundle's material directly rather than a copy.
            Assert.Same(bundle.LoadAsset<Material>("mail"), pursuer.rendererInfos[1].defaultMaterial);
            Assert.Same(bundle.LoadAsset<Mesh>("body"), pursuer.meshReplacements[0].mesh);
            Assert.Same(bundle.LoadAsset<Mesh>("mail"), pursuer.meshReplacements[1].mesh);
            // The mesh replacements must target the Paladin's renderers in the same order as its
            // base renderer infos.
            Assert.Equal(PaladinModel().baseRendererInfos.Select(info => info.renderer), pursuer.meshReplacements.Select(replacement => replacement.renderer));
            Assert.Same(bundle.LoadAsset<Sprite>("portrait"), pursuer.icon);
        }
    }
}
