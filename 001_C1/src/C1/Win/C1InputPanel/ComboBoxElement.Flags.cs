/*
 * Packs the combo box element's boolean state into one BitVector32. Each flag has a static mask
 * and a pair of internal get/set methods that read or write that one bit. The masks are chained
 * with CreateMask, so each one takes the bit after the mask it is built from. All flags start
 * false because the vector starts at zero. The only exception is the list-position flag, which is
 * stored inverted so that it reads true by default.
 */
using System.Collections.Specialized;

namespace C1.Win.C1InputPanel
{
    /// <summary>The state flags of the combo box element.</summary>
    internal partial class ComboBoxElement
    {
        /// <summary>
        /// CreateMask() with no argument returns 1, and each CreateMask(previous) returns the
        /// previous mask shifted left by one. The fifteen masks are therefore 1, 2, 4 and so on up
        /// to 16384, and no two overlap. Inserting a mask in the middle of the chain shifts every
        /// mask after it.
        /// </summary>
        private static readonly int _flagEditable = BitVector32.CreateMask();
        private static readonly int _flagModified = BitVector32.CreateMask(_flagEditable);
        private static readonly int _flagValueSynced = BitVector32.CreateMask(_flagModified);
        private static readonly int _flagUpdatingText = BitVector32.CreateMask(_flagValueSynced);
        private static readonly int _flagNeedsValidation = BitVector32.CreateMask(_flagUpdatingText);
        private static readonly int _flagAutoCompleting = BitVector32.CreateMask(_flagNeedsValidation);
        private static readonly int _flagUsesVisualStyle = BitVector32.CreateMask(_flagAutoCompleting);
        private static readonly int _flagRefreshing = BitVector32.CreateMask(_flagUsesVisualStyle);
        private static readonly int _flagOpeningByKeyboard = BitVector32.CreateMask(_flagRefreshing);
        private static readonly int _flagRebuildSuppressed = BitVector32.CreateMask(_flagOpeningByKeyboard);
        private static readonly int _flagSelectionKept = BitVector32.CreateMask(_flagRebuildSuppressed);
        private static readonly int _flagResizable = BitVector32.CreateMask(_flagSelectionKept);
        private static readonly int _flagListChanged = BitVector32.CreateMask(_flagResizable);
        private static readonly int _flagFormattingEnabled = BitVector32.CreateMask(_flagListChanged);
        private static readonly int _flagNoListPositionUpdate = BitVector32.CreateMask(_flagFormattingEnabled);
        /// <summary>
        /// Starting from 0 means every stored bit is clear, so every Is/Needs/Uses getter returns
        /// false until its setter runs.
        /// </summary>
        private BitVector32 _comboFlags = new BitVector32(0);

        /// <summary>
        /// The BitVector32 indexer with a mask returns true when all bits of the mask are set.
        /// Setting it true ORs the mask in, and setting it false clears it, so writing one flag
        /// never touches another.
        /// </summary>
        internal bool IsEditable() { return _comboFlags[_flagEditable]; }
        internal void SetIsEditable(bool value) { _comboFlags[_flagEditable] = value; }
        internal bool IsModified() { return _comboFlags[_flagModified]; }
        internal void SetModified(bool value) { _comboFlags[_flagModified] = value; }
        internal bool IsValueSynced() { return _comboFlags[_flagValueSynced]; }
        internal void SetValueSynced(bool value) { _comboFlags[_flagValueSynced] = value; }
        internal bool IsUpdatingText() { return _comboFlags[_flagUpdatingText]; }
        internal void SetUpdatingText(bool value) { _comboFlags[_flagUpdatingText] = value; }
        internal bool NeedsValidation() { return _comboFlags[_flagNeedsValidation]; }
        internal void SetNeedsValidation(bool value) { _comboFlags[_flagNeedsValidation] = value; }
        internal bool IsAutoCompleting() { return _comboFlags[_flagAutoCompleting]; }
        internal void SetAutoCompleting(bool value) { _comboFlags[_flagAutoCompleting] = value; }
        internal bool UsesVisualStyle() { return _comboFlags[_flagUsesVisualStyle]; }
        internal void SetUsesVisualStyle(bool value) { _comboFlags[_flagUsesVisualStyle] = value; }
        internal bool IsRefreshing() { return _comboFlags[_flagRefreshing]; }
        internal void SetRefreshing(bool value) { _comboFlags[_flagRefreshing] = value; }
        internal bool IsOpeningByKeyboard() { return _comboFlags[_flagOpeningByKeyboard]; }
        internal void SetOpeningByKeyboard(bool value) { _comboFlags[_flagOpeningByKeyboard] = value; }
        internal bool IsRebuildSuppressed() { return _comboFlags[_flagRebuildSuppressed]; }
        internal void SetRebuildSuppressed(bool value) { _comboFlags[_flagRebuildSuppressed] = value; }
        internal bool IsSelectionKept() { return _comboFlags[_flagSelectionKept]; }
        internal void SetSelectionKept(bool value) { _comboFlags[_flagSelectionKept] = value; }
        internal bool IsResizable() { return _comboFlags[_flagResizable]; }
        internal void SetResizable(bool value) { _comboFlags[_flagResizable] = value; }
        internal bool IsListChanged() { return _comboFlags[_flagListChanged]; }
        internal void SetListChanged(bool value) { _comboFlags[_flagListChanged] = value; }
        internal bool IsFormattingEnabled() { return _comboFlags[_flagFormattingEnabled]; }
        internal void SetFormattingEnabled(bool value) { _comboFlags[_flagFormattingEnabled] = value; }
        // the position of the list follows the selection unless turned off (on by default)
        internal bool IsUpdateListPosition() { return !_comboFlags[_flagNoListPositionUpdate]; }
        /// <summary>
        /// The bit holds the opposite of the value, so a zero vector reads as true. For example,
        /// SetUpdateListPosition(false) sets bit 16384, and IsUpdateListPosition then returns
        /// false.
        /// </summary>
        internal void SetUpdateListPosition(bool value) { _comboFlags[_flagNoListPositionUpdate] = !value; }
    }
}
