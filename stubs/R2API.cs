// Stand-in for R2API, the modding API: skin definitions, language tokens, bundle providers and its reflection helpers.
using System;
using System.Reflection;
using RoR2;
using UnityEngine;

namespace R2API
{
    public class AssetBundleResourcesProvider
    {
        /// <summary>
        /// The stub keeps neither argument; R2API's provider holds the prefix and bundle to answer
        /// loads of paths under that prefix.
        /// </summary>
        public AssetBundleResourcesProvider(string prefix, AssetBundle bundle)
        {
        }
    }

    public static class LanguageAPI
    {
        public static void Add(string key, string value)
        {
            Language.strings[key] = value;
        }
    }

    public static class LoadoutAPI
    {
        public struct SkinDefInfo
        {
            public SkinDef[] BaseSkins;
            public Sprite Icon;
            public string NameToken;
            public string UnlockableName;
            public GameObject RootObject;
            public CharacterModel.RendererInfo[] RendererInfos;
            public SkinDef.MeshReplacement[] MeshReplacements;
            public SkinDef.GameObjectActivation[] GameObjectActivations;
            public SkinDef.ProjectileGhostReplacement[] ProjectileGhostReplacements;
            public SkinDef.MinionSkinReplacement[] MinionSkinReplacements;
            public string Name;
        }

        public static SkinDef CreateNewSkinDef(SkinDefInfo skin)
        {
            return new SkinDef
            {
                name = skin.Name,
                baseSkins = skin.BaseSkins,
                icon = skin.Icon,
                nameToken = skin.NameToken,
                unlockableName = skin.UnlockableName,
                rootObject = skin.RootObject,
                rendererInfos = skin.RendererInfos,
                meshReplacements = skin.MeshReplacements,
                gameObjectActivations = skin.GameObjectActivations,
                projectileGhostReplacements = skin.ProjectileGhostReplacements,
                minionSkinReplacements = skin.MinionSkinReplacements
            };
        }
    }
}

namespace R2API.Utils
{
    [AttributeUsage(AttributeTargets.Class)]
    public class R2APISubmoduleDependency : Attribute
    {
        /// <summary>
        /// The stub ignores the names; R2API loads the listed submodules.
        /// </summary>
        public R2APISubmoduleDependency(params string[] submodules)
        {
        }
    }

    public static class Reflection
    {
        private const BindingFlags StaticFields = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T GetFieldValue<T>(this Type staticType, string fieldName)
        {
            return (T)staticType.GetField(fieldName, StaticFields).GetValue(null);
        }

        public static void SetFieldValue<T>(this Type staticType, string fieldName, T value)
        {
            staticType.GetField(fieldName, StaticFields).SetValue(null, value);
        }
    }
}
