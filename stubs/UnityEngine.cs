// Stand-in for Unity's UnityEngine: the members that Solaire.cs, the Paladin and the example call, with placeholder bundles read as text.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static T Instantiate<T>(T original) where T : Object
        {
            T copy = (T)original.Copy();
            copy.name = original.name + "(Clone)";
            return copy;
        }

        /// <summary>
        /// MemberwiseClone is shallow, so a cloned GameObject shares its transform and component
        /// list with the original, whereas Unity copies the whole hierarchy.
        /// </summary>
        protected virtual Object Copy()
        {
            return (Object)MemberwiseClone();
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white { get { return new Color(1f, 1f, 1f); } }
        public static Color yellow { get { return new Color(1f, 1f, 0f); } }
        public static Color cyan { get { return new Color(0f, 1f, 1f); } }
        public static Color red { get { return new Color(1f, 0f, 0f); } }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0}, {1}, {2}, {3})", r, g, b, a);
        }
    }

    public class Texture : Object
    {
    }

    public class Mesh : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class Material : Object
    {
        private Dictionary<string, Color> colors = new Dictionary<string, Color>();
        private Dictionary<string, float> floats = new Dictionary<string, float>();
        private Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

        public void SetColor(string property, Color color)
        {
            colors[property] = color;
        }

        public Color GetColor(string property)
        {
            return Get(colors, property);
        }

        public void SetFloat(string property, float value)
        {
            floats[property] = value;
        }

        public float GetFloat(string property)
        {
            return Get(floats, property);
        }

        public void SetTexture(string property, Texture texture)
        {
            textures[property] = texture;
        }

        public Texture GetTexture(string property)
        {
            return Get(textures, property);
        }

        private static T Get<T>(Dictionary<string, T> table, string property)
        {
            T value;
            table.TryGetValue(property, out value);
            return value;
        }

        protected override Object Copy()
        {
            Material copy = (Material)base.Copy();
            copy.colors = new Dictionary<string, Color>(colors);
            copy.floats = new Dictionary<string, float>(floats);
            copy.textures = new Dictionary<string, Texture>(textures);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class Transform : Component
    {
        public List<Transform> children = new List<Transform>();

        /// <summary>
        /// Only the new parent's list grows: the child stays in any earlier parent's list and keeps
        /// no parent link, unlike Unity, which moves it.
        /// </summary>
        public void SetParent(Transform parent)
        {
            parent.children.Add(this);
        }
    }

    public class Renderer : Component
    {
    }

    public class GameObject : Object
    {
        public Transform transform;
        private List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            T own = GetComponent<T>();
            if (own != null)
            {
                return own;
            }
            foreach (Transform child in transform.children)
            {
                T found = child.gameObject.GetComponentInChildren<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }

    public static class Resources
    {
        private static Dictionary<string, Object> placed = new Dictionary<string, Object>();

        public static void Place(string path, Object asset)
        {
            placed[path] = asset;
        }

        /// <summary>
        /// Only assets given to Place are found, not the project's Resources folders as in Unity;
        /// other paths give null.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            Object asset;
            placed.TryGetValue(path, out asset);
            return asset as T;
        }
    }

    public class AssetBundle : Object
    {
        private List<Object> assets = new List<Object>();

        /// <summary>
        /// Reads a text placeholder, not a Unity bundle: each line that is not blank and does not
        /// start with # gives a kind and a name, and a Material line adds, for each further word, a
        /// texture under that property named by the material name plus the word.
        /// </summary>
        public static AssetBundle LoadFromStream(Stream stream)
        {
            AssetBundle bundle = new AssetBundle();
            using (StreamReader reader = new StreamReader(stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] words = line.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length == 0 || words[0].StartsWith("#"))
                    {
                        continue;
                    }
                    bundle.assets.Add(ReadAsset(words));
                }
            }
            return bundle;
        }

        private static Object ReadAsset(string[] words)
        {
            switch (words[0])
            {
                case "Material":
                    Material material = new Material { name = words[1] };
                    foreach (string property in words.Skip(2))
                    {
                        material.SetTexture(property, new Texture { name = words[1] + property });
                    }
                    return material;
                case "Mesh":
                    return new Mesh { name = words[1] };
                case "Sprite":
                    return new Sprite { name = words[1] };
                default:
                    throw new InvalidDataException("Not a placeholder asset: " + string.Join(" ", words));
            }
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return assets.OfType<T>().FirstOrDefault(asset => asset.name == name);
        }
    }
}
