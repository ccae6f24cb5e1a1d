/*
 * Builds a tree of block elements from an HtmlReader and lays out their contents through the
 * inherited line flow. CreateForTag picks the element class for a tag. ParseContent applies the
 * block's style and then consumes tokens: text and inline tags become inline children, allowed
 * block tags become child blocks parsed recursively, and a matching end tag closes the block. The
 * layout overrides put each nested line flow on a line of its own and set the vertical gap between
 * neighbouring blocks. IndentedTextRun moves the baseline split of text in indented blocks.
 */
namespace Overlay.Framework.Html
{
    internal class BlockElement : LineFlow
    {
        /// <summary>
        /// Maps a tag to the element class that will parse it. The empty tag, p and any tag not
        /// listed all produce a ParagraphElement. The tag is stored as given, but ParseContent
        /// later replaces it with the reader's current tag name.
        /// </summary>
        public static BlockElement CreateForTag(string tag)
        {
            BlockElement element = null;
            string key = tag;
            switch (key)
            {
                case "ol":
                case "ul":
                case "menu":
                case "dir":
                    element = new ListElement();
                    break;
                case "p":
                case "":
                    element = new ParagraphElement();
                    break;
                case "li":
                    element = new ListItemElement();
                    break;
                case "table":
                    element = new TableElement();
                    break;
                case "div":
                    element = new BlockElement();
                    break;
            }
            if (element == null)
            {
                element = new ParagraphElement();
            }
            element.tagName = tag;
            return element;
        }
        /// <summary>
        /// Reads from the reader's current token, which also supplies tagName. It stops at the end
        /// of input, at a block start this block refuses, or at an end tag. BeginElement and
        /// EndElement bracket the whole pass.
        /// </summary>
        public virtual void ParseContent(HtmlReader reader)
        {
            reader.BeginElement("div");
            tagName = reader.TagName();
            // A block start tag supplies its own style and is then consumed. Bare text or an
            // inline tag gets paragraph styling and is left unread, so the loop below turns it
            // into content.
            if (reader.IsBlockStart())
            {
                this.ParseBlockTag(reader);
                reader.Read();
            }
            else if (reader.TagName() == string.Empty || reader.IsInlineStart())
            {
                this.ApplyBlockStyle(reader, "p");
            }
            this.PendingBreak = false;
            while (!reader.AtEnd())
            {
                // Skipped whitespace switches PendingBreak on, and the OR keeps an earlier
                // request, so the next run appended to this flow may start a line.
                this.PendingBreak = this.PendingBreak | reader.SkipWhitespace();
                if (reader.IsText() || reader.IsInlineStart())
                {
                    InlineElement inline = InlineElement.CreateForTag(reader.TagName(), this, null);
                    inline.ParseInline(reader);
                }
                else if (reader.IsBlockStart())
                {
                    // A refused tag is left unread so that an enclosing block's loop can handle
                    // it.
                    if (!this.AllowsChild(reader.TagName()))
                    {
                        break;
                    }
                    // Set before the child is parsed, so text appended to this flow after the
                    // child may break.
                    this.PendingBreak = true;
                    BlockElement child = CreateForTag(reader.TagName());
                    base.GetChildren().Add(child);
                    child.ParseContent(reader);
                }
                else
                {
                    if (reader.IsBlockEnd())
                    {
                        // Compares the reader's tag name, starting at its second character, with
                        // this block's name, ignoring case and covering the length of this block's
                        // name. A mismatch stops parsing without consuming the tag, so an ancestor
                        // can close on it. A match consumes the tag.
                        if (string.Compare(reader.TagName(), 1, this.TagName, 0, this.TagName.Length, true) != 0)
                        {
                            break;
                        }
                        reader.Read();
                        break;
                    }
                    else
                    {
                        // Any other token is consumed and ignored.
                        reader.Read();
                    }
                }
            }
            reader.EndElement("div");
        }
        /// <summary>
        /// A dd or dt may not sit inside a dd or dt, and tr and td are refused unless a subclass
        /// overrides this method. A refusal makes ParseContent end the block before that tag.
        /// </summary>
        public virtual bool AllowsChild(string childTag)
        {
            if (this.TagName == "dd" || this.TagName == "dt")
            {
                if (childTag == "dd" || childTag == "dt")
                {
                    return false;
                }
            }
            if (childTag == "tr" || childTag == "td")
            {
                return false;
            }
            return true;
        }
        public virtual string TagName
        {
            get
            {
                return this.tagName;
            }
        }
        public int IndentLevel
        {
            get
            {
                return this.indentLevel;
            }
            set
            {
                this.indentLevel = value;
            }
        }
        /// <summary>
        /// Every nested line flow starts a new line here. Because IsFloatingNode also returns true
        /// for it, the line also ends right after it, so it sits on a line alone.
        /// </summary>
        protected override bool BreaksRightEdge(Element node, int x, int limit)
        {
            if (node is LineFlow)
            {
                return true;
            }
            return base.BreaksRightEdge(node, x, limit);
        }
        protected override bool BreaksLeftEdge(Element node, int x, int limit)
        {
            if (node is LineFlow)
            {
                return true;
            }
            return base.BreaksLeftEdge(node, x, limit);
        }
        protected override bool IsFloatingNode(Element node)
        {
            if (node is LineFlow)
            {
                return true;
            }
            return base.IsFloatingNode(node);
        }
        /// <summary>
        /// Vertical adjustment that LineFlow.OnPaint adds when it starts a new line. Between
        /// blocks, padding is checked first: the smaller of the previous bottom padding and the
        /// next top padding is returned as a negative number, so the two paddings overlap instead
        /// of adding up. For example, a bottom of 10 and a top of 6 give -6.
        /// </summary>
        protected override int GetSpacingBetween(Element previous, Element next)
        {
            if (previous != null && next != null)
            {
                BlockElement previousBlock = previous as BlockElement;
                BlockElement nextBlock = next as BlockElement;
                if (previousBlock != null || nextBlock != null)
                {
                    int bottom = previous.GetEffectiveStyle().Padding.Bottom;
                    int top = next.GetEffectiveStyle().Padding.Top;
                    if (bottom > 0 || top > 0)
                    {
                        int overlap = System.Math.Min(bottom, top);
                        return -overlap;
                    }
                    // List items, children of list items, and lists next to either of them get no
                    // extra gap.
                    bool previousInItem = previous is ListItemElement || previous.GetParent() is ListItemElement;
                    bool nextInItem = next is ListItemElement || next.GetParent() is ListItemElement;
                    if ((previousInItem && nextInItem) || (previousInItem && next is ListElement) || (nextInItem && previous is ListElement))
                    {
                        return 0;
                    }
                    // If neither side is a p block, the gap is zero.
                    if ((previousBlock == null || previousBlock.TagName != "p") && (nextBlock == null || nextBlock.TagName != "p"))
                    {
                        return 0;
                    }
                    // Two thirds of the next block's font height, with integer division; a
                    // 15-pixel font gives 10.
                    return BoxStyle.ResolveFont(nextBlock).Height * 2 / 3;
                }
            }
            // Reached when either neighbour is missing or neither is a block. A positive minimum
            // height adds its difference from the font height, so 20 minus 15 gives 5.
            if (this.GetStyle() != null)
            {
                System.Drawing.Size minimum = this.GetStyle().MinimumSize;
                if (minimum.Height > 0)
                {
                    return this.GetStyle().MinimumSize.Height - BoxStyle.ResolveFont(this).Height;
                }
            }
            return 0;
        }
        /// <summary>
        /// In an indented block each run is wrapped in an IndentedTextRun, which always passes
        /// false as its break flag. OnPaint therefore never records these runs as points to rewind
        /// a wrapped line to.
        /// </summary>
        protected override void AddTextRun(BoxStyle style, string text, bool breakAfter)
        {
            if (this.indentLevel == 0)
            {
                base.AddTextRun(style, text, breakAfter);
                return;
            }
            base.GetChildren().Add(new BlockElement.IndentedTextRun(style, text, this.indentLevel));
        }
        protected virtual string[] GetInheritedAttributes()
        {
            return BlockElement.inheritedAttributeNames;
        }
        protected virtual void ParseBlockTag(HtmlReader reader)
        {
            this.ApplyBlockStyle(reader, reader.TagName());
        }
        /// <summary>
        /// The nearest ancestor with a non-zero horizontal alignment gives that alignment to this
        /// block. The value is set on a clone of the current style, or on a new default style if
        /// there is none, and no further ancestors are checked. The align attribute and then the
        /// tag's own style are parsed after that.
        /// </summary>
        private void ApplyBlockStyle(HtmlReader reader, string tag)
        {
            for (Element ancestor = this.GetParent(); ancestor != null; ancestor = ancestor.GetParent())
            {
                if (ancestor.GetStyle() != null && ancestor.GetStyle().HorizontalAlign != 0)
                {
                    this.SetStyle((this.GetStyle() != null) ? this.GetStyle().CloneStyle() : HtmlDefaults.CreateStyle());
                    this.GetStyle().HorizontalAlign = ancestor.GetStyle().HorizontalAlign;
                    break;
                }
            }
            this.SetStyle(reader.ParseAttributes(this.GetStyle(), this, this.GetInheritedAttributes()));
            this.SetStyle(reader.ParseTagStyle(this.GetStyle(), this, tag));
            // Only a positive style width or height fixes the element's size, and a style cursor
            // turns hit testing on.
            if (this.GetStyle() != null)
            {
                if (this.GetStyle().Width > 0)
                {
                    this.SetWidth(this.GetStyle().Width);
                }
                if (this.GetStyle().Height > 0)
                {
                    this.SetHeight(this.GetStyle().Height);
                }
            }
            if (this.GetStyle() != null && this.GetStyle().Cursor != null)
            {
                this.SetHitTestEnabled(true);
            }
            reader.SkipWhitespace();
        }
        /// <summary>
        /// Includes tr and td, which AllowsChild refuses as children.
        /// </summary>
        internal static string[] BlockTagNames = new string[]
        {
            "div",
            "p",
            "h1",
            "h2",
            "h3",
            "h4",
            "h5",
            "h6",
            "center",
            "pre",
            "blockquote",
            "ol",
            "ul",
            "menu",
            "dir",
            "li",
            "dl",
            "dt",
            "dd",
            "table",
            "tr",
            "td"
        };
        private static string[] inheritedAttributeNames = new string[]
        {
            "align"
        };
        private string tagName;
        private int indentLevel;
        /// <summary>
        /// Subtracts the indent from the border extent, which OnPaint and AlignBaselines treat as
        /// the part below the baseline. With a height of 16, an extent of 4 and an indent of 2, the
        /// run counts 14 above and 2 below instead of 12 and 4.
        /// </summary>
        internal class IndentedTextRun : LineFlow.TextSegment
        {
            public IndentedTextRun(BoxStyle style, string text, int offset) : base(style, text, false)
            {
                this.offset = offset;
            }
            public override int GetBorderExtent()
            {
                return base.GetBorderExtent() - this.offset;
            }
            private int offset;
        }
    }
}
