/*
 * Adds twelve optional skins to the PaladinMod Paladin survivor. Awake binds one enable toggle per
 * skin and two weapon-choice strings across three config files. It then loads one embedded asset
 * bundle per skin into static fields and hooks SurvivorCatalog.Init. When the hook fires it runs
 * the game's Init first, then calls the Add method for each enabled skin in a fixed order. Each
 * Add method builds a material from a clone of Commando's body material, assembles a SkinDef from
 * its bundle, appends it to the Paladin's ModelSkinController and writes the grown array into
 * BodyCatalog's skins table by reflection.
 */
using BepInEx;
using BepInEx.Configuration;
using RoR2;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Path = System.IO.Path;
using UnityEngine;
using R2API;
using R2API.Utils;
using PaladinMod;
using System.Security;
using System.Security.Permissions;
[module: UnverifiableCode]
#pragma warning disable 618
#pragma warning disable CS0162


namespace Solaire
{
    /// <summary>
    /// Registers the class with BepInEx under this GUID, name and version. The hard dependency on
    /// r2api means BepInEx loads this plugin only when r2api is present. The submodule attribute
    /// passes R2API the listed submodule names.
    /// </summary>
    [BepInPlugin("com.Garterio.DarkSoulsPaladinSkinSet", "GarteriosDSPaladinSkinSet", "1.5.1")]
    [BepInDependency("com.bepis.r2api", BepInDependency.DependencyFlags.HardDependency)]
    [R2APISubmoduleDependency(new string[]{"PrefabAPI", "LoadoutAPI", "SurvivorAPI", "ResourcesAPI", "PaladinPlugin"})]
    public class Solaire : BaseUnityPlugin
    {
        // Three separate config files are created in Awake, so the skin toggles and each knight's
        // weapon choice are saved to their own .cfg files under the BepInEx config folder.
        public ConfigFile BlackKnightWeapons;
        public ConfigFile RingedKnightWeapons;
        public ConfigFile Skins;

        // These toggles are static so the static Add methods and the catalog hook can read them.
        // Each is bound in Awake to a section named after its skin, with key "Enable" and default
        // true. Its Value is read when the hook fires, not when it is bound.
        public static ConfigEntry<bool> enableSolaire;
        public static ConfigEntry<bool> enableBlackKnight;
        public static ConfigEntry<bool> enableGwyn;
        public static ConfigEntry<bool> enableArtorias;
        public static ConfigEntry<bool> enablePursuer;
        public static ConfigEntry<bool> enableGiantDad;
        public static ConfigEntry<bool> enableOrnstein;
        public static ConfigEntry<bool> enableDarkwraith;
        public static ConfigEntry<bool> enableFaraam;
        public static ConfigEntry<bool> enableHavel;
        public static ConfigEntry<bool> enableRingedKnight;
        public static ConfigEntry<bool> enableAbyssWatcher;

        // Holds the mesh asset name for the Black Knight skin's first renderer. AddBlackKnight
        // passes it unchanged to LoadAsset, so it must name a mesh in that bundle; the bound
        // description lists BKGA, BKGS, BKS and BKH.
        public static ConfigEntry<string> BlackknightWP;
        // Plays the same role for AddRingedKnight's first renderer; the listed options are RKPGS,
        // RKS and RKSS.
        public static ConfigEntry<string> RingedknightWP;

        // Each skin gets one bundle field, filled once in Awake from an embedded resource. Because
        // the fields are static, they outlive any single plugin instance, which is what the null
        // checks in Awake test. Each Add method reads only its own bundle.
        public static AssetBundle SolaireAssetBundle = null;
        // Each provider wraps its bundle with the prefix "@Solaire", and all twelve providers in
        // Awake are given that same prefix.
        public static AssetBundleResourcesProvider SolaireProvider;
        public static AssetBundle ArtoriasAssetBundle = null;
        public static AssetBundleResourcesProvider ArtoriasProvider;
        public static AssetBundle FaraamAssetBundle = null;
        public static AssetBundleResourcesProvider FaraamProvider;
        public static AssetBundle OrnsteinAssetBundle = null;
        public static AssetBundleResourcesProvider OrnsteinProvider;
        public static AssetBundle BlackKnightAssetBundle = null;
        public static AssetBundleResourcesProvider BlackKnightProvider;
        public static AssetBundle GiantDadAssetBundle = null;
        public static AssetBundleResourcesProvider GiantDadProvider;
        public static AssetBundle PursuerAssetBundle = null;
        public static AssetBundleResourcesProvider PursuerProvider;
        public static AssetBundle HavelAssetBundle = null;
        public static AssetBundleResourcesProvider HavelProvider;
        public static AssetBundle WraithAssetBundle = null;
        public static AssetBundleResourcesProvider WraithProvider;
        public static AssetBundle RingedKnightAssetBundle = null;
        public static AssetBundleResourcesProvider RingedKnightProvider;
        public static AssetBundle GwynAssetBundle = null;
        public static AssetBundleResourcesProvider GwynProvider;
        public static AssetBundle AbyssWatcherAssetBundle = null;
        public static AssetBundleResourcesProvider AbyssWatcherProvider;

        

        // Steps run in a fixed order: bind every setting, load every bundle, then install the
        // hook. Everything the hook's Add methods read therefore exists before
        // SurvivorCatalog.Init can reach them.
        public void Awake()
        {
            // The true argument is BepInEx's save-on-init flag, so the file is written as soon as
            // the ConfigFile is constructed. Each file name is appended to Paths.ConfigPath.
            BlackKnightWeapons = new ConfigFile(Paths.ConfigPath + "\\DarkSoulsSkinPack-BKWeapons.cfg", true);
            RingedKnightWeapons = new ConfigFile(Paths.ConfigPath + "\\DarkSoulsSkinPack-RKWeapons.cfg", true);
            // Every enable toggle below lives in this file, one section per skin.
            Skins = new ConfigFile(Paths.ConfigPath + "\\DarkSoulsSkinPack-Skins.cfg", true);

            // Bind returns the stored value when the file already holds this section and key, and
            // otherwise the default true. Every toggle shares the key "Enable" and is told apart
            // only by its section name, so two skins must not reuse a section.
            enableArtorias = Skins.Bind<bool>(new ConfigDefinition("Enable Artorias Skin", "Enable"), true, new ConfigDescription("" +
            ""));

            enableBlackKnight = Skins.Bind<bool>(new ConfigDefinition("Enable Black Knight Skin", "Enable"), true, new ConfigDescription("" +
        ""));

            
            enableDarkwraith = Skins.Bind<bool>(new ConfigDefinition("Enable Dark Wraith Skin", "Enable"), true, new ConfigDescription("" +
            ""));

            enableFaraam = Skins.Bind<bool>(new ConfigDefinition("Enable Faraam Skin", "Enable"), true, new ConfigDescription("" +
            ""));

            enableGiantDad = Skins.Bind<bool>(new ConfigDefinition("Enable Giant Dad Skin", "Enable"), true, new ConfigDescription("" +
            ""));

            enableGwyn = Skins.Bind<bool>(new ConfigDefinition("Enable Gwyn Lord of Cinder Skin", "Enable"), true, new ConfigDescription("" +
            ""));

            enableOrnstein = Skins.Bind<bool>(new ConfigDefinition("Enable Ornstein Skin", "Enable"), true, new ConfigDescription("" +
            ""));

            enablePursuer = Skins.Bind<bool>(new ConfigDefinition("Enable Pursuer Skin", "Enable"), true, new ConfigDescription("" +
            ""));

            enableSolaire = Skins.Bind<bool>(new ConfigDefinition("Enable Solaire Skin", "Enable"), true, new ConfigDescription("" +
            ""));

            enableHavel = Skins.Bind<bool>(new ConfigDefinition("Enable Havel Skin", "Enable"), true, new ConfigDescription("" +
            ""));

            enableRingedKnight = Skins.Bind<bool>(new ConfigDefinition("Enable Ringed Knight Skin", "Enable"), true, new ConfigDescription("" +
            ""));

            enableAbyssWatcher = Skins.Bind<bool>(new ConfigDefinition("Enable  Abyss Watcher Skin", "Enable"), true, new ConfigDescription("" +
            ""));

            // Whatever text the user enters is later used verbatim as a mesh name in
            // AddBlackKnight, so it has to match a mesh in the Black Knight bundle exactly as
            // stored, such as the default BKGA.
            BlackknightWP = BlackKnightWeapons.Bind<string>(new ConfigDefinition("Choose which weapon the skin Black Knight will wield", "Weapon"), "BKGA", new ConfigDescription("Options: BKGA, BKGS, BKS, BKH"));
            // AddRingedKnight uses this value in the same verbatim way against the Ringed Knight
            // bundle, with RKPGS as the default mesh name.
            RingedknightWP = RingedKnightWeapons.Bind<string>(new ConfigDefinition("Choose which weapon the skin Ringed Knight will wield", "Weapon"), "RKPGS", new ConfigDescription("Options: RKPGS, RKS, RKSS"));

            // A second Awake in the same process finds the static field already set and skips
            // reading the resource and building a provider again.
            if (SolaireAssetBundle == null)
            {
                // Every bundle is read from a manifest resource named "Solaire." plus the bundle's
                // file name. If no resource has that exact name, GetManifestResourceStream returns
                // null.
                using (var assetStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Solaire.solaire"))
                {
                    // The bundle and its provider are assigned in the same branch, so they are
                    // always set together.
                    SolaireAssetBundle = AssetBundle.LoadFromStream(assetStream);
                    SolaireProvider = new AssetBundleResourcesProvider("@Solaire", SolaireAssetBundle);
                }
            }

            if (ArtoriasAssetBundle == null)
            {
                using (var assetStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Solaire.artorias"))
                {
                    ArtoriasAssetBundle = AssetBundle.LoadFromStream(assetStream);
                    ArtoriasProvider = new AssetBundleResourcesProvider("@Solaire", ArtoriasAssetBundle);
                }
            }

            if (FaraamAssetBundle == null)
            {
                using (var assetStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Solaire.faraam"))
                {
                    FaraamAssetBundle = AssetBundle.LoadFromStream(assetStream);
                    FaraamProvider = new AssetBundleResourcesProvider("@Solaire", FaraamAssetBundle);
                }
            }

            if (OrnsteinAssetBundle == null)
            {
                using (var assetStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Solaire.ornstein"))
                {
                    OrnsteinAssetBundle = AssetBundle.LoadFromStream(assetStream);
                    OrnsteinProvider = new AssetBundleResourcesProvider("@Solaire", OrnsteinAssetBundle);
                }
            }

            if (BlackKnightAssetBundle == null)
            {
                using (var assetStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Solaire.blackknight"))
                {
                    BlackKnightAssetBundle = AssetBundle.LoadFromStream(assetStream);
                    BlackKnightProvider = new AssetBundleResourcesProvider("@Solaire", BlackKnightAssetBundle);
                }
            }

            if (GiantDadAssetBundle == null)
            {
                using (var assetStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Solaire.giantdad"))
                {
                    GiantDadAssetBundle = AssetBundle.LoadFromStream(assetStream);
                    GiantDadProvider = new AssetBundleResourcesProvider("@Solaire", GiantDadAssetBundle);
                }
            }

            if (PursuerAssetBundle == null)
            {
                using (var assetStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Solaire.pursuer"))
                {
                    PursuerAssetBundle = AssetBundle.LoadFromStream(assetStream);
                    PursuerProvider = new AssetBundleResourcesProvider("@Solaire", PursuerAssetBundle);
                }
            }

            if (HavelAssetBundle == null)
            {
                using (var assetStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Solaire.havel"))
                {
                    HavelAssetBundle = AssetBundle.LoadFromStream(assetStream);
                    HavelProvider = new AssetBundleResourcesProvider("@Solaire", HavelAssetBundle);
                }
            }

            if (WraithAssetBundle == null)
            {
                using (var assetStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Solaire.wraith"))
                {
                    WraithAssetBundle = AssetBundle.LoadFromStream(assetStream);
                    WraithProvider = new AssetBundleResourcesProvider("@Solaire", WraithAssetBundle);
                }
            }

            if (RingedKnightAssetBundle == null)
            {
                using (var assetStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Solaire.ringedknight"))
                {
                    RingedKnightAssetBundle = AssetBundle.LoadFromStream(assetStream);
                    RingedKnightProvider = new AssetBundleResourcesProvider("@Solaire", RingedKnightAssetBundle);
                }
            }

            if (GwynAssetBundle == null)
            {
                using (var assetStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Solaire.gwyn"))
                {
                    GwynAssetBundle = AssetBundle.LoadFromStream(assetStream);
                    GwynProvider = new AssetBundleResourcesProvider("@Solaire", GwynAssetBundle);
                }
            }

            // This is the last of twelve identical load blocks. Load order does not matter to the
            // Add methods, because each reads only its own bundle field.
            if (AbyssWatcherAssetBundle == null)
            {
                using (var assetStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Solaire.abysswatcher"))
                {
                    AbyssWatcherAssetBundle = AssetBundle.LoadFromStream(assetStream);
                    AbyssWatcherProvider = new AssetBundleResourcesProvider("@Solaire", AbyssWatcherAssetBundle);
                }
            }


            // Installs a MonoMod hook from the On namespace. SurvivorCatalog_Init then stands in
            // for the game's Init and decides when the original runs; skins are added only from
            // inside that hook.
            On.RoR2.SurvivorCatalog.Init += this.SurvivorCatalog_Init;
        }

        // The orig delegate is the game's own SurvivorCatalog.Init; leaving it uncalled would stop
        // the game's Init from running at all.
        private void SurvivorCatalog_Init(On.RoR2.SurvivorCatalog.orig_Init orig)
        {
            // Calling orig before any Add lets the game's own survivor setup finish before skins
            // are appended to the Paladin model.
            orig();
            // Skins are appended in this fixed order. If the Paladin already has B skins and all
            // twelve toggles are on, Solaire lands at index B, Artorias at B+1 and Abyss Watcher
            // at B+11. A disabled toggle closes its gap, so with Artorias off, Faraam moves down
            // to B+1.
            if (enableSolaire.Value)
            {
                AddSolaire();
            }
            if (enableArtorias.Value)
            {
                AddArtorias();
            }
            if (enableFaraam.Value)
            {
                AddFaraam();
            }
            if (enableOrnstein.Value)
            {
                AddOrnstein();
            }
            if (enableBlackKnight.Value)
            {
                AddBlackKnight();
            }
            if (enableGwyn.Value)
            {
                AddGwyn();
            }
            if (enablePursuer.Value)
            {
                AddPursuer();
            }
            if (enableDarkwraith.Value)
            {
                AddWraith();
            }
            if (enableGiantDad.Value)
            {
                AddGiantDad();
            }
            if (enableHavel.Value)
            {
                AddHavel();
            }
            if (enableRingedKnight.Value)
            {
                AddRingedKnight();
            }
            // Each Add grows the skin array by one, so each run of this hook appends one skin per
            // enabled toggle.
            if (enableAbyssWatcher.Value)
            {
                AddAbyssWatcher();
            }

        }

        

        // Builds and registers one Paladin skin; the other eleven Add methods repeat these steps
        // with their own bundle, asset names and emission values. The uvMat above is an
        // Instantiate copy of Commando's first renderer material, so it brings the game's shader
        // and its property names, and edits to it leave Commando's material alone. The method
        // expects a Paladin model with at least two renderer infos and one existing skin. It also
        // expects the bundle to hold a "body" material and mesh, an "armor" material and mesh, and
        // a "portrait" sprite used as the skin icon.
        public static void AddSolaire()
        {
            //create new material
            Material uvMat = UnityEngine.Object.Instantiate<Material>(Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial);
            //assign texture
            uvMat.SetColor("_Color", Color.white);
            // The cloned shader names its texture slots _MainTex, _EmTex and _NormalTex. The
            // bundle's "body" material stores its maps under _MainTex, _EmissionMap and _BumpMap,
            // so this call and the two below copy each map across by reading one name and writing
            // the other.
            uvMat.SetTexture("_MainTex", SolaireAssetBundle.LoadAsset<Material>("body").GetTexture("_MainTex"));
            // Solaire gets a yellow _EmColor with _EmPower 0. Only AddPursuer and AddRingedKnight
            // set _EmPower above zero, to 1.4.
            uvMat.SetColor("_EmColor", Color.yellow);
            uvMat.SetFloat("_EmPower", 0);
            uvMat.SetTexture("_EmTex", SolaireAssetBundle.LoadAsset<Material>("body").GetTexture("_EmissionMap"));
            uvMat.SetTexture("_NormalTex", SolaireAssetBundle.LoadAsset<Material>("body").GetTexture("_BumpMap"));
            // Every one of the twelve skins sets _NormalStrength to 1.
            uvMat.SetFloat("_NormalStrength", 1f);

            // Maps the token to the display text "Solaire". The same token is given as both Name
            // and NameToken in the SkinDefInfo below, so the skin's shown name comes from this
            // entry.
            LanguageAPI.Add("PALADINBODY_SOLAIRE_SKIN_NAME", "Solaire");
            // Every Add method edits the one Paladin prefab held by PaladinMod. They all work on
            // the same ModelSkinController, and each call sees the skins appended by the calls
            // before it.
            GameObject prefab = PaladinMod.PaladinPlugin.characterPrefab;
            // The skin targets the model object reached through ModelLocator, not the body root.
            // CharacterModel on that object supplies the renderers, and ModelSkinController holds
            // the skins list.
            GameObject model = prefab.GetComponentInChildren<ModelLocator>().modelTransform.gameObject;
            CharacterModel charModel = model.GetComponent<CharacterModel>();
            ModelSkinController skinController = model.GetComponent<ModelSkinController>();

            // newRenderers starts as a copy of the model's base renderer infos, so any renderer
            // the skin does not touch keeps its default material. Only indices 0 and 1 are
            // changed.
            CharacterModel.RendererInfo[] baseRenderers = charModel.baseRendererInfos;
            CharacterModel.RendererInfo[] newRenderers = new CharacterModel.RendererInfo[baseRenderers.Length];
            baseRenderers.CopyTo(newRenderers, 0);
            // Index 0 gets the cloned material. In MeshReplacements below,
            // baseRenderers[0].renderer also gets the bundle's "body" mesh.
            newRenderers[0].defaultMaterial = uvMat;
            // Index 1 uses the bundle's "armor" material as is, without cloning the game shader,
            // and is paired with the "armor" mesh on the second renderer.
            newRenderers[1].defaultMaterial = SolaireAssetBundle.LoadAsset<Material>("armor");

            //new skindef
            LoadoutAPI.SkinDefInfo skinDefInfo = new LoadoutAPI.SkinDefInfo
            {
                BaseSkins = new SkinDef[] { skinController.skins[0] },
                GameObjectActivations = new SkinDef.GameObjectActivation[0],
                Icon = SolaireAssetBundle.LoadAsset<Sprite>("portrait"),
                MeshReplacements = new SkinDef.MeshReplacement[]
                {
                    new SkinDef.MeshReplacement{mesh = SolaireAssetBundle.LoadAsset<Mesh>("body"), renderer = baseRenderers[0].renderer},
                    new SkinDef.MeshReplacement{mesh = SolaireAssetBundle.LoadAsset<Mesh>("armor"), renderer = baseRenderers[1].renderer}
                },
                MinionSkinReplacements = new SkinDef.MinionSkinReplacement[0],
                Name = "PALADINBODY_SOLAIRE_SKIN_NAME",
                NameToken = "PALADINBODY_SOLAIRE_SKIN_NAME",
                ProjectileGhostReplacements = new SkinDef.ProjectileGhostReplacement[0],
                RendererInfos = newRenderers,
                RootObject = model,
                UnlockableName = "",
            };

            LoadoutAPI.CreateNewSkinDef(skinDefInfo);
            // Array.Resize allocates a new array one element longer, copies the old skins into it
            // and stores it back into the field through ref. The new last slot stays null until
            // the next line fills it. For example, 3 skins become 4 and this skin goes in index 3.
            Array.Resize<SkinDef>(ref skinController.skins, skinController.skins.Length + 1);
            // The SkinDefInfo names skins[0], read before the resize, as its base skin. Anything
            // the info does not replace therefore comes from the Paladin's first skin.
            skinController.skins[skinController.skins.Length - 1] = LoadoutAPI.CreateNewSkinDef(skinDefInfo);

            // Reads BodyCatalog's "skins" field by reflection through R2API.Utils. It is a jagged
            // array with one skin array per body index, and GetFieldValue hands back the array
            // object itself.
            SkinDef[][] skinDef = typeof(BodyCatalog).GetFieldValue<SkinDef[][]>("skins");
            // Array.Resize above gave skinController.skins a new array, while the catalog's
            // Paladin entry still points at the old one. This line points the entry at the current
            // array, and every later Add repeats it after its own resize.
            skinDef[BodyCatalog.FindBodyIndex(prefab)] = skinController.skins;
            // Stores the same outer array reference back into the field; the element change just
            // made already lives in that object.
            typeof(BodyCatalog).SetFieldValue<SkinDef[][]>("skins", skinDef);
        }

        // Follows AddSolaire's steps with the Artorias bundle. The second renderer uses the
        // bundle's "cloth" material and "cloth" mesh.
        public static void AddArtorias()
        {
            //create new material
            Material uvMat = UnityEngine.Object.Instantiate<Material>(Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial);
            //assign texture
            uvMat.SetColor("_Color", Color.white);
            uvMat.SetTexture("_MainTex", ArtoriasAssetBundle.LoadAsset<Material>("body").GetTexture("_MainTex"));
            // Emission color is RGB 0.3, 0.1, 0.4 at _EmPower 0.
            uvMat.SetColor("_EmColor", new Color(0.3f, 0.1f, 0.4f));
            uvMat.SetFloat("_EmPower", 0);
            uvMat.SetTexture("_EmTex", ArtoriasAssetBundle.LoadAsset<Material>("body").GetTexture("_EmissionMap"));
            uvMat.SetTexture("_NormalTex", ArtoriasAssetBundle.LoadAsset<Material>("body").GetTexture("_BumpMap"));
            uvMat.SetFloat("_NormalStrength", 1f);

            LanguageAPI.Add("PALADINBODY_ARTORIAS_SKIN_NAME", "Artorias");
            GameObject prefab = PaladinMod.PaladinPlugin.characterPrefab;
            GameObject model = prefab.GetComponentInChildren<ModelLocator>().modelTransform.gameObject;
            CharacterModel charModel = model.GetComponent<CharacterModel>();
            ModelSkinController skinController = model.GetComponent<ModelSkinController>();

            CharacterModel.RendererInfo[] baseRenderers = charModel.baseRendererInfos;
            CharacterModel.RendererInfo[] newRenderers = new CharacterModel.RendererInfo[baseRenderers.Length];
            baseRenderers.CopyTo(newRenderers, 0);
            newRenderers[0].defaultMaterial = uvMat;
            // This "cloth" comes from the Artorias bundle. AddGiantDad loads an asset of the same
            // name from a different bundle.
            newRenderers[1].defaultMaterial = ArtoriasAssetBundle.LoadAsset<Material>("cloth");

            //new skindef
            LoadoutAPI.SkinDefInfo skinDefInfo = new LoadoutAPI.SkinDefInfo
            {
                BaseSkins = new SkinDef[] { skinController.skins[0] },
                GameObjectActivations = new SkinDef.GameObjectActivation[0],
                Icon = ArtoriasAssetBundle.LoadAsset<Sprite>("portrait"),
                MeshReplacements = new SkinDef.MeshReplacement[]
                {
                    new SkinDef.MeshReplacement{mesh = ArtoriasAssetBundle.LoadAsset<Mesh>("body"), renderer = baseRenderers[0].renderer},
                    new SkinDef.MeshReplacement{mesh = ArtoriasAssetBundle.LoadAsset<Mesh>("cloth"), renderer = baseRenderers[1].renderer}
                },
                MinionSkinReplacements = new SkinDef.MinionSkinReplacement[0],
                Name = "PALADINBODY_ARTORIAS_SKIN_NAME",
                NameToken = "PALADINBODY_ARTORIAS_SKIN_NAME",
                ProjectileGhostReplacements = new SkinDef.ProjectileGhostReplacement[0],
                RendererInfos = newRenderers,
                RootObject = model,
                UnlockableName = "",
            };

            LoadoutAPI.CreateNewSkinDef(skinDefInfo);
            // When AddSolaire ran first in the same hook call, this slot follows Solaire's.
            Array.Resize<SkinDef>(ref skinController.skins, skinController.skins.Length + 1);
            skinController.skins[skinController.skins.Length - 1] = LoadoutAPI.CreateNewSkinDef(skinDefInfo);

            SkinDef[][] skinDef = typeof(BodyCatalog).GetFieldValue<SkinDef[][]>("skins");
            // Rewrites the Paladin catalog entry so it points at the array just grown here, not
            // the one AddSolaire left.
            skinDef[BodyCatalog.FindBodyIndex(prefab)] = skinController.skins;
            typeof(BodyCatalog).SetFieldValue<SkinDef[][]>("skins", skinDef);
        }

        // Follows AddSolaire's steps with the Faraam bundle. The second renderer's material and
        // mesh are both named "fur".
        public static void AddFaraam()
        {
            //create new material
            Material uvMat = UnityEngine.Object.Instantiate<Material>(Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial);
            //assign texture
            uvMat.SetColor("_Color", Color.white);
            uvMat.SetTexture("_MainTex", FaraamAssetBundle.LoadAsset<Material>("body").GetTexture("_MainTex"));
            // Cyan emission color at _EmPower 0.
            uvMat.SetColor("_EmColor", Color.cyan);
            uvMat.SetFloat("_EmPower", 0);
            uvMat.SetTexture("_EmTex", FaraamAssetBundle.LoadAsset<Material>("body").GetTexture("_EmissionMap"));
            uvMat.SetTexture("_NormalTex", FaraamAssetBundle.LoadAsset<Material>("body").GetTexture("_BumpMap"));
            uvMat.SetFloat("_NormalStrength", 1f);

            LanguageAPI.Add("PALADINBODY_FARAAM_SKIN_NAME", "Faraam");
            GameObject prefab = PaladinMod.PaladinPlugin.characterPrefab;
            GameObject model = prefab.GetComponentInChildren<ModelLocator>().modelTransform.gameObject;
            CharacterModel charModel = model.GetComponent<CharacterModel>();
            ModelSkinController skinController = model.GetComponent<ModelSkinController>();

            CharacterModel.RendererInfo[] baseRenderers = charModel.baseRendererInfos;
            CharacterModel.RendererInfo[] newRenderers = new CharacterModel.RendererInfo[baseRenderers.Length];
            baseRenderers.CopyTo(newRenderers, 0);
            newRenderers[0].defaultMaterial = uvMat;
            // The "fur" material is used uncloned, as in every Add method's second renderer.
            newRenderers[1].defaultMaterial = FaraamAssetBundle.LoadAsset<Material>("fur");

            //new skindef
            LoadoutAPI.SkinDefInfo skinDefInfo = new LoadoutAPI.SkinDefInfo
            {
                BaseSkins = new SkinDef[] { skinController.skins[0] },
                GameObjectActivations = new SkinDef.GameObjectActivation[0],
                Icon = FaraamAssetBundle.LoadAsset<Sprite>("portrait"),
                MeshReplacements = new SkinDef.MeshReplacement[]
                {
                    new SkinDef.MeshReplacement{mesh = FaraamAssetBundle.LoadAsset<Mesh>("body"), renderer = baseRenderers[0].renderer},
                    new SkinDef.MeshReplacement{mesh = FaraamAssetBundle.LoadAsset<Mesh>("fur"), renderer = baseRenderers[1].renderer}
                },
                MinionSkinReplacements = new SkinDef.MinionSkinReplacement[0],
                Name = "PALADINBODY_FARAAM_SKIN_NAME",
                NameToken = "PALADINBODY_FARAAM_SKIN_NAME",
                ProjectileGhostReplacements = new SkinDef.ProjectileGhostReplacement[0],
                RendererInfos = newRenderers,
                RootObject = model,
                UnlockableName = "",
            };

            LoadoutAPI.CreateNewSkinDef(skinDefInfo);
            Array.Resize<SkinDef>(ref skinController.skins, skinController.skins.Length + 1);
            skinController.skins[skinController.skins.Length - 1] = LoadoutAPI.CreateNewSkinDef(skinDefInfo);

            SkinDef[][] skinDef = typeof(BodyCatalog).GetFieldValue<SkinDef[][]>("skins");
            skinDef[BodyCatalog.FindBodyIndex(prefab)] = skinController.skins;
            typeof(BodyCatalog).SetFieldValue<SkinDef[][]>("skins", skinDef);
        }

        // Follows AddSolaire's steps with the Ornstein bundle. The second renderer's material and
        // mesh are both named "hair".
        public static void AddOrnstein()
        {
            //create new material
            Material uvMat = UnityEngine.Object.Instantiate<Material>(Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial);
            //assign texture
            uvMat.SetColor("_Color", Color.white);
            uvMat.SetTexture("_MainTex", OrnsteinAssetBundle.LoadAsset<Material>("body").GetTexture("_MainTex"));
            // Uses the same yellow emission at zero power as AddSolaire and AddGiantDad.
            uvMat.SetColor("_EmColor", Color.yellow);
            uvMat.SetFloat("_EmPower", 0);
            uvMat.SetTexture("_EmTex", OrnsteinAssetBundle.LoadAsset<Material>("body").GetTexture("_EmissionMap"));
            uvMat.SetTexture("_NormalTex", OrnsteinAssetBundle.LoadAsset<Material>("body").GetTexture("_BumpMap"));
            uvMat.SetFloat("_NormalStrength", 1f);

            LanguageAPI.Add("PALADINBODY_ORNSTEIN_SKIN_NAME", "Ornstein");
            GameObject prefab = PaladinMod.PaladinPlugin.characterPrefab;
            GameObject model = prefab.GetComponentInChildren<ModelLocator>().modelTransform.gameObject;
            CharacterModel charModel = model.GetComponent<CharacterModel>();
            ModelSkinController skinController = model.GetComponent<ModelSkinController>();

            CharacterModel.RendererInfo[] baseRenderers = charModel.baseRendererInfos;
            CharacterModel.RendererInfo[] newRenderers = new CharacterModel.RendererInfo[baseRenderers.Length];
            baseRenderers.CopyTo(newRenderers, 0);
            newRenderers[0].defaultMaterial = uvMat;
            newRenderers[1].defaultMaterial = OrnsteinAssetBundle.LoadAsset<Material>("hair");

            //new skindef
            LoadoutAPI.SkinDefInfo skinDefInfo = new LoadoutAPI.SkinDefInfo
            {
                BaseSkins = new SkinDef[] { skinController.skins[0] },
                GameObjectActivations = new SkinDef.GameObjectActivation[0],
                Icon = OrnsteinAssetBundle.LoadAsset<Sprite>("portrait"),
                MeshReplacements = new SkinDef.MeshReplacement[]
                {
                    new SkinDef.MeshReplacement{mesh = OrnsteinAssetBundle.LoadAsset<Mesh>("body"), renderer = baseRenderers[0].renderer},
                    new SkinDef.MeshReplacement{mesh = OrnsteinAssetBundle.LoadAsset<Mesh>("hair"), renderer = baseRenderers[1].renderer}
                },
                MinionSkinReplacements = new SkinDef.MinionSkinReplacement[0],
                Name = "PALADINBODY_ORNSTEIN_SKIN_NAME",
                NameToken = "PALADINBODY_ORNSTEIN_SKIN_NAME",
                ProjectileGhostReplacements = new SkinDef.ProjectileGhostReplacement[0],
                RendererInfos = newRenderers,
                RootObject = model,
                UnlockableName = "",
            };

            LoadoutAPI.CreateNewSkinDef(skinDefInfo);
            Array.Resize<SkinDef>(ref skinController.skins, skinController.skins.Length + 1);
            skinController.skins[skinController.skins.Length - 1] = LoadoutAPI.CreateNewSkinDef(skinDefInfo);

            SkinDef[][] skinDef = typeof(BodyCatalog).GetFieldValue<SkinDef[][]>("skins");
            skinDef[BodyCatalog.FindBodyIndex(prefab)] = skinController.skins;
            typeof(BodyCatalog).SetFieldValue<SkinDef[][]>("skins", skinDef);
        }

        // Differs from the other skins in two ways. Its textures come from a material named
        // "knight" instead of "body", and its first mesh name comes from the BlackknightWP config
        // value. The second renderer's material and mesh are both named "skirt".
        public static void AddBlackKnight()
        {
            //create new material
            Material uvMat = UnityEngine.Object.Instantiate<Material>(Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial);
            //assign texture
            uvMat.SetColor("_Color", Color.white);
            // The "knight" material supplies all three maps copied into the clone, under the same
            // source property names as the other skins.
            uvMat.SetTexture("_MainTex", BlackKnightAssetBundle.LoadAsset<Material>("knight").GetTexture("_MainTex"));
            // White emission at _EmPower 0, the same values AddHavel and AddWraith use.
            uvMat.SetColor("_EmColor", Color.white);
            uvMat.SetFloat("_EmPower", 0);
            uvMat.SetTexture("_EmTex", BlackKnightAssetBundle.LoadAsset<Material>("knight").GetTexture("_EmissionMap"));
            uvMat.SetTexture("_NormalTex", BlackKnightAssetBundle.LoadAsset<Material>("knight").GetTexture("_BumpMap"));
            uvMat.SetFloat("_NormalStrength", 1f);

            LanguageAPI.Add("PALADINBODY_BLACKKNIGHT_SKIN_NAME", "Black Knight");
            GameObject prefab = PaladinMod.PaladinPlugin.characterPrefab;
            GameObject model = prefab.GetComponentInChildren<ModelLocator>().modelTransform.gameObject;
            CharacterModel charModel = model.GetComponent<CharacterModel>();
            ModelSkinController skinController = model.GetComponent<ModelSkinController>();

            CharacterModel.RendererInfo[] baseRenderers = charModel.baseRendererInfos;
            CharacterModel.RendererInfo[] newRenderers = new CharacterModel.RendererInfo[baseRenderers.Length];
            baseRenderers.CopyTo(newRenderers, 0);
            newRenderers[0].defaultMaterial = uvMat;
            // In MeshReplacements below, the first renderer's mesh is loaded by the name in
            // BlackknightWP.Value, for example the default "BKGA". Changing that config entry
            // swaps the whole first mesh, while its material stays the cloned "knight" one.
            newRenderers[1].defaultMaterial = BlackKnightAssetBundle.LoadAsset<Material>("skirt");

            //new skindef
            LoadoutAPI.SkinDefInfo skinDefInfo = new LoadoutAPI.SkinDefInfo
            {
                BaseSkins = new SkinDef[] { skinController.skins[0] },
                GameObjectActivations = new SkinDef.GameObjectActivation[0],
                Icon = BlackKnightAssetBundle.LoadAsset<Sprite>("portrait"),
                MeshReplacements = new SkinDef.MeshReplacement[]
                {
                    new SkinDef.MeshReplacement{mesh = BlackKnightAssetBundle.LoadAsset<Mesh>(BlackknightWP.Value), renderer = baseRenderers[0].renderer},
                    new SkinDef.MeshReplacement{mesh = BlackKnightAssetBundle.LoadAsset<Mesh>("skirt"), renderer = baseRenderers[1].renderer}
                },
                MinionSkinReplacements = new SkinDef.MinionSkinReplacement[0],
                Name = "PALADINBODY_BLACKKNIGHT_SKIN_NAME",
                NameToken = "PALADINBODY_BLACKKNIGHT_SKIN_NAME",
                ProjectileGhostReplacements = new SkinDef.ProjectileGhostReplacement[0],
                RendererInfos = newRenderers,
                RootObject = model,
                UnlockableName = "",
            };

            LoadoutAPI.CreateNewSkinDef(skinDefInfo);
            Array.Resize<SkinDef>(ref skinController.skins, skinController.skins.Length + 1);
            skinController.skins[skinController.skins.Length - 1] = LoadoutAPI.CreateNewSkinDef(skinDefInfo);

            SkinDef[][] skinDef = typeof(BodyCatalog).GetFieldValue<SkinDef[][]>("skins");
            // The catalog entry is rewritten here as in every Add, so a weapon mesh picked through
            // config still lands in the array the catalog holds.
            skinDef[BodyCatalog.FindBodyIndex(prefab)] = skinController.skins;
            typeof(BodyCatalog).SetFieldValue<SkinDef[][]>("skins", skinDef);
        }

        // Follows AddSolaire's steps with the Gwyn bundle. The second renderer's material and mesh
        // are both named "beard".
        public static void AddGwyn()
        {
            //create new material
            Material uvMat = UnityEngine.Object.Instantiate<Material>(Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial);
            //assign texture
            uvMat.SetColor("_Color", Color.white);
            uvMat.SetTexture("_MainTex", GwynAssetBundle.LoadAsset<Material>("body").GetTexture("_MainTex"));
            // Emission RGB 0.9, 0.6, 0.3 at _EmPower 0. AddRingedKnight and AddAbyssWatcher set
            // this same color.
            uvMat.SetColor("_EmColor", new Color(0.9f, 0.6f, 0.3f));
            uvMat.SetFloat("_EmPower", 0);
            uvMat.SetTexture("_EmTex", GwynAssetBundle.LoadAsset<Material>("body").GetTexture("_EmissionMap"));
            uvMat.SetTexture("_NormalTex", GwynAssetBundle.LoadAsset<Material>("body").GetTexture("_BumpMap"));
            uvMat.SetFloat("_NormalStrength", 1f);

            // The display text contains a comma but is registered as one string for this token.
            LanguageAPI.Add("PALADINBODY_GWYN_SKIN_NAME", "Gwyn, Lord of Cinder");
            GameObject prefab = PaladinMod.PaladinPlugin.characterPrefab;
            GameObject model = prefab.GetComponentInChildren<ModelLocator>().modelTransform.gameObject;
            CharacterModel charModel = model.GetComponent<CharacterModel>();
            ModelSkinController skinController = model.GetComponent<ModelSkinController>();

            CharacterModel.RendererInfo[] baseRenderers = charModel.baseRendererInfos;
            CharacterModel.RendererInfo[] newRenderers = new CharacterModel.RendererInfo[baseRenderers.Length];
            baseRenderers.CopyTo(newRenderers, 0);
            newRenderers[0].defaultMaterial = uvMat;
            newRenderers[1].defaultMaterial = GwynAssetBundle.LoadAsset<Material>("beard");

            //new skindef
            LoadoutAPI.SkinDefInfo skinDefInfo = new LoadoutAPI.SkinDefInfo
            {
                BaseSkins = new SkinDef[] { skinController.skins[0] },
                GameObjectActivations = new SkinDef.GameObjectActivation[0],
                Icon = GwynAssetBundle.LoadAsset<Sprite>("portrait"),
                MeshReplacements = new SkinDef.MeshReplacement[]
                {
                    new SkinDef.MeshReplacement{mesh = GwynAssetBundle.LoadAsset<Mesh>("body"), renderer = baseRenderers[0].renderer},
                    new SkinDef.MeshReplacement{mesh = GwynAssetBundle.LoadAsset<Mesh>("beard"), renderer = baseRenderers[1].renderer}
                },
                MinionSkinReplacements = new SkinDef.MinionSkinReplacement[0],
                Name = "PALADINBODY_GWYN_SKIN_NAME",
                NameToken = "PALADINBODY_GWYN_SKIN_NAME",
                ProjectileGhostReplacements = new SkinDef.ProjectileGhostReplacement[0],
                RendererInfos = newRenderers,
                RootObject = model,
                UnlockableName = "",
            };

            LoadoutAPI.CreateNewSkinDef(skinDefInfo);
            Array.Resize<SkinDef>(ref skinController.skins, skinController.skins.Length + 1);
            skinController.skins[skinController.skins.Length - 1] = LoadoutAPI.CreateNewSkinDef(skinDefInfo);

            SkinDef[][] skinDef = typeof(BodyCatalog).GetFieldValue<SkinDef[][]>("skins");
            skinDef[BodyCatalog.FindBodyIndex(prefab)] = skinController.skins;
            typeof(BodyCatalog).SetFieldValue<SkinDef[][]>("skins", skinDef);
        }

        // Follows AddSolaire's steps with the Pursuer bundle. The second renderer's material and
        // mesh are both named "mail".
        public static void AddPursuer()
        {
            //create new material
            Material uvMat = UnityEngine.Object.Instantiate<Material>(Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial);
            //assign texture
            uvMat.SetColor("_Color", Color.white);
            uvMat.SetTexture("_MainTex", PursuerAssetBundle.LoadAsset<Material>("body").GetTexture("_MainTex"));
            // Red emission color at _EmPower 1.4. Only this method and AddRingedKnight set a
            // nonzero power.
            uvMat.SetColor("_EmColor", Color.red);
            uvMat.SetFloat("_EmPower", 1.4f);
            uvMat.SetTexture("_EmTex", PursuerAssetBundle.LoadAsset<Material>("body").GetTexture("_EmissionMap"));
            uvMat.SetTexture("_NormalTex", PursuerAssetBundle.LoadAsset<Material>("body").GetTexture("_BumpMap"));
            uvMat.SetFloat("_NormalStrength", 1f);

            LanguageAPI.Add("PALADINBODY_PURSUER_SKIN_NAME", "Pursuer");
            GameObject prefab = PaladinMod.PaladinPlugin.characterPrefab;
            GameObject model = prefab.GetComponentInChildren<ModelLocator>().modelTransform.gameObject;
            CharacterModel charModel = model.GetComponent<CharacterModel>();
            ModelSkinController skinController = model.GetComponent<ModelSkinController>();

            CharacterModel.RendererInfo[] baseRenderers = charModel.baseRendererInfos;
            CharacterModel.RendererInfo[] newRenderers = new CharacterModel.RendererInfo[baseRenderers.Length];
            baseRenderers.CopyTo(newRenderers, 0);
            newRenderers[0].defaultMaterial = uvMat;
            newRenderers[1].defaultMaterial = PursuerAssetBundle.LoadAsset<Material>("mail");

            //new skindef
            LoadoutAPI.SkinDefInfo skinDefInfo = new LoadoutAPI.SkinDefInfo
            {
                BaseSkins = new SkinDef[] { skinController.skins[0] },
                GameObjectActivations = new SkinDef.GameObjectActivation[0],
                Icon = PursuerAssetBundle.LoadAsset<Sprite>("portrait"),
                MeshReplacements = new SkinDef.MeshReplacement[]
                {
                    new SkinDef.MeshReplacement{mesh = PursuerAssetBundle.LoadAsset<Mesh>("body"), renderer = baseRenderers[0].renderer},
                    new SkinDef.MeshReplacement{mesh = PursuerAssetBundle.LoadAsset<Mesh>("mail"), renderer = baseRenderers[1].renderer}
                },
                MinionSkinReplacements = new SkinDef.MinionSkinReplacement[0],
                Name = "PALADINBODY_PURSUER_SKIN_NAME",
                NameToken = "PALADINBODY_PURSUER_SKIN_NAME",
                ProjectileGhostReplacements = new SkinDef.ProjectileGhostReplacement[0],
                RendererInfos = newRenderers,
                RootObject = model,
                UnlockableName = "",
            };

            LoadoutAPI.CreateNewSkinDef(skinDefInfo);
            Array.Resize<SkinDef>(ref skinController.skins, skinController.skins.Length + 1);
            skinController.skins[skinController.skins.Length - 1] = LoadoutAPI.CreateNewSkinDef(skinDefInfo);

            SkinDef[][] skinDef = typeof(BodyCatalog).GetFieldValue<SkinDef[][]>("skins");
            skinDef[BodyCatalog.FindBodyIndex(prefab)] = skinController.skins;
            typeof(BodyCatalog).SetFieldValue<SkinDef[][]>("skins", skinDef);
        }

        // Follows AddSolaire's steps with the Giant Dad bundle, using a second-renderer asset
        // named "cloth" as AddArtorias does.
        public static void AddGiantDad()
        {
            //create new material
            Material uvMat = UnityEngine.Object.Instantiate<Material>(Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial);
            //assign texture
            uvMat.SetColor("_Color", Color.white);
            uvMat.SetTexture("_MainTex", GiantDadAssetBundle.LoadAsset<Material>("body").GetTexture("_MainTex"));
            // Yellow emission at zero power, matching AddSolaire and AddOrnstein.
            uvMat.SetColor("_EmColor", Color.yellow);
            uvMat.SetFloat("_EmPower", 0);
            uvMat.SetTexture("_EmTex", GiantDadAssetBundle.LoadAsset<Material>("body").GetTexture("_EmissionMap"));
            uvMat.SetTexture("_NormalTex", GiantDadAssetBundle.LoadAsset<Material>("body").GetTexture("_BumpMap"));
            uvMat.SetFloat("_NormalStrength", 1f);

            LanguageAPI.Add("PALADINBODY_GIANTDAD_SKIN_NAME", "Giant Dad");
            GameObject prefab = PaladinMod.PaladinPlugin.characterPrefab;
            GameObject model = prefab.GetComponentInChildren<ModelLocator>().modelTransform.gameObject;
            CharacterModel charModel = model.GetComponent<CharacterModel>();
            ModelSkinController skinController = model.GetComponent<ModelSkinController>();

            CharacterModel.RendererInfo[] baseRenderers = charModel.baseRendererInfos;
            CharacterModel.RendererInfo[] newRenderers = new CharacterModel.RendererInfo[baseRenderers.Length];
            baseRenderers.CopyTo(newRenderers, 0);
            newRenderers[0].defaultMaterial = uvMat;
            newRenderers[1].defaultMaterial = GiantDadAssetBundle.LoadAsset<Material>("cloth");

            //new skindef
            LoadoutAPI.SkinDefInfo skinDefInfo = new LoadoutAPI.SkinDefInfo
            {
                BaseSkins = new SkinDef[] { skinController.skins[0] },
                GameObjectActivations = new SkinDef.GameObjectActivation[0],
                Icon = GiantDadAssetBundle.LoadAsset<Sprite>("portrait"),
                MeshReplacements = new SkinDef.MeshReplacement[]
                {
                    new SkinDef.MeshReplacement{mesh = GiantDadAssetBundle.LoadAsset<Mesh>("body"), renderer = baseRenderers[0].renderer},
                    new SkinDef.MeshReplacement{mesh = GiantDadAssetBundle.LoadAsset<Mesh>("cloth"), renderer = baseRenderers[1].renderer}
                },
                MinionSkinReplacements = new SkinDef.MinionSkinReplacement[0],
                Name = "PALADINBODY_GIANTDAD_SKIN_NAME",
                NameToken = "PALADINBODY_GIANTDAD_SKIN_NAME",
                ProjectileGhostReplacements = new SkinDef.ProjectileGhostReplacement[0],
                RendererInfos = newRenderers,
                RootObject = model,
                UnlockableName = "",
            };

            LoadoutAPI.CreateNewSkinDef(skinDefInfo);
            Array.Resize<SkinDef>(ref skinController.skins, skinController.skins.Length + 1);
            skinController.skins[skinController.skins.Length - 1] = LoadoutAPI.CreateNewSkinDef(skinDefInfo);

            SkinDef[][] skinDef = typeof(BodyCatalog).GetFieldValue<SkinDef[][]>("skins");
            skinDef[BodyCatalog.FindBodyIndex(prefab)] = skinController.skins;
            typeof(BodyCatalog).SetFieldValue<SkinDef[][]>("skins", skinDef);
        }

        // Follows AddSolaire's steps with the Havel bundle. The second renderer's material and
        // mesh are both named "chains".
        public static void AddHavel()
        {
            //create new material
            Material uvMat = UnityEngine.Object.Instantiate<Material>(Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial);
            //assign texture
            uvMat.SetColor("_Color", Color.white);
            uvMat.SetTexture("_MainTex", HavelAssetBundle.LoadAsset<Material>("body").GetTexture("_MainTex"));
            // White emission at _EmPower 0.
            uvMat.SetColor("_EmColor", Color.white);
            uvMat.SetFloat("_EmPower", 0);
            uvMat.SetTexture("_EmTex", HavelAssetBundle.LoadAsset<Material>("body").GetTexture("_EmissionMap"));
            uvMat.SetTexture("_NormalTex", HavelAssetBundle.LoadAsset<Material>("body").GetTexture("_BumpMap"));
            uvMat.SetFloat("_NormalStrength", 1f);

            LanguageAPI.Add("PALADINBODY_HAVEL_SKIN_NAME", "Havel");
            GameObject prefab = PaladinMod.PaladinPlugin.characterPrefab;
            GameObject model = prefab.GetComponentInChildren<ModelLocator>().modelTransform.gameObject;
            CharacterModel charModel = model.GetComponent<CharacterModel>();
            ModelSkinController skinController = model.GetComponent<ModelSkinController>();

            CharacterModel.RendererInfo[] baseRenderers = charModel.baseRendererInfos;
            CharacterModel.RendererInfo[] newRenderers = new CharacterModel.RendererInfo[baseRenderers.Length];
            baseRenderers.CopyTo(newRenderers, 0);
            newRenderers[0].defaultMaterial = uvMat;
            newRenderers[1].defaultMaterial = HavelAssetBundle.LoadAsset<Material>("chains");

            //new skindef
            LoadoutAPI.SkinDefInfo skinDefInfo = new LoadoutAPI.SkinDefInfo
            {
                BaseSkins = new SkinDef[] { skinController.skins[0] },
                GameObjectActivations = new SkinDef.GameObjectActivation[0],
                Icon = HavelAssetBundle.LoadAsset<Sprite>("portrait"),
                MeshReplacements = new SkinDef.MeshReplacement[]
                {
                    new SkinDef.MeshReplacement{mesh = HavelAssetBundle.LoadAsset<Mesh>("body"), renderer = baseRenderers[0].renderer},
                    new SkinDef.MeshReplacement{mesh = HavelAssetBundle.LoadAsset<Mesh>("chains"), renderer = baseRenderers[1].renderer}
                },
                MinionSkinReplacements = new SkinDef.MinionSkinReplacement[0],
                Name = "PALADINBODY_HAVEL_SKIN_NAME",
                NameToken = "PALADINBODY_HAVEL_SKIN_NAME",
                ProjectileGhostReplacements = new SkinDef.ProjectileGhostReplacement[0],
                RendererInfos = newRenderers,
                RootObject = model,
                UnlockableName = "",
            };

            LoadoutAPI.CreateNewSkinDef(skinDefInfo);
            Array.Resize<SkinDef>(ref skinController.skins, skinController.skins.Length + 1);
            skinController.skins[skinController.skins.Length - 1] = LoadoutAPI.CreateNewSkinDef(skinDefInfo);

            SkinDef[][] skinDef = typeof(BodyCatalog).GetFieldValue<SkinDef[][]>("skins");
            skinDef[BodyCatalog.FindBodyIndex(prefab)] = skinController.skins;
            typeof(BodyCatalog).SetFieldValue<SkinDef[][]>("skins", skinDef);
        }

        // Follows AddSolaire's steps with the Wraith bundle. The second renderer's material and
        // mesh are both named "skull".
        public static void AddWraith()
        {
            //create new material
            Material uvMat = UnityEngine.Object.Instantiate<Material>(Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial);
            //assign texture
            uvMat.SetColor("_Color", Color.white);
            uvMat.SetTexture("_MainTex", WraithAssetBundle.LoadAsset<Material>("body").GetTexture("_MainTex"));
            uvMat.SetColor("_EmColor", Color.white);
            uvMat.SetFloat("_EmPower", 0);
            uvMat.SetTexture("_EmTex", WraithAssetBundle.LoadAsset<Material>("body").GetTexture("_EmissionMap"));
            uvMat.SetTexture("_NormalTex", WraithAssetBundle.LoadAsset<Material>("body").GetTexture("_BumpMap"));
            uvMat.SetFloat("_NormalStrength", 1f);

            // The token is spelled DARKWRAITH, while the bundle field and method say Wraith and
            // the toggle says Darkwraith. Only this token links the skin to its display text.
            LanguageAPI.Add("PALADINBODY_DARKWRAITH_SKIN_NAME", "Darkwraith");
            GameObject prefab = PaladinMod.PaladinPlugin.characterPrefab;
            GameObject model = prefab.GetComponentInChildren<ModelLocator>().modelTransform.gameObject;
            CharacterModel charModel = model.GetComponent<CharacterModel>();
            ModelSkinController skinController = model.GetComponent<ModelSkinController>();

            CharacterModel.RendererInfo[] baseRenderers = charModel.baseRendererInfos;
            CharacterModel.RendererInfo[] newRenderers = new CharacterModel.RendererInfo[baseRenderers.Length];
            baseRenderers.CopyTo(newRenderers, 0);
            newRenderers[0].defaultMaterial = uvMat;
            newRenderers[1].defaultMaterial = WraithAssetBundle.LoadAsset<Material>("skull");

            //new skindef
            LoadoutAPI.SkinDefInfo skinDefInfo = new LoadoutAPI.SkinDefInfo
            {
                BaseSkins = new SkinDef[] { skinController.skins[0] },
                GameObjectActivations = new SkinDef.GameObjectActivation[0],
                Icon = WraithAssetBundle.LoadAsset<Sprite>("portrait"),
                MeshReplacements = new SkinDef.MeshReplacement[]
                {
                    new SkinDef.MeshReplacement{mesh = WraithAssetBundle.LoadAsset<Mesh>("body"), renderer = baseRenderers[0].renderer},
                    new SkinDef.MeshReplacement{mesh = WraithAssetBundle.LoadAsset<Mesh>("skull"), renderer = baseRenderers[1].renderer}
                },
                MinionSkinReplacements = new SkinDef.MinionSkinReplacement[0],
                Name = "PALADINBODY_DARKWRAITH_SKIN_NAME",
                NameToken = "PALADINBODY_DARKWRAITH_SKIN_NAME",
                ProjectileGhostReplacements = new SkinDef.ProjectileGhostReplacement[0],
                RendererInfos = newRenderers,
                RootObject = model,
                UnlockableName = "",
            };

            LoadoutAPI.CreateNewSkinDef(skinDefInfo);
            Array.Resize<SkinDef>(ref skinController.skins, skinController.skins.Length + 1);
            skinController.skins[skinController.skins.Length - 1] = LoadoutAPI.CreateNewSkinDef(skinDefInfo);

            SkinDef[][] skinDef = typeof(BodyCatalog).GetFieldValue<SkinDef[][]>("skins");
            skinDef[BodyCatalog.FindBodyIndex(prefab)] = skinController.skins;
            typeof(BodyCatalog).SetFieldValue<SkinDef[][]>("skins", skinDef);
        }

        // Combines two special cases from other skins. Like AddBlackKnight, its first mesh name
        // comes from a config value, RingedknightWP. Like AddPursuer, its _EmPower is 1.4.
        // Textures come from "body", and the second renderer uses "cape".
        public static void AddRingedKnight()
        {
            //create new material
            Material uvMat = UnityEngine.Object.Instantiate<Material>(Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial);
            //assign texture
            uvMat.SetColor("_Color", Color.white);
            uvMat.SetTexture("_MainTex", RingedKnightAssetBundle.LoadAsset<Material>("body").GetTexture("_MainTex"));
            // The 0.9, 0.6, 0.3 color matches AddGwyn, but here the power is 1.4 rather than 0.
            uvMat.SetColor("_EmColor", new Color(0.9f, 0.6f, 0.3f));
            uvMat.SetFloat("_EmPower", 1.4f);
            uvMat.SetTexture("_EmTex", RingedKnightAssetBundle.LoadAsset<Material>("body").GetTexture("_EmissionMap"));
            uvMat.SetTexture("_NormalTex", RingedKnightAssetBundle.LoadAsset<Material>("body").GetTexture("_BumpMap"));
            uvMat.SetFloat("_NormalStrength", 1f);

            LanguageAPI.Add("PALADINBODY_RINGEDKNIGHT_SKIN_NAME", "Ringed Knight");
            GameObject prefab = PaladinMod.PaladinPlugin.characterPrefab;
            GameObject model = prefab.GetComponentInChildren<ModelLocator>().modelTransform.gameObject;
            CharacterModel charModel = model.GetComponent<CharacterModel>();
            ModelSkinController skinController = model.GetComponent<ModelSkinController>();

            CharacterModel.RendererInfo[] baseRenderers = charModel.baseRendererInfos;
            CharacterModel.RendererInfo[] newRenderers = new CharacterModel.RendererInfo[baseRenderers.Length];
            baseRenderers.CopyTo(newRenderers, 0);
            newRenderers[0].defaultMaterial = uvMat;
            // This "cape" is loaded from the Ringed Knight bundle. AddAbyssWatcher's asset of the
            // same name comes from its own bundle, so the two are separate assets.
            newRenderers[1].defaultMaterial = RingedKnightAssetBundle.LoadAsset<Material>("cape");

            //new skindef
            LoadoutAPI.SkinDefInfo skinDefInfo = new LoadoutAPI.SkinDefInfo
            {
                BaseSkins = new SkinDef[] { skinController.skins[0] },
                GameObjectActivations = new SkinDef.GameObjectActivation[0],
                Icon = RingedKnightAssetBundle.LoadAsset<Sprite>("portrait"),
                MeshReplacements = new SkinDef.MeshReplacement[]
                {
                    new SkinDef.MeshReplacement{mesh = RingedKnightAssetBundle.LoadAsset<Mesh>(RingedknightWP.Value), renderer = baseRenderers[0].renderer},
                    new SkinDef.MeshReplacement{mesh = RingedKnightAssetBundle.LoadAsset<Mesh>("cape"), renderer = baseRenderers[1].renderer}
                },
                MinionSkinReplacements = new SkinDef.MinionSkinReplacement[0],
                Name = "PALADINBODY_RINGEDKNIGHT_SKIN_NAME",
                NameToken = "PALADINBODY_RINGEDKNIGHT_SKIN_NAME",
                ProjectileGhostReplacements = new SkinDef.ProjectileGhostReplacement[0],
                RendererInfos = newRenderers,
                RootObject = model,
                UnlockableName = "",
            };

            LoadoutAPI.CreateNewSkinDef(skinDefInfo);
            Array.Resize<SkinDef>(ref skinController.skins, skinController.skins.Length + 1);
            // The RingedknightWP-selected mesh ends up in this new SkinDef, after the preceding
            // enabled skins.
            skinController.skins[skinController.skins.Length - 1] = LoadoutAPI.CreateNewSkinDef(skinDefInfo);

            SkinDef[][] skinDef = typeof(BodyCatalog).GetFieldValue<SkinDef[][]>("skins");
            skinDef[BodyCatalog.FindBodyIndex(prefab)] = skinController.skins;
            typeof(BodyCatalog).SetFieldValue<SkinDef[][]>("skins", skinDef);
        }    

        // The hook calls this method last, so when enabled its skin ends up last in the Paladin's
        // skin array. It follows AddSolaire's steps with "body" and "cape" assets from its own
        // bundle.
        public static void AddAbyssWatcher()
        {
            //create new material
            Material uvMat = UnityEngine.Object.Instantiate<Material>(Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial);
            //assign texture
            uvMat.SetColor("_Color", Color.white);
            uvMat.SetTexture("_MainTex", AbyssWatcherAssetBundle.LoadAsset<Material>("body").GetTexture("_MainTex"));
            // The 0.9, 0.6, 0.3 color at _EmPower 0 matches AddGwyn's values.
            uvMat.SetColor("_EmColor", new Color(0.9f, 0.6f, 0.3f));
            uvMat.SetFloat("_EmPower", 0);
            uvMat.SetTexture("_EmTex", AbyssWatcherAssetBundle.LoadAsset<Material>("body").GetTexture("_EmissionMap"));
            uvMat.SetTexture("_NormalTex", AbyssWatcherAssetBundle.LoadAsset<Material>("body").GetTexture("_BumpMap"));
            uvMat.SetFloat("_NormalStrength", 1f);

            LanguageAPI.Add("PALADINBODY_ABYSSWATCHER_SKIN_NAME", "Abyss Watcher");
            GameObject prefab = PaladinMod.PaladinPlugin.characterPrefab;
            GameObject model = prefab.GetComponentInChildren<ModelLocator>().modelTransform.gameObject;
            CharacterModel charModel = model.GetComponent<CharacterModel>();
            ModelSkinController skinController = model.GetComponent<ModelSkinController>();

            CharacterModel.RendererInfo[] baseRenderers = charModel.baseRendererInfos;
            CharacterModel.RendererInfo[] newRenderers = new CharacterModel.RendererInfo[baseRenderers.Length];
            baseRenderers.CopyTo(newRenderers, 0);
            newRenderers[0].defaultMaterial = uvMat;
            newRenderers[1].defaultMaterial = AbyssWatcherAssetBundle.LoadAsset<Material>("cape");

            //new skindef
            LoadoutAPI.SkinDefInfo skinDefInfo = new LoadoutAPI.SkinDefInfo
            {
                BaseSkins = new SkinDef[] { skinController.skins[0] },
                GameObjectActivations = new SkinDef.GameObjectActivation[0],
                Icon = AbyssWatcherAssetBundle.LoadAsset<Sprite>("portrait"),
                MeshReplacements = new SkinDef.MeshReplacement[]
                {
                    new SkinDef.MeshReplacement{mesh = AbyssWatcherAssetBundle.LoadAsset<Mesh>("body"), renderer = baseRenderers[0].renderer},
                    new SkinDef.MeshReplacement{mesh = AbyssWatcherAssetBundle.LoadAsset<Mesh>("cape"), renderer = baseRenderers[1].renderer}
                },
                MinionSkinReplacements = new SkinDef.MinionSkinReplacement[0],
                Name = "PALADINBODY_ABYSSWATCHER_SKIN_NAME",
                NameToken = "PALADINBODY_ABYSSWATCHER_SKIN_NAME",
                ProjectileGhostReplacements = new SkinDef.ProjectileGhostReplacement[0],
                RendererInfos = newRenderers,
                RootObject = model,
                UnlockableName = "",
            };

            LoadoutAPI.CreateNewSkinDef(skinDefInfo);
            Array.Resize<SkinDef>(ref skinController.skins, skinController.skins.Length + 1);
            skinController.skins[skinController.skins.Length - 1] = LoadoutAPI.CreateNewSkinDef(skinDefInfo);

            SkinDef[][] skinDef = typeof(BodyCatalog).GetFieldValue<SkinDef[][]>("skins");
            // After this write the catalog's Paladin entry and skinController.skins are the same
            // array, holding every skin added in this hook call.
            skinDef[BodyCatalog.FindBodyIndex(prefab)] = skinController.skins;
            typeof(BodyCatalog).SetFieldValue<SkinDef[][]>("skins", skinDef);
        }
    }
}
