// Stand-in for COM class registration (what regasm or a DTM installer writes to the Windows registry) for the ole32 stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace ComRegistry
{
    /// <summary>
    /// "install|uninstall assembly.dll": (un)registers the assembly's classes carrying [Guid] and [ProgId] in ComRegistry.txt
    /// beside libole32.so; install also maps ole32.dll to that library in the user's Mono configuration (~/.mono/config).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2 || args[0] != "install" && args[0] != "uninstall")
            {
                Console.Error.WriteLine("usage: mono ComRegistry.exe install|uninstall <assembly.dll>");
                return 1;
            }
            string dir = Path.GetDirectoryName(typeof(Program).Assembly.Location), path = Path.GetFullPath(args[1]);
            string registry = Path.Combine(dir, "ComRegistry.txt");
            Type[] classes = Assembly.LoadFrom(path).GetTypes().Where(t => t.IsDefined(typeof(GuidAttribute), false) && t.IsDefined(typeof(ProgIdAttribute), false)).ToArray();
            var keys = classes.Select(t => t.GUID.ToString("B")).ToList();
            var lines = (File.Exists(registry) ? File.ReadAllLines(registry) : new string[0]).Where(l => !keys.Contains(l.Split('\t')[0]));
            if (args[0] == "install")
            {
                lines = lines.Concat(classes.SelectMany(t => Entries(t, path))).Distinct().ToList();
                MapOle32(Path.Combine(dir, "libole32.so"));
            }
            File.WriteAllLines(registry, lines);
            foreach (Type t in classes)
                Console.WriteLine("{0}ed {1} {2}", args[0], t.GUID.ToString("B"), t.FullName);
            return 0;
        }

        /// <summary>
        /// Registry lines of a class: ProgID, assembly, type, categories (with their descriptions).
        /// </summary>
        private static IEnumerable<string> Entries(Type t, string path)
        {
            yield return Line(t.GUID, "ProgID", t.GetCustomAttribute<ProgIdAttribute>().Value);
            yield return Line(t.GUID, "Assembly", path);
            yield return Line(t.GUID, "Type", t.FullName);
            foreach (ComCategoryAttribute c in t.GetCustomAttributes<ComCategoryAttribute>())
            {
                yield return Line(t.GUID, c.Required ? "Required" : "Implemented", c.CatId.ToString("B"));
                yield return Line(c.CatId, "Description", c.Description);
            }
        }

        private static string Line(Guid key, string name, string value)
        {
            return key.ToString("B") + "\t" + name + "\t" + value;
        }

        /// <summary>
        /// Points Mono's ole32.dll imports (mscorlib's CoCreateInstance included) at the stand-in library.
        /// </summary>
        private static void MapOle32(string library)
        {
            string config = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".mono", "config");
            XDocument doc = File.Exists(config) ? XDocument.Load(config) : new XDocument(new XElement("configuration"));
            doc.Root.Elements("dllmap").Where(e => (string)e.Attribute("dll") == "ole32.dll").Remove();
            doc.Root.Add(new XElement("dllmap", new XAttribute("dll", "ole32.dll"), new XAttribute("target", library)));
            Directory.CreateDirectory(Path.GetDirectoryName(config));
            doc.Save(config);
        }
    }
}
