// The build list: each scene's root objects and their components, read from scenes/*.json (the scenes themselves are absent).
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace Player
{
    /// <summary>
    /// Builds scenes from JSON descriptions each time one loads, and provides the type and field
    /// lookups that Commands also uses.
    /// </summary>
    public static class Scenes
    {
        public static Type GameType(string name)
        {
            // A name is looked up first as a game class in GS's assembly, then as
            // UnityEngine.UI.<name>, then as UnityEngine.<name>, the last two in GameObject's
            // assembly. A game class therefore hides a Unity class of the same name.
            return typeof(GS).Assembly.GetType(name) ?? typeof(GameObject).Assembly.GetType("UnityEngine.UI." + name) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + name) ?? throw new ArgumentException("no class " + name);
        }

        /// <summary>
        /// Each file is parsed once. Its roots are captured and built afresh every time the scene
        /// with that index is loaded.
        /// </summary>
        public static void Register(string folder, Action<Casino_Config> inspector)
        {
            foreach (var file in Directory.GetFiles(folder, "*.json"))
            {
                var scene = new JSONObject(File.ReadAllText(file));
                var roots = scene.GetField("roots");
                // Index and name come from the file's contents, not its file name. The JSON quotes
                // are trimmed from the name.
                StandIn.RegisterScene(int.Parse(scene.GetField("index").ToString()), scene.GetField("name").ToString().Trim('"'), () =>
                {
                    for (int r = 0; r < roots.Count; r++)
                        Build(roots[r], null, inspector).SetActive(true);
                });
            }
        }

        /// <summary>
        /// Creates the object inactive, adds its components in the listed order, fills and sets
        /// their fields, then builds the children. Children are marked active but stay inactive in
        /// the hierarchy until their root is activated. So no Awake in the tree runs until the
        /// whole tree exists with its fields set.
        /// </summary>
        static GameObject Build(JSONObject spec, Transform parent, Action<Casino_Config> inspector)
        {
            var components = spec.GetField("components");
            // Without a name, the object is called after its first component, so
            // {"components":["GS"]} makes an object named GS.
            string name = spec.HasField("name") ? spec.GetField("name").ToString().Trim('"') : components[0].ToString().Trim('"');
            var go = new GameObject(name);
            go.SetActive(false);
            if (parent != null) go.transform.SetParent(parent, false);
            if (spec.HasField("tag")) go.tag = spec.GetField("tag").ToString().Trim('"');
            // scale is one factor applied to all three axes.
            if (spec.HasField("scale")) go.transform.localScale = Vector3.one * float.Parse(spec.GetField("scale").ToString());
            for (int c = 0; c < components.Count; c++)
            {
                var component = go.AddComponent(GameType(components[c].ToString().Trim('"')));
                // The inspector callback runs before fill and set, so values from the file can
                // still override what it wrote.
                if (component is Casino_Config) inspector((Casino_Config)component);
                // fill and set are applied to each component of the object. A key is skipped on a
                // component that lacks it, but is set on every component that has it.
                if (spec.HasField("fill")) Fill(component, spec.GetField("fill"));
                if (spec.HasField("set"))
                    foreach (var key in spec.GetField("set").keys)
                    {
                        var field = FindField(component.GetType(), key);
                        if (field != null) field.SetValue(component, Commands.Convert(spec.GetField("set").GetField(key).ToString().Trim('"'), field.FieldType, component));
                        // A key that is no field of the component is tried as a writable property.
                        // If it is neither, the key is ignored.
                        var property = field == null ? component.GetType().GetProperty(key) : null;   // an engine component's value, e.g. Image.sprite
                        if (property != null && property.CanWrite) property.SetValue(component, Commands.Convert(spec.GetField("set").GetField(key).ToString().Trim('"'), property.PropertyType, component));
                    }
            }
            if (spec.HasField("children"))
            {
                var children = spec.GetField("children");
                for (int c = 0; c < children.Count; c++) Build(children[c], go.transform, inspector).SetActive(true);
            }
            return go;
        }

        // List/array fields that the scene fills with N objects (slots of a result strip, ...)
        static void Fill(Component component, JSONObject fill)
        {
            foreach (var key in fill.keys)
            {
                var field = FindField(component.GetType(), key);
                if (field == null) continue;
                // For example, "slots": 3 gives a string field three empty strings. Any other
                // element type gets child objects slots_0 to slots_2 under the component's object,
                // and Part takes from each the object, its transform or its component.
                int count = int.Parse(fill.GetField(key).ToString());
                Type element = ElementType(field.FieldType);
                var items = Array.CreateInstance(element, count);
                for (int i = 0; i < count && element == typeof(string); i++) items.SetValue("", i);
                for (int i = 0; i < count && element != typeof(string); i++)
                {
                    var blank = StandIn.Blank(key + "_" + i);
                    blank.transform.SetParent(component.transform, false);
                    items.SetValue(Part(blank, element), i);
                }
                // An array field takes the new array as it is. A list field gets a new instance of
                // its declared type, filled item by item.
                if (field.FieldType.IsArray) field.SetValue(component, items);
                else
                {
                    var target = (IList)Activator.CreateInstance(field.FieldType);
                    foreach (var item in items) target.Add(item);
                    field.SetValue(component, target);
                }
            }
        }

        /// <summary>
        /// Arrays give their element type, and any other type gives its first generic argument, so
        /// List&lt;Text&gt; gives Text. A type that is neither throws IndexOutOfRangeException.
        /// </summary>
        public static Type ElementType(Type listType)
        {
            return listType.IsArray ? listType.GetElementType() : listType.GetGenericArguments()[0];
        }

        // What a list of that element type holds of an object: the object, its transform or its component
        public static object Part(GameObject go, Type element)
        {
            return element == typeof(GameObject) ? (object)go : element == typeof(Transform) ? go.transform : go.GetComponent(element);
        }

        /// <summary>
        /// Searches the type and then each base, declared members only. This finds private fields
        /// of a base class, which GetField on the derived type would not return. The nearest
        /// declaration wins, and null means none.
        /// </summary>
        public static FieldInfo FindField(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (f != null) return f;
            }
            return null;
        }
    }
}
