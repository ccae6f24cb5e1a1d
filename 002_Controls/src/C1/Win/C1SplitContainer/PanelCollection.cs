using System;
using System.Collections.ObjectModel;

namespace C1.Win.C1SplitContainer
{
    /// <summary>The panels of a <see cref="C1SplitContainer"/> in docking order; the last shown one fills the rest.</summary>
    public class PanelCollection : Collection<C1SplitterPanel>
    {
        private readonly C1SplitContainer _owner;

        internal PanelCollection(C1SplitContainer owner)
        {
            _owner = owner;
        }

        /// <summary>Removes all panels and disposes them when dispose is true.</summary>
        public void Clear(bool dispose)
        {
            C1SplitterPanel[] panels = new C1SplitterPanel[Count];
            CopyTo(panels, 0);
            Clear();
            if (dispose)
                foreach (C1SplitterPanel panel in panels)
                    panel.Dispose();
        }

        /// <summary>Puts the panel into the split container.</summary>
        protected override void InsertItem(int index, C1SplitterPanel item)
        {
            if (item == null)
                throw new ArgumentNullException("item");
            base.InsertItem(index, item);
            Attach(item);
        }

        /// <summary>Takes the panel out of the split container.</summary>
        protected override void RemoveItem(int index)
        {
            C1SplitterPanel item = this[index];
            base.RemoveItem(index);
            Detach(item);
        }

        /// <summary>Replaces a panel.</summary>
        protected override void SetItem(int index, C1SplitterPanel item)
        {
            if (item == null)
                throw new ArgumentNullException("item");
            C1SplitterPanel old = this[index];
            base.SetItem(index, item);
            Detach(old);
            Attach(item);
        }

        /// <summary>Takes all panels out of the split container.</summary>
        protected override void ClearItems()
        {
            C1SplitterPanel[] panels = new C1SplitterPanel[Count];
            CopyTo(panels, 0);
            base.ClearItems();
            foreach (C1SplitterPanel panel in panels)
                Detach(panel);
        }

        private void Attach(C1SplitterPanel panel)
        {
            panel.SetOwner(_owner);
            _owner.Controls.Add(panel);
            if (!_owner.Initializing)
                _owner.RebuildSurface();
        }

        private void Detach(C1SplitterPanel panel)
        {
            if (Contains(panel))
                return;
            _owner.Controls.Remove(panel);
            panel.SetOwner(null);
            if (!_owner.Initializing)
                _owner.RebuildSurface();
        }
    }
}
