// The device's view of the app's resources: ids by reflection on the app's Resource class, files beside the app assembly, colours, manifest.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Device
{
    internal sealed class AppResources
    {
        static readonly XNamespace Android = "http://schemas.android.com/apk/res/android";

        readonly Dictionary<string, Dictionary<string, int>> _ids = new Dictionary<string, Dictionary<string, int>>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<int, string> _names = new Dictionary<int, string>();
        readonly Dictionary<string, string> _colors = new Dictionary<string, string>();
        int _nextId = 0x7f08f000;

        public string Folder { get; }
        public string PackageName { get; } = "app";
        public string VersionName { get; } = "1.0";

        public AppResources(Assembly app)
        {
            var dir = Path.GetDirectoryName(app.Location);
            if (string.IsNullOrEmpty(dir) || !Directory.Exists(Path.Combine(dir, "Resources"))) dir = AppContext.BaseDirectory;
            Folder = Path.Combine(dir, "Resources");

            var resource = app.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
            foreach (var nested in resource.GetNestedTypes())
            {
                var map = new Dictionary<string, int>();
                _ids[nested.Name == "Attribute" ? "attr" : nested.Name] = map;
                foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                {
                    var id = (int)f.GetValue(null);
                    map[f.Name] = id;
                    _names[id] = f.Name;
                }
            }

            var values = Path.Combine(Folder, "values");
            if (Directory.Exists(values))
                foreach (var file in Directory.GetFiles(values, "*.xml"))
                    foreach (var el in XDocument.Load(file).Root.Elements("color"))
                        _colors[(string)el.Attribute("name")] = el.Value.Trim();

            var manifest = Path.Combine(dir, "Properties", "AndroidManifest.xml");
            if (File.Exists(manifest))
            {
                var root = XDocument.Load(manifest).Root;
                PackageName = (string)root.Attribute("package") ?? PackageName;
                VersionName = (string)root.Attribute(Android + "versionName") ?? VersionName;
            }
        }

        /// <summary>Accepts "name", "type/name", "@type/name", "@+id/name" and "package:type/name".</summary>
        public int GetIdentifier(string name, string type)
        {
            name = name.TrimStart('@', '+');
            // The package before ':' is dropped, so every name is looked up in the app's own
            // Resource class, whereas Android looks it up in the named package.
            if (name.Contains(':')) name = name.Substring(name.IndexOf(':') + 1);
            if (name.Contains('/')) { type = name.Substring(0, name.IndexOf('/')); name = name.Substring(name.IndexOf('/') + 1); }
            return _ids.TryGetValue(type ?? "", out var map) && map.TryGetValue(name, out var id) ? id : 0;
        }

        public string GetName(int id) => _names.TryGetValue(id, out var n) ? n : null;

        /// <summary>An android:id the Resource class lacks gets an id of its own, so the device can still name it.</summary>
        public int IdFor(string name)
        {
            var id = GetIdentifier(name, "id");
            if (id != 0) return id;
            if (!_ids.TryGetValue("Id", out var map)) _ids["Id"] = map = new Dictionary<string, int>();
            map[name] = id = _nextId++;
            _names[id] = name;
            return id;
        }

        public int GetColor(int id) => ParseColor("@color/" + GetName(id));

        /// <summary>"#RGB", "#ARGB", "#RRGGBB", "#AARRGGBB" or "@color/name".</summary>
        public int ParseColor(string value)
        {
            // A colour missing from the values files becomes "#0000", which is transparent, so
            // GetColor never fails here, unlike Android's Resources.GetColor, which throws
            // Resources.NotFoundException for an unknown id.
            for (var i = 0; i < 10 && value.StartsWith("@"); i++)
                value = _colors.TryGetValue(value.Substring(value.IndexOf('/') + 1), out var v) ? v : "#0000";
            var hex = value.TrimStart('#');
            if (hex.Length <= 4) hex = string.Concat(hex.Select(c => new string(c, 2)));
            var argb = Convert.ToUInt32(hex, 16);
            return (int)(hex.Length == 6 ? argb | 0xff000000 : argb);
        }

        public string LayoutFile(int id) => Path.Combine(Folder, "layout", GetName(id) + ".axml");

        public string FindDrawableFile(int id)
        {
            var name = GetName(id);
            if (name == null || !Directory.Exists(Folder)) return null;
            return Directory.GetDirectories(Folder).Where(d => Path.GetFileName(d).StartsWith("drawable") || Path.GetFileName(d).StartsWith("mipmap"))
                .SelectMany(d => Directory.GetFiles(d, name + ".*")).FirstOrDefault(f => f.EndsWith(".png") || f.EndsWith(".jpg"));
        }
    }
}
