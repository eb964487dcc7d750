// Stand-in for PaladinMod, the mod that adds the Paladin: its plug-in builds the Paladin's body, model, renderers and default skin.
using BepInEx;
using R2API;
using RoR2;
using UnityEngine;

namespace PaladinMod
{
    public class PaladinPlugin : BaseUnityPlugin
    {
        public static GameObject characterPrefab;

        public void Awake()
        {
            characterPrefab = new GameObject("PaladinBody");
            GameObject model = new GameObject("mdlPaladin");
            model.transform.SetParent(characterPrefab.transform);
            characterPrefab.AddComponent<ModelLocator>().modelTransform = model.transform;

            CharacterModel.RendererInfo[] rendererInfos = new CharacterModel.RendererInfo[]
            {
                NewRendererInfo(model, "PaladinMesh", "matPaladin"),
                NewRendererInfo(model, "PaladinClothMesh", "matPaladinCloth")
            };
            model.AddComponent<CharacterModel>().baseRendererInfos = rendererInfos;

            LanguageAPI.Add("PALADINBODY_DEFAULT_SKIN_NAME", "Default");
            SkinDef defaultSkin = LoadoutAPI.CreateNewSkinDef(new LoadoutAPI.SkinDefInfo
            {
                BaseSkins = new SkinDef[0],
                MeshReplacements = new SkinDef.MeshReplacement[0],
                Name = "skinPaladinDefault",
                NameToken = "PALADINBODY_DEFAULT_SKIN_NAME",
                RendererInfos = (CharacterModel.RendererInfo[])rendererInfos.Clone(),
                RootObject = model
            });
            model.AddComponent<ModelSkinController>().skins = new SkinDef[] { defaultSkin };
        }

        private static CharacterModel.RendererInfo NewRendererInfo(GameObject model, string rendererName, string materialName)
        {
            GameObject rendererObject = new GameObject(rendererName);
            rendererObject.transform.SetParent(model.transform);
            return new CharacterModel.RendererInfo
            {
                renderer = rendererObject.AddComponent<Renderer>(),
                defaultMaterial = new Material { name = materialName }
            };
        }
    }
}
