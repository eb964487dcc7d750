// Stand-in for Risk of Rain 2: the character model parts, skins, the body and survivor catalogs, the language table and the On.RoR2 hook.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RoR2
{
    public class CharacterModel : Component
    {
        public RendererInfo[] baseRendererInfos;

        public struct RendererInfo
        {
            public Renderer renderer;
            public Material defaultMaterial;
        }
    }

    public class ModelLocator : Component
    {
        public Transform modelTransform;
    }

    public class ModelSkinController : Component
    {
        public SkinDef[] skins;
    }

    public class SkinDef : UnityEngine.Object
    {
        public SkinDef[] baseSkins;
        public Sprite icon;
        public string nameToken;
        public string unlockableName;
        public GameObject rootObject;
        public CharacterModel.RendererInfo[] rendererInfos;
        public GameObjectActivation[] gameObjectActivations;
        public MeshReplacement[] meshReplacements;
        public MinionSkinReplacement[] minionSkinReplacements;
        public ProjectileGhostReplacement[] projectileGhostReplacements;

        public struct MeshReplacement
        {
            public Renderer renderer;
            public Mesh mesh;
        }

        public struct GameObjectActivation
        {
        }

        public struct MinionSkinReplacement
        {
        }

        public struct ProjectileGhostReplacement
        {
        }
    }

    public static class BodyCatalog
    {
        private static GameObject[] bodyPrefabs = new GameObject[0];
        private static SkinDef[][] skins = new SkinDef[0][];

        /// <summary>
        /// The game fills this catalog from its loaded bodies; here the caller passes the prefabs,
        /// and each index is its position in that list.
        /// </summary>
        public static void Init(params GameObject[] prefabs)
        {
            bodyPrefabs = prefabs;
            skins = new SkinDef[prefabs.Length][];
            for (int i = 0; i < prefabs.Length; i++)
            {
                ModelSkinController skinController = prefabs[i].GetComponent<ModelLocator>()?.modelTransform.gameObject.GetComponent<ModelSkinController>();
                skins[i] = skinController != null ? skinController.skins : new SkinDef[0];
            }
        }

        public static int FindBodyIndex(GameObject bodyPrefab)
        {
            return Array.IndexOf(bodyPrefabs, bodyPrefab);
        }

        public static SkinDef[] GetBodySkins(int bodyIndex)
        {
            return skins[bodyIndex];
        }
    }

    public static class SurvivorCatalog
    {
        public static bool initialized;

        public static void Init()
        {
            // Unlike the game's catalog, which builds its survivor list, the stub only runs the
            // subscribed Init hooks around setting initialized.
            On.RoR2.SurvivorCatalog.Run(() => initialized = true);
        }
    }

    public static class Language
    {
        internal static Dictionary<string, string> strings = new Dictionary<string, string>();

        public static string GetString(string token)
        {
            string text;
            return strings.TryGetValue(token, out text) ? text : token;
        }
    }
}

namespace On.RoR2
{
    public static class SurvivorCatalog
    {
        public delegate void orig_Init();
        public delegate void hook_Init(orig_Init orig);

        public static event hook_Init Init;

        internal static void Run(orig_Init original)
        {
            orig_Init next = original;
            if (Init != null)
            {
                foreach (hook_Init hook in Init.GetInvocationList())
                {
                    orig_Init inner = next;
                    next = () => hook(inner);
                }
            }
            next();
        }
    }
}
