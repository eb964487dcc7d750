/*
 * Builds a Commando body in memory, wakes the Paladin and Solaire plug-ins, fills the body and
 * survivor catalogs, and prints the Paladin's skins and Solaire's three config file paths. Start
 * must run before the catalogs are read, since BodyCatalog.Init takes each prefab's skin array
 * from its ModelSkinController at the moment it runs. Main's first argument names the config
 * folder; without one, a config folder under the working directory is used.
 */
using BepInEx;
using PaladinMod;
using RoR2;
using System;
using System.IO;
using System.Linq;
using UnityEngine;

namespace Example
{
    public static class Program
    {
        public static Solaire.Solaire Start(string configFolder)
        {
            // Set before either Awake so that config paths built from Paths.ConfigPath point into
            // the chosen folder.
            Paths.ConfigPath = configFolder;

            GameObject commando = new GameObject("CommandoBody");
            GameObject model = new GameObject("mdlCommandoDualies");
            model.transform.SetParent(commando.transform);
            // BodyCatalog.Init finds a body's skins by following ModelLocator.modelTransform, so
            // the model has to be linked here.
            commando.AddComponent<ModelLocator>().modelTransform = model.transform;
            GameObject mesh = new GameObject("CommandoMesh");
            mesh.transform.SetParent(model.transform);
            Material commandoMaterial = new Material { name = "matCommando" };
            commandoMaterial.SetTexture("_MainTex", new Texture { name = "texCommandoDiffuse" });
            model.AddComponent<CharacterModel>().baseRendererInfos = new CharacterModel.RendererInfo[]
            {
                new CharacterModel.RendererInfo { renderer = mesh.AddComponent<Renderer>(), defaultMaterial = commandoMaterial }
            };
            Resources.Place("Prefabs/CharacterBodies/CommandoBody", commando);

            GameObject manager = new GameObject("BepInEx_Manager");
            manager.AddComponent<PaladinPlugin>().Awake();
            Solaire.Solaire plugin = manager.AddComponent<Solaire.Solaire>();
            plugin.Awake();

            // Body indices follow argument order, so Commando is 0 and the Paladin prefab is 1;
            // SurvivorCatalog.Init then runs any hooks that the two Awake calls subscribed.
            BodyCatalog.Init(commando, PaladinPlugin.characterPrefab);
            SurvivorCatalog.Init();
            return plugin;
        }

        public static void Main(string[] args)
        {
            Solaire.Solaire plugin = Start(args.Length > 0 ? args[0] : Path.Combine(Directory.GetCurrentDirectory(), "config"));

            // FindBodyIndex gives -1 for a prefab that was not passed to Init, and
            // GetBodySkins(-1) then throws.
            SkinDef[] skins = BodyCatalog.GetBodySkins(BodyCatalog.FindBodyIndex(PaladinPlugin.characterPrefab));
            Console.WriteLine("The Paladin's skins in the body catalog:");
            for (int i = 0; i < skins.Length; i++)
            {
                SkinDef skin = skins[i];
                Console.WriteLine(i + " " + Language.GetString(skin.nameToken) + ", icon " + NameOf(skin.icon));
                Console.WriteLine("    meshes: " + string.Join(", ", skin.meshReplacements.Select(replacement => replacement.renderer.name + "=" + NameOf(replacement.mesh))));
                foreach (CharacterModel.RendererInfo info in skin.rendererInfos)
                {
                    Material material = info.defaultMaterial;
                    // A missing material prints none, and the ?. operators leave colour and power
                    // blank.
                    Console.WriteLine("    " + info.renderer.name + ": " + NameOf(material) + " _MainTex=" + NameOf(material?.GetTexture("_MainTex"))
                        + " _EmColor=" + material?.GetColor("_EmColor") + " _EmPower=" + material?.GetFloat("_EmPower"));
                }
            }
            Console.WriteLine("Config files:");
            Console.WriteLine(plugin.Skins.ConfigFilePath);
            Console.WriteLine(plugin.BlackKnightWeapons.ConfigFilePath);
            Console.WriteLine(plugin.RingedKnightWeapons.ConfigFilePath);
        }

        private static string NameOf(UnityEngine.Object asset)
        {
            return asset != null ? asset.name : "none";
        }
    }
}
