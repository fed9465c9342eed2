// A person's actions on the screen, one a line: type, click, mouse, hover, new, add, wait, show, quit.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
    /// <summary>
    /// Turns each script line into a reflective call on the live scene. Run splits the line and
    /// dispatches it. The static helpers resolve "&lt;Class&gt;.&lt;member&gt;" paths through
    /// Instance and Scenes.FindField, then read, set or invoke the member they find.
    /// </summary>
    public class Commands
    {
        /// <summary>
        /// These are all the bindings the lookups need, so private, internal and static members of
        /// game classes are reachable, not only public ones.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        // Runs one line; returns the seconds to keep running frames before the next line, or -1 to quit
        public double Run(string line)
        {
            line = line.Trim();
            // Blank lines and lines starting with # are script comments: they are not echoed and
            // return 0, so the next line may be taken on the next pass of the main loop.
            if (line.Length == 0 || line.StartsWith("#")) return 0;
            Console.WriteLine("> " + line);
            // The line is split into at most three parts: the command, its first word and the
            // whole rest. So "type Login._name John Smith" keeps "John Smith" as one text.
            // RemoveEmptyEntries lets several spaces separate words.
            var parts = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            // A failing line is printed and the script goes on. Examples are a missing argument
            // (parts[1] out of range), a bad number or a class not in the scene. Only quit, or a
            // negative wait, stops the run.
            try
            {
                switch (parts[0])
                {
                    case "quit": return -1;
                    // The seconds are parsed in invariant culture, so "0.5" reads the same on
                    // every machine.
                    case "wait": return double.Parse(parts[1], CultureInfo.InvariantCulture);
                    case "type": Type(parts[1], parts.Length > 2 ? parts[2] : ""); break;
                    case "click": Click(parts[1], parts.Length > 2 ? parts[2] : ""); break;
                    // The button number comes before the object name, the reverse of click's
                    // order. GameObject.Find only finds an active object of that name.
                    case "mouse": StandIn.Click(GameObject.Find(parts[2]), int.Parse(parts[1])); StandIn.Frame(); StandIn.Frame(); break;   // its press and release frames: the next action comes after the click
                    case "hover": StandIn.Hover(parts.Length > 1 ? GameObject.Find(parts[1]) : null); break;
                    case "new": New(parts[1], parts.Length > 2 ? parts[2] : ""); break;
                    case "add": Add(parts[1], parts[2]); break;
                    case "show": Console.Write(Show(parts[1])); break;
                    default: Console.WriteLine("unknown command " + parts[0]); break;
                }
            }
            catch (Exception ex)
            {
                // Reflection wraps an exception thrown inside an invoked game method in a
                // TargetInvocationException, so the inner exception carries the useful message.
                Console.WriteLine("error: " + (ex.InnerException ?? ex).Message);
            }
            return 0;
        }

        // The live instance of a class: its static Inst, else the first one alive.
        // <Class>@<object name> or <Class>#<n> (its place among those alive, from 0) names one of several.
        public static object Instance(string className)
        {
            // The first @ or # separates the class from the selector. "Text@Title" picks the live
            // Text whose object is named Title, and "Text#2" picks the third one alive. With no
            // marker, or a marker at position 0, the whole string is treated as a class name.
            int one = className.IndexOfAny(new[] { '@', '#' });
            if (one > 0)
            {
                var all = StandIn.FindAll(Scenes.GameType(className.Substring(0, one)));
                string key = className.Substring(one + 1);
                // ElementAtOrDefault gives null past the end, so "Toggle#5" with three alive ends
                // in the not-in-scene error rather than an index error. A non-number after #
                // throws FormatException.
                return (className[one] == '@' ? all.FirstOrDefault(o => o.name == key) : all.ElementAtOrDefault(int.Parse(key)))
                    ?? throw new InvalidOperationException(className + " is not in the scene");
            }
            var type = Scenes.GameType(className);
            // A static field of the class's own type named Inst or Instance is taken as the live
            // one. CalendarController, CommenMSG, GS and SocketHandler, which set Inst in Awake,
            // are found this way.
            var inst = type.GetFields(All).FirstOrDefault(f => f.IsStatic && f.FieldType == type && (f.Name == "Inst" || f.Name == "Instance"));
            // Casting to UnityEngine.Object makes the following == null use Unity's overloaded
            // equality. So a destroyed object still held in Inst counts as null, and StandIn.Find
            // is tried instead.
            var value = inst == null ? null : inst.GetValue(null) as UnityEngine.Object;
            if (value == null) value = StandIn.Find(type);
            if (value == null) throw new InvalidOperationException(className + " is not in the scene");
            return value;
        }

        // <Class>.<field>: the live instance and its field
        static FieldInfo Field(string path, out object owner)
        {
            // Splitting at the last dot keeps any dots of the class part, such as a namespace or
            // an object name after @, on the owner side. A path with no dot gives -1, and
            // Substring(0, -1) throws.
            int dot = path.LastIndexOf('.');
            owner = Instance(path.Substring(0, dot));
            return Scenes.FindField(owner.GetType(), path.Substring(dot + 1));
        }

        /// <summary>
        /// Reads the current value of a &lt;Class&gt;.&lt;field&gt; path. A field name that is not
        /// found gives a null FieldInfo, and the resulting NullReferenceException is printed by
        /// Run.
        /// </summary>
        static object Member(string path)
        {
            object owner;
            return Field(path, out owner).GetValue(owner);
        }

        /// <summary>
        /// Enters text the way a person would, into the UI element held by the field. InputField,
        /// Text and TextMeshPro text take the words as they are. A Toggle takes bool.Parse, which
        /// accepts only true or false in any letter case, so "1" throws.
        /// </summary>
        public static void Type(string path, string text)
        {
            var target = Member(path);
            if (target is InputField) ((InputField)target).text = text;
            else if (target is Text) ((Text)target).text = text;
            else if (target is Toggle) ((Toggle)target).isOn = bool.Parse(text);
            else if (target is TMPro.TMP_Text) ((TMPro.TMP_Text)target).text = text;
            else throw new InvalidOperationException(path + " takes no text");
        }

        /// <summary>
        /// Calls the first method, of any visibility, whose name matches and whose parameter count
        /// equals the number of space-separated words. Overloads with the same count are not told
        /// apart. For example, "click CalendarController.OnDateItemClick 15" calls
        /// OnDateItemClick("15") on CalendarController.Inst.
        /// </summary>
        public static object Click(string path, string args)
        {
            int dot = path.LastIndexOf('.');
            var owner = Instance(path.Substring(0, dot));
            string name = path.Substring(dot + 1);
            // An empty args string gives no words, so a method without parameters is chosen. A
            // single argument can never contain a space.
            var words = args.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var method = owner.GetType().GetMethods(All).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == words.Length)
                ?? throw new MissingMethodException(path + " with " + words.Length + " argument(s)");
            var parameters = method.GetParameters();
            var values = new object[words.Length];
            for (int i = 0; i < words.Length; i++) values[i] = Convert(words[i], parameters[i].ParameterType, owner);
            return method.Invoke(owner, values);
        }

        /// <summary>
        /// Turns one script word into a value of the given type; owner is only used to look up a
        /// Toggle field by name. The tests run in order: strings return untouched, so text is never
        /// parsed, and bracketed lists are handled before enums and Unity objects.
        /// </summary>
        public static object Convert(string word, Type type, object owner)
        {
            if (type == typeof(string)) return word;
            // The list form applies only when the word starts with [. Because click splits on
            // spaces, "[1,2,3]" works there but "[1, 2, 3]" does not. Values from scene files are
            // not split, so spaces are fine in them.
            if ((type.IsArray || type.IsGenericType) && word.StartsWith("["))
            {
                // a list or array value of the Inspector: [1,2,3] or ["",""]
                var element = Scenes.ElementType(type);
                // Each item is trimmed of spaces and quotes and converted recursively to the
                // element type. Empty items are dropped, so "[]" gives an empty array and ["",""]
                // gives two empty strings.
                var items = word.Trim('[', ']').Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(w => Convert(w.Trim().Trim('"'), element, owner)).ToArray();
                var array = Array.CreateInstance(element, items.Length);
                // Convert returns objects, so items is an object[]. Array.Copy unboxes or casts
                // them into a typed array such as int[], which is what the field expects.
                Array.Copy(items, array, items.Length);
                // For a generic type such as List<int>, the typed array is passed to the
                // constructor that takes an IEnumerable<int>.
                return type.IsArray ? array : Activator.CreateInstance(type, array);
            }
            // Enum.Parse is case-sensitive and also accepts the numeric value, so "ButtonClick"
            // and "0" both give Enum_Sound.ButtonClick.
            if (type.IsEnum) return Enum.Parse(type, word);
            if (type == typeof(Toggle))
            {
                // a Toggle argument: the owner's toggle field of that name, or a toggle set to true/false
                var field = Scenes.FindField(owner.GetType(), word);
                // A word naming a field of the owner passes the existing Toggle held there. Any
                // other word must be true or false, and sets a new Toggle made by StandIn.Blank.
                if (field != null) return field.GetValue(owner);
                var toggle = StandIn.Blank("Toggle").GetComponent<Toggle>();
                toggle.isOn = bool.Parse(word);
                return toggle;
            }
            if (typeof(UnityEngine.Object).IsAssignableFrom(type) && !typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject))
                return Resources.Load(word, type);   // an asset (sprite, clip...) by name
            if (typeof(UnityEngine.Object).IsAssignableFrom(type))
            {
                // A component is taken from the active scene object with that name. A name that is
                // not found makes GameObject.Find return null, and GetComponent then throws
                // NullReferenceException.
                var go = GameObject.Find(word);
                return type == typeof(GameObject) ? (object)go : go.GetComponent(type);
            }
            // Other types, such as int, float, double and bool, go through IConvertible in
            // invariant culture. An unsupported type throws InvalidCastException.
            return System.Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Makes an object with one component of the named class, sets its fields, and only then
        /// activates it. Unity runs Awake and OnEnable of a component on an inactive object only
        /// when the object is activated. So "new CalendarController Cal _calendarPanel=Panel" sets
        /// _calendarPanel before Awake hides it.
        /// </summary>
        public static GameObject New(string className, string fields)
        {
            var words = fields.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // The first word names the object; without it, the class name is used. Every later
            // word must be field=value: a word without = gives -1 from IndexOf and Substring
            // throws, and an unknown field throws NullReferenceException.
            var go = new GameObject(words.Length > 0 ? words[0] : className);
            go.SetActive(false);
            var component = go.AddComponent(Scenes.GameType(className));
            foreach (var pair in words.Skip(1))
            {
                int eq = pair.IndexOf('=');
                var field = Scenes.FindField(component.GetType(), pair.Substring(0, eq));
                field.SetValue(component, Convert(pair.Substring(eq + 1), field.FieldType, component));
            }
            go.SetActive(true);
            return go;
        }

        /// <summary>
        /// Appends the named scene object, or its transform or component chosen by Scenes.Part, to
        /// a list or array field. A List is added to in place. Arrays cannot grow, so an array of 3
        /// is copied into a new array of 4 with the item at index 3, and the new array is stored
        /// back in the field.
        /// </summary>
        public static void Add(string path, string objectName)
        {
            object owner;
            var field = Field(path, out owner);
            var list = field.GetValue(owner);
            var element = Scenes.ElementType(field.FieldType);
            object item = Scenes.Part(GameObject.Find(objectName), element);
            if (list is Array)
            {
                var old = (Array)list;
                var grown = Array.CreateInstance(element, old.Length + 1);
                old.CopyTo(grown, 0);
                grown.SetValue(item, old.Length);
                field.SetValue(owner, grown);
            }
            else ((IList)list).Add(item);
        }

        // The texts, inputs and toggles that a class shows on the screen
        public static string Show(string className)
        {
            var owner = Instance(className);
            var sb = new System.Text.StringBuilder();
            // Walks the class and each base up to MonoBehaviour. DeclaredOnly lists each inherited
            // field once, and leaving out Static skips fields such as Inst.
            for (var t = owner.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var value = f.GetValue(owner);
                    // Lists, and arrays of Unity objects, are printed item by item as name[i]. An
                    // array of other elements, such as string[] or int[], is passed whole, and
                    // Describe prints nothing for it.
                    if (value is IList && !(value is Array && !(value is UnityEngine.Object[])))
                    {
                        var items = (IList)value;
                        for (int i = 0; i < items.Count; i++) Describe(sb, f.Name + "[" + i + "]", items[i]);
                    }
                    else Describe(sb, f.Name, value);
                }
            return sb.ToString();
        }

        /// <summary>
        /// Prints one line per recognised UI element. Text shows as it is, input text shows inside
        /// brackets, and a toggle shows as [x] or [ ], for example "_remember = [x]". A null value
        /// or any other type adds nothing.
        /// </summary>
        static void Describe(System.Text.StringBuilder sb, string name, object value)
        {
            if (value is Text) sb.AppendLine(name + " = " + ((Text)value).text);
            else if (value is InputField) sb.AppendLine(name + " = [" + ((InputField)value).text + "]");
            else if (value is Toggle) sb.AppendLine(name + " = " + (((Toggle)value).isOn ? "[x]" : "[ ]"));
            else if (value is TMPro.TMP_Text) sb.AppendLine(name + " = " + ((TMPro.TMP_Text)value).text);
        }
    }
}
