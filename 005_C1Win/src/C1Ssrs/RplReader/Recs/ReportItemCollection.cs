using System.Collections;
using System.Collections.Generic;

namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// The report items read so far, in reading order, and by name: an item that comes again on a
    /// later page replaces the earlier one under its name.
    /// </summary>
    public class ReportItemCollection : IEnumerable<ReportItem>
    {
        private readonly List<ReportItem> _items = new List<ReportItem>();
        private readonly Dictionary<string, ReportItem> _byName = new Dictionary<string, ReportItem>();

        internal void Add(ReportItem item)
        {
            _items.Add(item);
            string name = item.Properties != null ? item.Properties.Name : null;
            if (!string.IsNullOrEmpty(name))
                _byName[name] = item;
        }

        public bool TryGetValue(string name, out ReportItem item)
        {
            return _byName.TryGetValue(name, out item);
        }

        public IEnumerator<ReportItem> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
