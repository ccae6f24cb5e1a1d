// Stand-in for C1.Win.C1Themes (the maker's theme library, not served): one named node of a theme tree.
using System.Collections.Generic;

namespace C1.Win.C1Themes
{
    /// <summary>A node of a theme: a named value and/or child items, reached by a path "A\B\C".</summary>
    public class ThemeItem
    {
        private readonly List<ThemeItem> _items = new List<ThemeItem>();

        public ThemeItem()
        {
        }

        public ThemeItem(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public object Value { get; set; }
        public List<ThemeItem> Items { get { return _items; } }

        public ThemeItem Find(string name)
        {
            foreach (ThemeItem item in _items)
                if (item.Name == name)
                    return item;
            return null;
        }
    }
}
