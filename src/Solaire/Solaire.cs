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
    [BepInPlugin("com.Garterio.DarkSoulsPaladinSkinSet", "GarteriosDSPaladinSkinSet", "1.5.1")]
    [BepInDependency("com.bepis.r2api", BepInDependency.DependencyFlags.HardDependency)]
    [R2APISubmoduleDependency(new string[]{"PrefabAPI", "LoadoutAPI", "SurvivorAPI", "ResourcesAPI", "PaladinPlugin"})]
    public class Solaire : BaseUnityPlugin
    {
        public ConfigFile BlackKnightWeapons;
        public ConfigFile RingedKnightWeapons;
        public ConfigFile Skins;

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

        public static ConfigEntry<string> BlackknightWP;
        public static ConfigEntry<string> RingedknightWP;

        public static AssetBundle MainAssetBundle = null;
        public static AssetBundleResourcesProvider Provider;
        public static AssetBundle MainAssetBundle1 = null;
        public static AssetBundleResourcesProvider Provider1;
        public static AssetBundle MainAssetBundle2 = null;
        public static AssetBundleResourcesProvider Provider2;
        public static AssetBundle MainAssetBundle3 = null;
        public static AssetBundleResourcesProvider Provider3;
        public static AssetBundle MainAssetBundle4 = null;
        public static AssetBundleResourcesProvider Provider4;
        public static AssetBundle MainAssetBundle5 = null;
        public static AssetBundleResourcesProvider Provider5;
        public static AssetBundle MainAssetBundle6 = null;
        public static AssetBundleResourcesProvider Provider6;
        public static AssetBundle MainAssetBundle7 = null;
        public static AssetBundleResourcesProvider Provider7;
        public static AssetBundle MainAssetBundle8 = null;
        public static AssetBundleResourcesProvider Provider8;
        public static AssetBundle MainAssetBundle9 = null;
        public static AssetBundleResourcesProvider Provider9;
        public static AssetBundle MainAssetBundle10 = null;
        public static AssetBundleResourcesProvider Provider10;
        public static AssetBundle MainAssetBundle11 = null;
        public static AssetBundleResourcesProvider Provider11;

        

        public void Awake()
        {
            BlackKnightWeapons = new ConfigFile(Paths.ConfigPath + "\\DarkSoulsSkinPack-BKWeapons.cfg", true);
            RingedKnightWeapons = new ConfigFile(Paths.ConfigPath + "\\DarkSoulsSkinPack-RKWeapons.cfg", true);
            Skins = new ConfigFile(Paths.ConfigPath + "\\DarkSoulsSkinPack-Skins.cfg", true);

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

            BlackknightWP = BlackKnightWeapons.Bind<string>(new ConfigDefinition("Choose which weapon the skin Black Knight will wield", "Weapon"), "BKGA", new ConfigDescription("Options: BKGA, BKGS, BKS, BKH"));
            RingedknightWP = RingedKnightWeapons.Bind<string>(new ConfigDefinition("Choose which weapon the skin Ringed Knight will wield", "Weapon"), "RKPGS", new ConfigDescription("Options: RKPGS, RKS, RKSS"));

            if (MainAssetBundle == null)
            {
                using (var assetStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Solaire.solaire"))
                {
                    MainAssetBundle = AssetBundle.LoadFromStream(assetStream);
                    Provider = new AssetBundleResourcesProvider("@Solaire", MainAssetBundle);
                }
            }

            if (MainAssetBundle1 == null)
            {
                using (var assetStream1 = Assembly.GetExecutingAssembly().GetManifestResourceStream("Solaire.artorias"))
                {
                    MainAssetBundle1 = AssetBundle.LoadFromStream(assetStream1);
                    Provider1 = new AssetBundleResourcesProvider("@Solaire", MainAssetBundle1);
                }
            }

            if (MainAssetBundle2 == null)
            {
                using (var assetStream2 = Assembly.GetExecutingAssembly().GetManifestResourceStream("Solaire.faraam"))
                {
                    MainAssetBundle2 = AssetBundle.LoadFromStream(assetStream2);
                    Provider2 = new AssetBundleResourcesProvider("@Solaire", MainAssetBundle2);
                }
            }

            if (MainAssetBundle3 == null)
            {
                using (var assetStream3 = Assembly.GetExecutingAssembly().GetManifestResourceStream("Solaire.ornstein"))
                {
                    MainAssetBundle3 = AssetBundle.LoadFromStream(assetStream3);
                    Provider3 = new AssetBundleResourcesProvider("@Solaire", MainAssetBundle3);
                }
            }

            if (MainAssetBundle4 == null)
            {
                using (var assetStream4 = Assembly.GetExecutingAssembly().GetManifestResourceStream("Solaire.blackknight"))
                {
                    MainAssetBundle4 = AssetBundle.LoadFromStream(assetStream4);
                    Provider4 = new AssetBundleResourcesProvider("@Solaire", MainAssetBundle4);
                }
            }

            if (MainAssetBundle5 == null)
            {
                using (var assetStream5 = Assembly.GetExecutingAssembly().GetManifestResourceStream("Solaire.giantdad"))
                {
                    MainAssetBundle5 = AssetBundle.LoadFromStream(assetStream5);
                    Provider5 = new AssetBundleResourcesProvider("@Solaire", MainAssetBundle5);
                }
            }

            if (MainAssetBundle6 == null)
            {
                using (var assetStream6 = Assembly.GetExecutingAssembly().GetManifestResourceStream("Solaire.pursuer"))
                {
                    MainAssetBundle6 = AssetBundle.LoadFromStream(assetStream6);
                    Provider6 = new AssetBundleResourcesProvider("@Solaire", MainAssetBundle6);
                }
            }

            if (MainAssetBundle7 == null)
            {
                using (var assetStream7 = Assembly.GetExecutingAssembly().GetManifestResourceStream("Solaire.havel"))
                {
                    MainAssetBundle7 = AssetBundle.LoadFromStream(assetStream7);
                    Provider7 = new AssetBundleResourcesProvider("@Solaire", MainAssetBundle7);
                }
            }

            if (MainAssetBundle8 == null)
            {
                using (var assetStream8 = Assembly.GetExecutingAssembly().GetManifestResourceStream("Solaire.wraith"))
                {
                    MainAssetBundle8 = AssetBundle.LoadFromStream(assetStream8);
                    Provider8 = new AssetBundleResourcesProvider("@Solaire", MainAssetBundle8);
                }
            }

            if (MainAssetBundle9 == null)
            {
                using (var assetStream9 = Assembly.GetExecutingAssembly().GetManifestResourceStream("Solaire.ringedknight"))
                {
                    MainAssetBundle9 = AssetBundle.LoadFromStream(assetStream9);
                    Provider9 = new AssetBundleResourcesProvider("@Solaire", MainAssetBundle9);
                }
            }

            if (MainAssetBundle10 == null)
            {
                using (var assetStream10 = Assembly.GetExecutingAssembly().GetManifestResourceStream("Solaire.gwyn"))
                {
                    MainAssetBundle10 = AssetBundle.LoadFromStream(assetStream10);
                    Provider10 = new AssetBundleResourcesProvider("@Solaire", MainAssetBundle10);
                }
            }

            if (MainAssetBundle11 == null)
            {
                using (var assetStream11 = Assembly.GetExecutingAssembly().GetManifestResourceStream("Solaire.abysswatcher"))
                {
                    MainAssetBundle11 = AssetBundle.LoadFromStream(assetStream11);
                    Provider11 = new AssetBundleResourcesProvider("@Solaire", MainAssetBundle11);
                }
            }


            On.RoR2.SurvivorCatalog.Init += this.SurvivorCatalog_Init;
        }

        private void SurvivorCatalog_Init(On.RoR2.SurvivorCatalog.orig_Init orig)
        {
            orig();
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
            if (enableAbyssWatcher.Value)
            {
                AddAbyssWatcher();
            }

        }

        

        public static void AddSolaire()
        {
            //create new material
            Material uvMat = UnityEngine.Object.Instantiate<Material>(Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial);
            //assign texture
            uvMat.SetColor("_Color", Color.white);
            uvMat.SetTexture("_MainTex", MainAssetBundle.LoadAsset<Material>("body").GetTexture("_MainTex"));
            uvMat.SetColor("_EmColor", Color.yellow);
            uvMat.SetFloat("_EmPower", 0);
            uvMat.SetTexture("_EmTex", MainAssetBundle.LoadAsset<Material>("body").GetTexture("_EmissionMap"));
            uvMat.SetTexture("_NormalTex", MainAssetBundle.LoadAsset<Material>("body").GetTexture("_BumpMap"));
            uvMat.SetFloat("_NormalStrength", 1f);

            LanguageAPI.Add("PALADINBODY_SOLAIRE_SKIN_NAME", "Solaire");
            GameObject prefab = PaladinMod.PaladinPlugin.characterPrefab;
            GameObject model = prefab.GetComponentInChildren<ModelLocator>().modelTransform.gameObject;
            CharacterModel charModel = model.GetComponent<CharacterModel>();
            ModelSkinController skinController = model.GetComponent<ModelSkinController>();

            CharacterModel.RendererInfo[] baseRenderers = charModel.baseRendererInfos;
            CharacterModel.RendererInfo[] newRenderers = new CharacterModel.RendererInfo[baseRenderers.Length];
            baseRenderers.CopyTo(newRenderers, 0);
            newRenderers[0].defaultMaterial = uvMat;
            newRenderers[1].defaultMaterial = MainAssetBundle.LoadAsset<Material>("armor");

            //new skindef
            LoadoutAPI.SkinDefInfo skinDefInfo = new LoadoutAPI.SkinDefInfo
            {
                BaseSkins = new SkinDef[] { skinController.skins[0] },
                GameObjectActivations = new SkinDef.GameObjectActivation[0],
                Icon = MainAssetBundle.LoadAsset<Sprite>("portrait"),
                MeshReplacements = new SkinDef.MeshReplacement[]
                {
                    new SkinDef.MeshReplacement{mesh = MainAssetBundle.LoadAsset<Mesh>("body"), renderer = baseRenderers[0].renderer},
                    new SkinDef.MeshReplacement{mesh = MainAssetBundle.LoadAsset<Mesh>("armor"), renderer = baseRenderers[1].renderer}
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
            Array.Resize<SkinDef>(ref skinController.skins, skinController.skins.Length + 1);
            skinController.skins[skinController.skins.Length - 1] = LoadoutAPI.CreateNewSkinDef(skinDefInfo);

            SkinDef[][] skinDef = typeof(BodyCatalog).GetFieldValue<SkinDef[][]>("skins");
            skinDef[BodyCatalog.FindBodyIndex(prefab)] = skinController.skins;
            typeof(BodyCatalog).SetFieldValue<SkinDef[][]>("skins", skinDef);
        }

        public static void AddArtorias()
        {
            //create new material
            Material uvMat = UnityEngine.Object.Instantiate<Material>(Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial);
            //assign texture
            uvMat.SetColor("_Color", Color.white);
            uvMat.SetTexture("_MainTex", MainAssetBundle1.LoadAsset<Material>("body").GetTexture("_MainTex"));
            uvMat.SetColor("_EmColor", new Color(0.3f, 0.1f, 0.4f));
            uvMat.SetFloat("_EmPower", 0);
            uvMat.SetTexture("_EmTex", MainAssetBundle1.LoadAsset<Material>("body").GetTexture("_EmissionMap"));
            uvMat.SetTexture("_NormalTex", MainAssetBundle1.LoadAsset<Material>("body").GetTexture("_BumpMap"));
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
            newRenderers[1].defaultMaterial = MainAssetBundle1.LoadAsset<Material>("cloth");

            //new skindef
            LoadoutAPI.SkinDefInfo skinDefInfo = new LoadoutAPI.SkinDefInfo
            {
                BaseSkins = new SkinDef[] { skinController.skins[0] },
                GameObjectActivations = new SkinDef.GameObjectActivation[0],
                Icon = MainAssetBundle1.LoadAsset<Sprite>("portrait"),
                MeshReplacements = new SkinDef.MeshReplacement[]
                {
                    new SkinDef.MeshReplacement{mesh = MainAssetBundle1.LoadAsset<Mesh>("body"), renderer = baseRenderers[0].renderer},
                    new SkinDef.MeshReplacement{mesh = MainAssetBundle1.LoadAsset<Mesh>("cloth"), renderer = baseRenderers[1].renderer}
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
            Array.Resize<SkinDef>(ref skinController.skins, skinController.skins.Length + 1);
            skinController.skins[skinController.skins.Length - 1] = LoadoutAPI.CreateNewSkinDef(skinDefInfo);

            SkinDef[][] skinDef = typeof(BodyCatalog).GetFieldValue<SkinDef[][]>("skins");
            skinDef[BodyCatalog.FindBodyIndex(prefab)] = skinController.skins;
            typeof(BodyCatalog).SetFieldValue<SkinDef[][]>("skins", skinDef);
        }

        public static void AddFaraam()
        {
            //create new material
            Material uvMat = UnityEngine.Object.Instantiate<Material>(Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial);
            //assign texture
            uvMat.SetColor("_Color", Color.white);
            uvMat.SetTexture("_MainTex", MainAssetBundle2.LoadAsset<Material>("body").GetTexture("_MainTex"));
            uvMat.SetColor("_EmColor", Color.cyan);
            uvMat.SetFloat("_EmPower", 0);
            uvMat.SetTexture("_EmTex", MainAssetBundle2.LoadAsset<Material>("body").GetTexture("_EmissionMap"));
            uvMat.SetTexture("_NormalTex", MainAssetBundle2.LoadAsset<Material>("body").GetTexture("_BumpMap"));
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
            newRenderers[1].defaultMaterial = MainAssetBundle2.LoadAsset<Material>("fur");

            //new skindef
            LoadoutAPI.SkinDefInfo skinDefInfo = new LoadoutAPI.SkinDefInfo
            {
                BaseSkins = new SkinDef[] { skinController.skins[0] },
                GameObjectActivations = new SkinDef.GameObjectActivation[0],
                Icon = MainAssetBundle2.LoadAsset<Sprite>("portrait"),
                MeshReplacements = new SkinDef.MeshReplacement[]
                {
                    new SkinDef.MeshReplacement{mesh = MainAssetBundle2.LoadAsset<Mesh>("body"), renderer = baseRenderers[0].renderer},
                    new SkinDef.MeshReplacement{mesh = MainAssetBundle2.LoadAsset<Mesh>("fur"), renderer = baseRenderers[1].renderer}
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

        public static void AddOrnstein()
        {
            //create new material
            Material uvMat = UnityEngine.Object.Instantiate<Material>(Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial);
            //assign texture
            uvMat.SetColor("_Color", Color.white);
            uvMat.SetTexture("_MainTex", MainAssetBundle3.LoadAsset<Material>("body").GetTexture("_MainTex"));
            uvMat.SetColor("_EmColor", Color.yellow);
            uvMat.SetFloat("_EmPower", 0);
            uvMat.SetTexture("_EmTex", MainAssetBundle3.LoadAsset<Material>("body").GetTexture("_EmissionMap"));
            uvMat.SetTexture("_NormalTex", MainAssetBundle3.LoadAsset<Material>("body").GetTexture("_BumpMap"));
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
            newRenderers[1].defaultMaterial = MainAssetBundle3.LoadAsset<Material>("hair");

            //new skindef
            LoadoutAPI.SkinDefInfo skinDefInfo = new LoadoutAPI.SkinDefInfo
            {
                BaseSkins = new SkinDef[] { skinController.skins[0] },
                GameObjectActivations = new SkinDef.GameObjectActivation[0],
                Icon = MainAssetBundle3.LoadAsset<Sprite>("portrait"),
                MeshReplacements = new SkinDef.MeshReplacement[]
                {
                    new SkinDef.MeshReplacement{mesh = MainAssetBundle3.LoadAsset<Mesh>("body"), renderer = baseRenderers[0].renderer},
                    new SkinDef.MeshReplacement{mesh = MainAssetBundle3.LoadAsset<Mesh>("hair"), renderer = baseRenderers[1].renderer}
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

        public static void AddBlackKnight()
        {
            //create new material
            Material uvMat = UnityEngine.Object.Instantiate<Material>(Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial);
            //assign texture
            uvMat.SetColor("_Color", Color.white);
            uvMat.SetTexture("_MainTex", MainAssetBundle4.LoadAsset<Material>("knight").GetTexture("_MainTex"));
            uvMat.SetColor("_EmColor", Color.white);
            uvMat.SetFloat("_EmPower", 0);
            uvMat.SetTexture("_EmTex", MainAssetBundle4.LoadAsset<Material>("knight").GetTexture("_EmissionMap"));
            uvMat.SetTexture("_NormalTex", MainAssetBundle4.LoadAsset<Material>("knight").GetTexture("_BumpMap"));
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
            newRenderers[1].defaultMaterial = MainAssetBundle4.LoadAsset<Material>("skirt");

            //new skindef
            LoadoutAPI.SkinDefInfo skinDefInfo = new LoadoutAPI.SkinDefInfo
            {
                BaseSkins = new SkinDef[] { skinController.skins[0] },
                GameObjectActivations = new SkinDef.GameObjectActivation[0],
                Icon = MainAssetBundle4.LoadAsset<Sprite>("portrait"),
                MeshReplacements = new SkinDef.MeshReplacement[]
                {
                    new SkinDef.MeshReplacement{mesh = MainAssetBundle4.LoadAsset<Mesh>(BlackknightWP.Value), renderer = baseRenderers[0].renderer},
                    new SkinDef.MeshReplacement{mesh = MainAssetBundle4.LoadAsset<Mesh>("skirt"), renderer = baseRenderers[1].renderer}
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
            skinDef[BodyCatalog.FindBodyIndex(prefab)] = skinController.skins;
            typeof(BodyCatalog).SetFieldValue<SkinDef[][]>("skins", skinDef);
        }

        public static void AddGwyn()
        {
            //create new material
            Material uvMat = UnityEngine.Object.Instantiate<Material>(Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial);
            //assign texture
            uvMat.SetColor("_Color", Color.white);
            uvMat.SetTexture("_MainTex", MainAssetBundle10.LoadAsset<Material>("body").GetTexture("_MainTex"));
            uvMat.SetColor("_EmColor", new Color(0.9f, 0.6f, 0.3f));
            uvMat.SetFloat("_EmPower", 0);
            uvMat.SetTexture("_EmTex", MainAssetBundle10.LoadAsset<Material>("body").GetTexture("_EmissionMap"));
            uvMat.SetTexture("_NormalTex", MainAssetBundle10.LoadAsset<Material>("body").GetTexture("_BumpMap"));
            uvMat.SetFloat("_NormalStrength", 1f);

            LanguageAPI.Add("PALADINBODY_GWYN_SKIN_NAME", "Gwyn, Lord of Cinder");
            GameObject prefab = PaladinMod.PaladinPlugin.characterPrefab;
            GameObject model = prefab.GetComponentInChildren<ModelLocator>().modelTransform.gameObject;
            CharacterModel charModel = model.GetComponent<CharacterModel>();
            ModelSkinController skinController = model.GetComponent<ModelSkinController>();

            CharacterModel.RendererInfo[] baseRenderers = charModel.baseRendererInfos;
            CharacterModel.RendererInfo[] newRenderers = new CharacterModel.RendererInfo[baseRenderers.Length];
            baseRenderers.CopyTo(newRenderers, 0);
            newRenderers[0].defaultMaterial = uvMat;
            newRenderers[1].defaultMaterial = MainAssetBundle10.LoadAsset<Material>("beard");

            //new skindef
            LoadoutAPI.SkinDefInfo skinDefInfo = new LoadoutAPI.SkinDefInfo
            {
                BaseSkins = new SkinDef[] { skinController.skins[0] },
                GameObjectActivations = new SkinDef.GameObjectActivation[0],
                Icon = MainAssetBundle10.LoadAsset<Sprite>("portrait"),
                MeshReplacements = new SkinDef.MeshReplacement[]
                {
                    new SkinDef.MeshReplacement{mesh = MainAssetBundle10.LoadAsset<Mesh>("body"), renderer = baseRenderers[0].renderer},
                    new SkinDef.MeshReplacement{mesh = MainAssetBundle10.LoadAsset<Mesh>("beard"), renderer = baseRenderers[1].renderer}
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

        public static void AddPursuer()
        {
            //create new material
            Material uvMat = UnityEngine.Object.Instantiate<Material>(Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial);
            //assign texture
            uvMat.SetColor("_Color", Color.white);
            uvMat.SetTexture("_MainTex", MainAssetBundle6.LoadAsset<Material>("body").GetTexture("_MainTex"));
            uvMat.SetColor("_EmColor", Color.red);
            uvMat.SetFloat("_EmPower", 1.4f);
            uvMat.SetTexture("_EmTex", MainAssetBundle6.LoadAsset<Material>("body").GetTexture("_EmissionMap"));
            uvMat.SetTexture("_NormalTex", MainAssetBundle6.LoadAsset<Material>("body").GetTexture("_BumpMap"));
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
            newRenderers[1].defaultMaterial = MainAssetBundle6.LoadAsset<Material>("mail");

            //new skindef
            LoadoutAPI.SkinDefInfo skinDefInfo = new LoadoutAPI.SkinDefInfo
            {
                BaseSkins = new SkinDef[] { skinController.skins[0] },
                GameObjectActivations = new SkinDef.GameObjectActivation[0],
                Icon = MainAssetBundle6.LoadAsset<Sprite>("portrait"),
                MeshReplacements = new SkinDef.MeshReplacement[]
                {
                    new SkinDef.MeshReplacement{mesh = MainAssetBundle6.LoadAsset<Mesh>("body"), renderer = baseRenderers[0].renderer},
                    new SkinDef.MeshReplacement{mesh = MainAssetBundle6.LoadAsset<Mesh>("mail"), renderer = baseRenderers[1].renderer}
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

        public static void AddGiantDad()
        {
            //create new material
            Material uvMat = UnityEngine.Object.Instantiate<Material>(Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial);
            //assign texture
            uvMat.SetColor("_Color", Color.white);
            uvMat.SetTexture("_MainTex", MainAssetBundle5.LoadAsset<Material>("body").GetTexture("_MainTex"));
            uvMat.SetColor("_EmColor", Color.yellow);
            uvMat.SetFloat("_EmPower", 0);
            uvMat.SetTexture("_EmTex", MainAssetBundle5.LoadAsset<Material>("body").GetTexture("_EmissionMap"));
            uvMat.SetTexture("_NormalTex", MainAssetBundle5.LoadAsset<Material>("body").GetTexture("_BumpMap"));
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
            newRenderers[1].defaultMaterial = MainAssetBundle5.LoadAsset<Material>("cloth");

            //new skindef
            LoadoutAPI.SkinDefInfo skinDefInfo = new LoadoutAPI.SkinDefInfo
            {
                BaseSkins = new SkinDef[] { skinController.skins[0] },
                GameObjectActivations = new SkinDef.GameObjectActivation[0],
                Icon = MainAssetBundle5.LoadAsset<Sprite>("portrait"),
                MeshReplacements = new SkinDef.MeshReplacement[]
                {
                    new SkinDef.MeshReplacement{mesh = MainAssetBundle5.LoadAsset<Mesh>("body"), renderer = baseRenderers[0].renderer},
                    new SkinDef.MeshReplacement{mesh = MainAssetBundle5.LoadAsset<Mesh>("cloth"), renderer = baseRenderers[1].renderer}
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

        public static void AddHavel()
        {
            //create new material
            Material uvMat = UnityEngine.Object.Instantiate<Material>(Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial);
            //assign texture
            uvMat.SetColor("_Color", Color.white);
            uvMat.SetTexture("_MainTex", MainAssetBundle7.LoadAsset<Material>("body").GetTexture("_MainTex"));
            uvMat.SetColor("_EmColor", Color.white);
            uvMat.SetFloat("_EmPower", 0);
            uvMat.SetTexture("_EmTex", MainAssetBundle7.LoadAsset<Material>("body").GetTexture("_EmissionMap"));
            uvMat.SetTexture("_NormalTex", MainAssetBundle7.LoadAsset<Material>("body").GetTexture("_BumpMap"));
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
            newRenderers[1].defaultMaterial = MainAssetBundle7.LoadAsset<Material>("chains");

            //new skindef
            LoadoutAPI.SkinDefInfo skinDefInfo = new LoadoutAPI.SkinDefInfo
            {
                BaseSkins = new SkinDef[] { skinController.skins[0] },
                GameObjectActivations = new SkinDef.GameObjectActivation[0],
                Icon = MainAssetBundle7.LoadAsset<Sprite>("portrait"),
                MeshReplacements = new SkinDef.MeshReplacement[]
                {
                    new SkinDef.MeshReplacement{mesh = MainAssetBundle7.LoadAsset<Mesh>("body"), renderer = baseRenderers[0].renderer},
                    new SkinDef.MeshReplacement{mesh = MainAssetBundle7.LoadAsset<Mesh>("chains"), renderer = baseRenderers[1].renderer}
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

        public static void AddWraith()
        {
            //create new material
            Material uvMat = UnityEngine.Object.Instantiate<Material>(Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial);
            //assign texture
            uvMat.SetColor("_Color", Color.white);
            uvMat.SetTexture("_MainTex", MainAssetBundle8.LoadAsset<Material>("body").GetTexture("_MainTex"));
            uvMat.SetColor("_EmColor", Color.white);
            uvMat.SetFloat("_EmPower", 0);
            uvMat.SetTexture("_EmTex", MainAssetBundle8.LoadAsset<Material>("body").GetTexture("_EmissionMap"));
            uvMat.SetTexture("_NormalTex", MainAssetBundle8.LoadAsset<Material>("body").GetTexture("_BumpMap"));
            uvMat.SetFloat("_NormalStrength", 1f);

            LanguageAPI.Add("PALADINBODY_DARKWRAITH_SKIN_NAME", "Darkwraith");
            GameObject prefab = PaladinMod.PaladinPlugin.characterPrefab;
            GameObject model = prefab.GetComponentInChildren<ModelLocator>().modelTransform.gameObject;
            CharacterModel charModel = model.GetComponent<CharacterModel>();
            ModelSkinController skinController = model.GetComponent<ModelSkinController>();

            CharacterModel.RendererInfo[] baseRenderers = charModel.baseRendererInfos;
            CharacterModel.RendererInfo[] newRenderers = new CharacterModel.RendererInfo[baseRenderers.Length];
            baseRenderers.CopyTo(newRenderers, 0);
            newRenderers[0].defaultMaterial = uvMat;
            newRenderers[1].defaultMaterial = MainAssetBundle8.LoadAsset<Material>("skull");

            //new skindef
            LoadoutAPI.SkinDefInfo skinDefInfo = new LoadoutAPI.SkinDefInfo
            {
                BaseSkins = new SkinDef[] { skinController.skins[0] },
                GameObjectActivations = new SkinDef.GameObjectActivation[0],
                Icon = MainAssetBundle8.LoadAsset<Sprite>("portrait"),
                MeshReplacements = new SkinDef.MeshReplacement[]
                {
                    new SkinDef.MeshReplacement{mesh = MainAssetBundle8.LoadAsset<Mesh>("body"), renderer = baseRenderers[0].renderer},
                    new SkinDef.MeshReplacement{mesh = MainAssetBundle8.LoadAsset<Mesh>("skull"), renderer = baseRenderers[1].renderer}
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

        public static void AddRingedKnight()
        {
            //create new material
            Material uvMat = UnityEngine.Object.Instantiate<Material>(Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial);
            //assign texture
            uvMat.SetColor("_Color", Color.white);
            uvMat.SetTexture("_MainTex", MainAssetBundle9.LoadAsset<Material>("body").GetTexture("_MainTex"));
            uvMat.SetColor("_EmColor", new Color(0.9f, 0.6f, 0.3f));
            uvMat.SetFloat("_EmPower", 1.4f);
            uvMat.SetTexture("_EmTex", MainAssetBundle9.LoadAsset<Material>("body").GetTexture("_EmissionMap"));
            uvMat.SetTexture("_NormalTex", MainAssetBundle9.LoadAsset<Material>("body").GetTexture("_BumpMap"));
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
            newRenderers[1].defaultMaterial = MainAssetBundle9.LoadAsset<Material>("cape");

            //new skindef
            LoadoutAPI.SkinDefInfo skinDefInfo = new LoadoutAPI.SkinDefInfo
            {
                BaseSkins = new SkinDef[] { skinController.skins[0] },
                GameObjectActivations = new SkinDef.GameObjectActivation[0],
                Icon = MainAssetBundle9.LoadAsset<Sprite>("portrait"),
                MeshReplacements = new SkinDef.MeshReplacement[]
                {
                    new SkinDef.MeshReplacement{mesh = MainAssetBundle9.LoadAsset<Mesh>(RingedknightWP.Value), renderer = baseRenderers[0].renderer},
                    new SkinDef.MeshReplacement{mesh = MainAssetBundle9.LoadAsset<Mesh>("cape"), renderer = baseRenderers[1].renderer}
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
            skinController.skins[skinController.skins.Length - 1] = LoadoutAPI.CreateNewSkinDef(skinDefInfo);

            SkinDef[][] skinDef = typeof(BodyCatalog).GetFieldValue<SkinDef[][]>("skins");
            skinDef[BodyCatalog.FindBodyIndex(prefab)] = skinController.skins;
            typeof(BodyCatalog).SetFieldValue<SkinDef[][]>("skins", skinDef);
        }    

        public static void AddAbyssWatcher()
        {
            //create new material
            Material uvMat = UnityEngine.Object.Instantiate<Material>(Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial);
            //assign texture
            uvMat.SetColor("_Color", Color.white);
            uvMat.SetTexture("_MainTex", MainAssetBundle11.LoadAsset<Material>("body").GetTexture("_MainTex"));
            uvMat.SetColor("_EmColor", new Color(0.9f, 0.6f, 0.3f));
            uvMat.SetFloat("_EmPower", 0);
            uvMat.SetTexture("_EmTex", MainAssetBundle11.LoadAsset<Material>("body").GetTexture("_EmissionMap"));
            uvMat.SetTexture("_NormalTex", MainAssetBundle11.LoadAsset<Material>("body").GetTexture("_BumpMap"));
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
            newRenderers[1].defaultMaterial = MainAssetBundle11.LoadAsset<Material>("cape");

            //new skindef
            LoadoutAPI.SkinDefInfo skinDefInfo = new LoadoutAPI.SkinDefInfo
            {
                BaseSkins = new SkinDef[] { skinController.skins[0] },
                GameObjectActivations = new SkinDef.GameObjectActivation[0],
                Icon = MainAssetBundle11.LoadAsset<Sprite>("portrait"),
                MeshReplacements = new SkinDef.MeshReplacement[]
                {
                    new SkinDef.MeshReplacement{mesh = MainAssetBundle11.LoadAsset<Mesh>("body"), renderer = baseRenderers[0].renderer},
                    new SkinDef.MeshReplacement{mesh = MainAssetBundle11.LoadAsset<Mesh>("cape"), renderer = baseRenderers[1].renderer}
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
            skinDef[BodyCatalog.FindBodyIndex(prefab)] = skinController.skins;
            typeof(BodyCatalog).SetFieldValue<SkinDef[][]>("skins", skinDef);
        }
    }
}
