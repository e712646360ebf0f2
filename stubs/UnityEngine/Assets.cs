// Stand-in for Unity's assets and Resources. Resources reads the folder Resources beside the built
// program: a ScriptableObject from path.json (its fields; an asset field holds the asset's path),
// a TextAsset from path.txt, and any other asset as a blank object from a blank placeholder file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace UnityEngine
{
    public class Material : Object
    {
        private readonly Dictionary<string, float> values = new Dictionary<string, float>();

        public void SetFloat(string name, float value)
        {
            values[name] = value;
        }

        public void SetInt(string name, int value)
        {
            values[name] = value;
        }
    }

    public class Mesh : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class PhysicMaterial : Object
    {
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public enum TextureFormat
    {
        RGB24 = 3
    }

    /// <summary>A blank texture: there is no screen to read pixels from.</summary>
    public class Texture2D : Object
    {
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
        }

        public void ReadPixels(Rect source, int destX, int destY)
        {
        }

        public void Apply()
        {
        }

        public byte[] EncodeToPNG()
        {
            // Gives an empty array, unlike Unity, which gives the texture's pixels encoded as PNG
            // bytes.
            return new byte[0];
        }
    }

    public static class Resources
    {
        private static readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();

        private static string Root
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Resources"); }
        }

        /// <summary>The asset at that path under Resources, the same object on every load; null when absent.</summary>
        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        /// <summary>Every asset of that type in the folder, ordered by name; empty when there is none.</summary>
        public static T[] LoadAll<T>(string path) where T : Object
        {
            List<T> assets = new List<T>();
            string folder = Path.Combine(Root, path);
            if (Directory.Exists(folder))
            {
                List<string> names = new List<string>();
                foreach (string file in Directory.GetFiles(folder)) names.Add(Path.GetFileNameWithoutExtension(file));
                names.Sort(StringComparer.Ordinal);
                foreach (string name in names)
                {
                    T asset = Load<T>(path + "/" + name);
                    if (asset != null && !assets.Contains(asset)) assets.Add(asset);
                }
            }
            return assets.ToArray();
        }

        internal static void Unload()
        {
            loaded.Clear();
        }

        private static Object Load(string path, Type type)
        {
            Object asset;
            if (loaded.TryGetValue((path, type), out asset)) return asset;
            string file = Path.Combine(Root, path);
            string name = Path.GetFileName(path);
            if (typeof(ScriptableObject).IsAssignableFrom(type))
            {
                if (!File.Exists(file + ".json")) return null;
                using (JsonDocument json = JsonDocument.Parse(File.ReadAllText(file + ".json")))
                {
                    asset = (Object)Activator.CreateInstance(type);
                    Fill(asset, json.RootElement);
                }
            }
            else if (type == typeof(TextAsset))
            {
                if (!File.Exists(file + ".txt")) return null;
                asset = new TextAsset { text = File.ReadAllText(file + ".txt") };
            }
            else
            {
                string folder = Path.GetDirectoryName(file);
                if (!Directory.Exists(folder) || Directory.GetFiles(folder, name + ".*").Length == 0) return null;
                asset = (Object)Activator.CreateInstance(type, true);
            }
            asset.name = name;
            loaded[(path, type)] = asset;
            return asset;
        }

        private static void Fill(object target, JsonElement json)
        {
            foreach (JsonProperty property in json.EnumerateObject())
            {
                FieldInfo field = target.GetType().GetField(property.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null) field.SetValue(target, Read(property.Value, field.FieldType));
            }
        }

        private static object Read(JsonElement json, Type type)
        {
            if (json.ValueKind == JsonValueKind.Null) return null;
            if (type == typeof(string)) return json.GetString();
            if (type == typeof(bool)) return json.GetBoolean();
            if (type.IsEnum) return json.ValueKind == JsonValueKind.String ? Enum.Parse(type, json.GetString()) : Enum.ToObject(type, json.GetInt32());
            if (type.IsPrimitive) return Convert.ChangeType(json.GetDecimal(), type, CultureInfo.InvariantCulture);
            if (typeof(Object).IsAssignableFrom(type)) return Load(json.GetString(), type);
            if (type.IsArray)
            {
                Array array = Array.CreateInstance(type.GetElementType(), json.GetArrayLength());
                int i = 0;
                foreach (JsonElement item in json.EnumerateArray()) array.SetValue(Read(item, type.GetElementType()), i++);
                return array;
            }
            if (typeof(IList).IsAssignableFrom(type))
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (JsonElement item in json.EnumerateArray()) list.Add(Read(item, type.GetGenericArguments()[0]));
                return list;
            }
            // Serialized classes need no constructor, as in Unity.
            object value = type.IsValueType || type.GetConstructor(Type.EmptyTypes) != null
                ? Activator.CreateInstance(type) : RuntimeHelpers.GetUninitializedObject(type);
            Fill(value, json);
            return value;
        }
    }
}
