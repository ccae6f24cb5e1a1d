// Stand-in for C1.Win.C1Themes (the maker's theme library, not served): a theme, a tree of ThemeItems
// whose values are read by path, saved to and loaded from an XML theme file by Serialization.Serializer.
using System.Drawing;
using System.IO;
using System.Xml;
using C1.Win.C1Themes.Serialization;

namespace C1.Win.C1Themes
{
    public class C1Theme
    {
        private ThemeItem _root = new ThemeItem();

        public string Name { get; set; }

        /// <summary>The top items of the theme (one per control or area).</summary>
        public ThemeItem Root
        {
            get { return _root; }
            set { _root = value ?? new ThemeItem(); }
        }

        /// <summary>Objects the theme designer keeps in the theme file (written by the serializer in use).</summary>
        public System.Collections.Generic.List<object> DesignerData { get; } = new System.Collections.Generic.List<object>();

        public ThemeItem GetItem(string path)
        {
            ThemeItem item = _root;
            foreach (string part in path.Split('\\'))
            {
                item = item.Find(part);
                if (item == null)
                    return null;
            }
            return item;
        }

        public object GetValue(string path)
        {
            ThemeItem item = GetItem(path);
            return item == null ? null : item.Value;
        }

        public T GetValue<T>(string path, T defaultValue)
        {
            object value = GetValue(path);
            return value is T ? (T)value : defaultValue;
        }

        /// <summary>Every value of the theme by its path ("A\\B\\C"), as the theme readers take it.</summary>
        public System.Collections.Hashtable GetValues()
        {
            System.Collections.Hashtable values = new System.Collections.Hashtable();
            AddValues(values, _root, null);
            return values;
        }

        private static void AddValues(System.Collections.Hashtable values, ThemeItem item, string path)
        {
            foreach (ThemeItem child in item.Items)
            {
                string childPath = path == null ? child.Name : path + "\\" + child.Name;
                if (child.Value != null)
                    values[childPath] = child.Value;
                AddValues(values, child, childPath);
            }
        }

        public void SetValue(string path, object value)
        {
            ThemeItem item = _root;
            foreach (string part in path.Split('\\'))
            {
                ThemeItem child = item.Find(part);
                if (child == null)
                {
                    child = new ThemeItem(part);
                    item.Items.Add(child);
                }
                item = child;
            }
            item.Value = value;
        }

        public void Save(string fileName)
        {
            Save(fileName, new Serializer());
        }

        public void Save(string fileName, Serializer serializer)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(fileName, settings))
            {
                serializer.Serialize(writer, this);
            }
        }

        public static C1Theme Load(string fileName)
        {
            return Load(fileName, new Serializer());
        }

        public static C1Theme Load(string fileName, Serializer serializer)
        {
            using (XmlReader reader = XmlReader.Create(fileName))
            {
                return (C1Theme)serializer.Deserialize(reader);
            }
        }

        /// <summary>The theme used when no other is given: system colours on the common control items.</summary>
        public static C1Theme Default
        {
            get
            {
                C1Theme theme = new C1Theme();
                theme.Name = "Default";
                theme.SetValue(@"Common\BackColor", SystemColors.Control);
                theme.SetValue(@"Common\ForeColor", SystemColors.ControlText);
                return theme;
            }
        }
    }
}
