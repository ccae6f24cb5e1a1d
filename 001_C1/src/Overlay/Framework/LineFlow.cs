/*
 * Lays out a flow of child elements in lines, wraps text at break points, and aligns the finished
 * lines. AppendText splits text into TextSegment runs at break characters and at allowed points
 * next to IsCjk characters, and marks the runs that a line may start at. OnPaint places visible
 * children left to right, or from the right edge when the flow is suspended. It starts a new line
 * for a block child, for overflow or for a forced break, and on overflow it rewinds to the last
 * marked run. In the suspended path, adjacent matching runs are combined into MergedSegments,
 * which the next pass removes, and AlignLines then aligns horizontally, by baseline and
 * vertically.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace Overlay.Framework
{
    internal partial class LineFlow : LayoutBase
    {
        /// <summary>
        /// Text given here goes through AppendText with no run style.
        /// </summary>
        public LineFlow(BoxStyle style, string text)
        {
            this.SetStyle(style);
            this.AppendText(text);
        }
        public LineFlow(BoxStyle style) : this(style, null)
        {
        }
        public LineFlow(string text) : this(null, text)
        {
        }
        public LineFlow() : this(null, null)
        {
        }
        /// <summary>
        /// Whether the next run added by AppendText may begin a line. The flag carries over from
        /// one AppendText call to the next and is set by BlockElement during parsing.
        /// </summary>
        internal bool PendingBreak
        {
            get
            {
                return this.pendingBreak;
            }
            set
            {
                this.pendingBreak = value;
            }
        }
        public void AppendText(string text)
        {
            this.AppendText(text, null);
        }
        /// <summary>
        /// Each piece runs up to and including its break character, so no text is dropped. The
        /// first piece takes the pending flag, and later pieces are always marked because a break
        /// comes before them. For example, "ab cd" with no pending break gives "ab " unmarked and
        /// "cd" marked. Text that ends on a break leaves the flag set for the next call.
        /// </summary>
        public void AppendText(string text, BoxStyle style)
        {
            if (text == null || text.Length == 0)
            {
                return;
            }
            int start = 0;
            while (true)
            {
                int end = LineFlow.FindBreak(text, start);
                if (end < 0)
                {
                    if (start >= text.Length)
                    {
                        break;
                    }
                    this.AddTextRun(style, text.Substring(start), this.pendingBreak);
                    this.pendingBreak = false;
                    return;
                }
                else
                {
                    this.AddTextRun(style, text.Substring(start, end - start + 1), this.pendingBreak);
                    this.pendingBreak = true;
                    start = end + 1;
                }
            }
        }
        protected virtual void AddTextRun(BoxStyle style, string text, bool breakAfter)
        {
            base.GetChildren().Add(new LineFlow.TextSegment(style, text, breakAfter));
        }
        /// <summary>
        /// Returns the index of the last character of the next piece, or -1 when no break point is
        /// found. A space, hyphen or newline always ends a piece. Next to an IsCjk character, a
        /// piece may end between any two characters unless the current one is in
        /// noLineEndCharacters or the following one is in noLineStartCharacters. At the end of the
        /// string, next is '\0', which passes the second test.
        /// </summary>
        private static int FindBreak(string text, int start)
        {
            for (int index = start; index < text.Length; index++)
            {
                char current = text[index];
                char next = (index < text.Length - 1) ? text[index + 1] : '\0';
                if (LineFlow.breakCharacters.IndexOf(current) > -1)
                {
                    return index;
                }
                if (LineFlow.IsCjk(current) || LineFlow.IsCjk(next))
                {
                    if (LineFlow.noLineEndCharacters.IndexOf(current) <= -1 && (next <= '\0' || LineFlow.noLineStartCharacters.IndexOf(next) <= -1))
                    {
                        return index;
                    }
                }
            }
            return -1;
        }
        private static bool IsCjk(char value)
        {
            return (value >= '\u1100' && value <= '\u11ff') || (value >= '\u2e80' && value <= '\ud7ff') || (value >= '\uf900' && value <= '\ufaff') || (value >= '\ufe30' && value <= '\ufe4f') || (value >= '\uff00' && value <= '\uffef');
        }
        /// <summary>
        /// Block children always start a new line. Otherwise, with word wrap on, a child that would
        /// pass the limit wraps and sets wrapped, telling OnPaint that overflow caused the break.
        /// For example, an x of 90 plus a width of 20 exceeds a limit of 100.
        /// </summary>
        protected virtual bool BreaksRightEdge(Element node, int x, int limit)
        {
            if ((node.GetElementKind() & Element.ElementKind.Block) != 0)
            {
                return true;
            }
            if (this.GetEffectiveStyle().WordWrap && x + node.GetWidth() > limit)
            {
                this.wrapped = true;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Mirror image for right-to-left placement: x is the current right edge, and the child
        /// wraps when placing it would cross the left limit.
        /// </summary>
        protected virtual bool BreaksLeftEdge(Element node, int x, int limit)
        {
            if ((node.GetElementKind() & Element.ElementKind.Block) != 0)
            {
                return true;
            }
            if (this.GetEffectiveStyle().WordWrap && x - node.GetWidth() < limit)
            {
                this.wrapped = true;
                return true;
            }
            return false;
        }
        /// <summary>
        /// OnPaint uses the result as a forced break before the next child, so by default every
        /// inline child ends its line.
        /// </summary>
        protected virtual bool IsFloatingNode(Element node)
        {
            return (node.GetElementKind() & Element.ElementKind.Inline) != 0;
        }
        protected virtual int GetSpacingBetween(Element previous, Element next)
        {
            return 0;
        }
        /// <summary>
        /// Runs layout only when the flow is dirty, and clears the flag at the end. Dirty children
        /// are painted first so they have a size, and children are then placed line by line.
        /// lineStarts records the index of each line's first child, which AlignLines needs.
        /// </summary>
        public override void OnPaint(Graphics graphics)
        {
            if (!this.IsDirty())
            {
                return;
            }
            ItemList children = base.GetChildren();
            // MergedSegments from the last pass are removed, walking backwards so each removal
            // leaves the indices still to be visited unchanged. The TextSegments those merges hid
            // are then shown again so they are laid out afresh.
            for (int index = children.Count - 1; index >= 0; index--)
            {
                if (children.GetItem(index) is LineFlow.MergedSegment)
                {
                    children.RemoveAt(index);
                }
            }
            for (int index = children.Count - 1; index >= 0; index--)
            {
                LineFlow.TextSegment segment = children.GetItem(index) as LineFlow.TextSegment;
                if (segment != null)
                {
                    segment.SetFlag(Element.StateFlags.Visible, true);
                }
            }
            int width;
            // A fixed width is replaced by the parent's client width when the parent has a
            // positive one and is not at UnlimitedWidth; otherwise it becomes UnlimitedWidth.
            if (this.IsWidthFixed())
            {
                width = 1000000;
                if (this.GetParent() != null && this.GetParent().GetWidth() != 1000000)
                {
                    Rectangle parentBounds = this.GetParent().GetClientBounds();
                    if (parentBounds.Width > 0)
                    {
                        width = this.GetParent().GetClientBounds().Width;
                    }
                }
                this.TrySetWidth(width);
            }
            Rectangle client = this.GetClientBounds();
            Point position = client.Location;
            int above = 0;
            int below = 0;
            Size size = new Size(client.Width, 0);
            List<int> lineStarts = new List<int>();
            lineStarts.Add(0);
            bool forceBreak = false;
            bool lineEmpty = true;
            int breakIndex = -1;
            int breakAbove = 0;
            int breakBelow = 0;
            int breakX = 0;
            if (!this.IsSuspended())
            {
                // WrapWidth offsets only the first line; later lines restart at the client's left
                // edge.
                position.X += this.GetEffectiveStyle().WrapWidth;
                int right = client.X;
                int breakRight = 0;
                for (int index = 0; index < children.Count; index++)
                {
                    Element child = children.GetItem(index);
                    LineFlow.TextSegment segment = child as LineFlow.TextSegment;
                    if (child.IsVisible())
                    {
                        if (child.IsDirty())
                        {
                            // Painted first so that the width, height and border extent read below
                            // are current.
                            child.OnPaint(graphics);
                        }
                        this.wrapped = false;
                        if (forceBreak || (!lineEmpty && this.BreaksRightEdge(child, position.X, client.Right)))
                        {
                            // This block runs when overflow caused the break, this run cannot
                            // start a line, and an earlier run on the line can. The loop rewinds
                            // to that run, restores the position and line metrics saved before it,
                            // and starts the new line there, so the children that follow are
                            // placed again. The check breakIndex > 0 keeps child 0 from being a
                            // rewind target.
                            if (this.wrapped && segment != null && !segment.BreakAfter && breakIndex > 0)
                            {
                                index = breakIndex;
                                position.X = breakX;
                                right = breakRight;
                                above = breakAbove;
                                below = breakBelow;
                                child = children.GetItem(index);
                            }
                            position.X = client.Left;
                            // The next line's top is the previous line's ascent plus descent plus
                            // the hook's spacing, which may be negative.
                            position.Y += above + below;
                            position.Y += this.GetSpacingBetween(this.FindPreviousVisible(index), child);
                            lineEmpty = true;
                            above = (below = 0);
                            breakIndex = -1;
                            lineStarts.Add(index);
                        }
                        else if (!lineEmpty && segment != null && segment.BreakAfter)
                        {
                            // A marked run on a non-empty line is saved as the rewind point,
                            // together with the state from before the run is placed.
                            breakIndex = index;
                            breakX = position.X;
                            breakRight = right;
                            breakAbove = above;
                            breakBelow = below;
                        }
                        // Zero-width children get no location and do not make a line non-empty.
                        // above keeps the tallest part above the baseline on the line, and below
                        // keeps the largest border extent under it.
                        if (child.GetWidth() > 0)
                        {
                            lineEmpty = false;
                            child.SetLocation(position);
                            position.X += child.GetWidth();
                            right = System.Math.Max(right, position.X);
                            int extent = child.GetBorderExtent();
                            above = System.Math.Max(above, child.GetHeight() - extent);
                            below = System.Math.Max(below, extent);
                        }
                        forceBreak = this.IsFloatingNode(child);
                    }
                }
                // Drops the start of a trailing line that received nothing. With no placed
                // children the list ends up empty and alignment is skipped.
                if (lineEmpty)
                {
                    lineStarts.RemoveAt(lineStarts.Count - 1);
                }
                // At UnlimitedWidth the flow shrinks to the right-most placed edge.
                if (this.GetWidth() == 1000000)
                {
                    size.Width = right - client.X;
                }
            }
            else
            {
                // The suspended path mirrors the loop above: position.X is the right edge for the
                // next child, which is placed by moving left by its width.
                position.X += client.Width - this.GetEffectiveStyle().WrapWidth;
                int left = client.Right;
                int breakLeft = 0;
                Element lastSegment = null;
                for (int index = 0; index < children.Count; index++)
                {
                    Element child = children.GetItem(index);
                    LineFlow.TextSegment segment = child as LineFlow.TextSegment;
                    if (child.IsVisible())
                    {
                        if (child.IsDirty())
                        {
                            child.OnPaint(graphics);
                        }
                        this.wrapped = false;
                        if (forceBreak || (!lineEmpty && this.BreaksLeftEdge(child, position.X, client.X)))
                        {
                            if (this.wrapped && segment != null && !segment.BreakAfter && breakIndex > 0)
                            {
                                index = breakIndex;
                                position.X = breakX;
                                left = breakLeft;
                                above = breakAbove;
                                below = breakBelow;
                                child = children.GetItem(index);
                            }
                            position.X = client.Right;
                            position.Y += above + below;
                            position.Y += this.GetSpacingBetween(this.FindPreviousVisible(index), child);
                            lineEmpty = true;
                            above = (below = 0);
                            breakIndex = -1;
                            lineStarts.Add(index);
                        }
                        else if (!lineEmpty && segment != null && segment.BreakAfter)
                        {
                            breakIndex = index;
                            breakX = position.X;
                            breakLeft = left;
                            breakAbove = above;
                            breakBelow = below;
                        }
                        if (child.GetWidth() > 0)
                        {
                            lineEmpty = false;
                            position.X -= child.GetWidth();
                            child.SetLocation(position);
                            left = System.Math.Min(left, position.X);
                            if (segment != null)
                            {
                                lastSegment = child;
                            }
                            int extent = child.GetBorderExtent();
                            above = System.Math.Max(above, child.GetHeight() - extent);
                            below = System.Math.Max(below, extent);
                        }
                        forceBreak = this.IsFloatingNode(child);
                    }
                }
                if (lineEmpty)
                {
                    lineStarts.RemoveAt(lineStarts.Count - 1);
                }
                if (this.GetWidth() == 1000000)
                {
                    // shift works out to left minus client.X, the unused space on the left. The
                    // width shrinks by that amount and every visible child moves left by it. For
                    // example, a client X of 0, a width of 1000000 and a leftmost edge of 999800
                    // give a shift of 999800 and a width of 200.
                    int shift = size.Width - client.Right + left;
                    size.Width -= shift;
                    foreach (Element item in children)
                    {
                        if (item.IsVisible())
                        {
                            position = item.GetLocation();
                            position.X -= shift;
                            item.SetLocation(position);
                        }
                    }
                }
                // Merging runs only if at least one TextSegment was placed. Within each line,
                // consecutive TextSegments with the same style object and hit-test setting form a
                // group. A visible non-segment child or an AnchorTag ends the group, while other
                // invisible children are passed over.
                if (lastSegment != null)
                {
                    StringBuilder text = new StringBuilder();
                    int line = 0;
                    int current = 0;
                    while (line < lineStarts.Count)
                    {
                        line++;
                        int lineEnd = (line < lineStarts.Count) ? lineStarts[line] : children.Count;
                        while (current < lineEnd && !(children.GetItem(current) is LineFlow.TextSegment))
                        {
                            current++;
                        }
                        while (current < lineEnd)
                        {
                            int first = current;
                            Element item = children.GetItem(current);
                            BoxStyle style = item.GetStyle();
                            bool hitTest = item.IsHitTestEnabled();
                            int count = 1;
                            for (current++; current < lineEnd; current++)
                            {
                                item = children.GetItem(current);
                                if (item is LineFlow.TextSegment)
                                {
                                    if (!object.ReferenceEquals(style, item.GetStyle()) || hitTest != item.IsHitTestEnabled())
                                    {
                                        break;
                                    }
                                    count++;
                                }
                                else if (item.IsVisible() || item is Html.AnchorTag)
                                {
                                    break;
                                }
                            }
                            Rectangle bounds = Rectangle.Empty;
                            text.Length = 0;
                            // A single run is left as it is. A group of two or more runs is hidden
                            // and replaced by one MergedSegment that holds the joined text and
                            // whose bounds are the union of the parts that have width.
                            if (count > 1)
                            {
                                for (int partIndex = first; partIndex < current; partIndex++)
                                {
                                    LineFlow.TextSegment part = children.GetItem(partIndex) as LineFlow.TextSegment;
                                    if (part != null)
                                    {
                                        text.Append(part.GetText());
                                        if (part.GetWidth() > 0)
                                        {
                                            if (bounds.Width > 0)
                                            {
                                                bounds = Rectangle.Union(bounds, part.GetBounds());
                                            }
                                            else
                                            {
                                                bounds = part.GetBounds();
                                            }
                                        }
                                        part.SetFlag(Element.StateFlags.Visible, false);
                                    }
                                }
                            }
                            if (text.Length > 0)
                            {
                                // Inserted after the group; since it is not a TextSegment, the
                                // scans below pass over it. Its bounds are set after painting, so
                                // the union replaces whatever size painting gave it.
                                LineFlow.MergedSegment merged = new LineFlow.MergedSegment(style, text.ToString());
                                merged.SetHitTestEnabled(hitTest);
                                children.Insert(current, merged);
                                merged.OnPaint(graphics);
                                merged.SetBounds(bounds);
                                // The insertion moves every later child up one index, so this
                                // line's end and every later line start are increased by one.
                                lineEnd++;
                                for (int next = line; next < lineStarts.Count; next++)
                                {
                                    lineStarts[next]++;
                                }
                                current++;
                            }
                            while (current < lineEnd && !(children.GetItem(current) is LineFlow.TextSegment))
                            {
                                current++;
                            }
                        }
                    }
                }
            }
            // The height runs from the client top to the bottom of the last line.
            size.Height = position.Y + above + below - client.Y;
            this.SetClientSize(size);
            if (lineStarts.Count > 0)
            {
                this.AlignLines(lineStarts);
            }
            this.SetDirty(false);
        }
        /// <summary>
        /// Returns the nearest earlier child that is visible and has width, or null. Hidden or
        /// zero-width children never count as neighbours for spacing.
        /// </summary>
        private Element FindPreviousVisible(int index)
        {
            int previous = index - 1;
            ItemList children = base.GetChildren();
            while (previous >= 0 && (!children.GetItem(previous).IsVisible() || children.GetItem(previous).GetWidth() == 0))
            {
                previous--;
            }
            if (previous >= 0)
            {
                return children.GetItem(previous);
            }
            return null;
        }
        /// <summary>
        /// Horizontal distribution is skipped for alignment 0 and Near, and for Spread on a
        /// suspended flow. Spread also leaves alone the last line and any line that ends in an
        /// inline child. Baselines are then aligned on every line, and vertical alignment runs
        /// last, moving lines that are already aligned.
        /// </summary>
        private void AlignLines(List<int> lineStarts)
        {
            Rectangle client = this.GetClientBounds();
            BoxStyle style = this.GetEffectiveStyle();
            BoxAlignment align = style.HorizontalAlign;
            if (align != 0 && align != BoxAlignment.Near && (align != BoxAlignment.Spread || !this.IsSuspended()))
            {
                int lineCount = (align == BoxAlignment.Spread) ? (lineStarts.Count - 1) : lineStarts.Count;
                for (int line = 0; line < lineCount; line++)
                {
                    int start = lineStarts[line];
                    int end = (line + 1 < lineStarts.Count) ? lineStarts[line + 1] : base.GetChildren().Count;
                    if (align != BoxAlignment.Spread || (base.GetChildren().GetItem(end - 1).GetElementKind() & Element.ElementKind.Inline) == 0)
                    {
                        this.DistributeHorizontally(client, align, start, end - start);
                    }
                }
            }
            for (int line = 0; line < lineStarts.Count; line++)
            {
                int start = lineStarts[line];
                int end = (line + 1 < lineStarts.Count) ? lineStarts[line + 1] : base.GetChildren().Count;
                this.AlignBaselines(start, end - start);
            }
            if (style.VerticalAlign != 0 && style.VerticalAlign != BoxAlignment.Near)
            {
                this.AlignVertically(client, style.VerticalAlign, lineStarts);
            }
        }
        /// <summary>
        /// Moves each child down so that all share the line's largest ascent; ascents of 12 and 9
        /// shift the second child down by 3.
        /// </summary>
        private void AlignBaselines(int start, int count)
        {
            int maxAbove = 0;
            for (int index = start; index < start + count; index++)
            {
                Element child = base.GetChildren().GetItem(index);
                maxAbove = System.Math.Max(maxAbove, child.GetHeight() - child.GetBorderExtent());
            }
            for (int index = start; index < start + count; index++)
            {
                Element child = base.GetChildren().GetItem(index);
                int childAbove = child.GetHeight() - child.GetBorderExtent();
                child.Offset(0, maxAbove - childAbove);
            }
        }
        /// <summary>
        /// Free space is measured below the lowest child of the last line; if there is none,
        /// nothing moves.
        /// </summary>
        private void AlignVertically(Rectangle client, BoxAlignment align, List<int> lineStarts)
        {
            int bottom = 0;
            for (int index = lineStarts[lineStarts.Count - 1]; index < base.GetChildren().Count; index++)
            {
                bottom = System.Math.Max(bottom, base.GetChildren().GetItem(index).GetBounds().Bottom);
            }
            int space = client.Bottom - bottom;
            if (space <= 0)
            {
                return;
            }
            switch (align)
            {
                case BoxAlignment.Far:
                    base.GetChildren().ApplyToAll(0, space);
                    break;
                case BoxAlignment.Center:
                    base.GetChildren().ApplyToAll(0, space / 2);
                    break;
                // Spread shifts line i by space * i / (lines - 1), so 30 pixels over 4 lines gives
                // 0, 10, 20 and 30. A single line stays where it is.
                case BoxAlignment.Spread:
                    for (int line = 0; line < lineStarts.Count; line++)
                    {
                        int start = lineStarts[line];
                        for (int end = (line + 1 < lineStarts.Count) ? lineStarts[line + 1] : base.GetChildren().Count, index = start; index < end; index++)
                        {
                            Element child = base.GetChildren().GetItem(index);
                            child.Offset(0, (lineStarts.Count > 1) ? (space * line / (lineStarts.Count - 1)) : 0);
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Same value as the literal width that OnPaint sets and compares against.
        /// </summary>
        internal const int UnlimitedWidth = 1000000;
        /// <summary>
        /// Characters that always end a piece in FindBreak; the character stays with the preceding
        /// piece.
        /// </summary>
        private static string breakCharacters = " -\n";
        /// <summary>
        /// Characters that FindBreak will not let start a piece next to an IsCjk character.
        /// </summary>
        private static string noLineStartCharacters = "!%),.:;>?]}¢¨°·ˇˉ―‖’”„‟†‡›℃∶、。〃〆〈《「『〕〗〞︵︹︽︿﹃﹘﹚﹜！＂％＇），．：；？］｀｜｝～·–— ’”•‥„‧ †╴ 、。〆〈《「『〕〞︰︱︲︳︵︷︹︻︽︿﹁﹃﹏﹐﹑﹒\uFE53﹔﹕﹖﹘﹚﹜！），．：；？］｜｝､)]｝〕〉》」』】〙〗〟’”｠»ヽヾーァィゥェォッャュョヮヵヶぁぃぅぇぉっゃゅょゎゕゖㇰㇱㇲㇳㇴㇵㇶㇷㇸㇹㇺㇻㇼㇽㇾㇿ々〻‐゠–〜 ?!‼⁇⁈⁉・、:;,。.!%),.:;?]}¢°’”†‡℃〆〈《「『〕！％），．：；？］｝";
        /// <summary>
        /// Characters that FindBreak will not let end a piece next to an IsCjk character.
        /// </summary>
        private static string noLineEndCharacters = "$(*,£¥·‘“〈《「『【〔〖〝﹗﹙﹛＄（．［｛￡￥([{£¥‘“‵々〇〉》」〔〝︴︶︸︺︼︾﹀﹂﹗﹙﹛（｛([｛〔〈《「『【〘〖〝‘“｟«—…‥〳〴〵漢字$([\\{£¥‘“々〇〉》」〔＄（［｛｠￥￦ #";
        /// <summary>
        /// Set by the edge tests and reset by OnPaint before each test; it distinguishes an
        /// overflow break, which may rewind, from a forced or block break.
        /// </summary>
        private bool wrapped;
        private bool pendingBreak;
        /// <summary>
        /// One run from AppendText. BreakAfter being true means OnPaint may start a wrapped line at
        /// this run, because a break point lies just before it.
        /// </summary>
        internal class TextSegment : IImageElement
        {
            public TextSegment(BoxStyle style, string text, bool breakAfter) : base(style, text)
            {
                this.breakAfter = breakAfter;
            }
            internal bool BreakAfter
            {
                get
                {
                    return this.breakAfter;
                }
            }
            private bool breakAfter;
        }
        /// <summary>
        /// Holds the joined text of a group of runs. It is constructed suspended and is removed at
        /// the start of each OnPaint.
        /// </summary>
        private class MergedSegment : IImageElement
        {
            public MergedSegment(BoxStyle style, string text) : base(style, text)
            {
                this.SetSuspended(true);
            }
        }
    }
}
