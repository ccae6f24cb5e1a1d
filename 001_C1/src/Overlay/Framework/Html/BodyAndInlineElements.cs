/*
 * Turns HTML markup into the element tree of a body element and keeps it in step with its text,
 * attribute and hotkey settings. Setting Html clears the tree through Rebuild, then an HtmlReader
 * feeds ParseContent, which creates block children for block and inline tags and for non-blank
 * text. Inline runs are read by InlineElement.ParseInline, which appends text to the owning
 * BlockElement, adds line breaks and rules, and recurses into nested inline tags with the current
 * style inherited. ScriptElement adds handling for font, sub and sup. After parsing, multi-frame
 * images are collected for animation and, with AutoRefresh, hotkey prefixes are switched on.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Overlay.Framework.Html
{
    internal class BodyElement : BlockElement
    {
        /// <summary>
        /// Style and suspension are applied before the fields are assigned. The animation list must
        /// exist before Html is assigned, because the Html setter calls Rebuild, which clears it.
        /// Without a style, each body gets its own clone of the shared static body style.
        /// </summary>
        public BodyElement(BoxStyle style, string html, bool suspended)
        {
            this.SetStyle(style);
            this.SetSuspended(suspended);
            this.defaultStyle = style ?? BodyElement.bodyStyle.CloneStyle();
            this.animatedImages = new ArrayList();
            this.Html = html;
        }

        public BodyElement(string html, bool suspended) : this(null, html, suspended)
        {
        }

        public BodyElement(BoxStyle style, bool suspended) : this(style, null, suspended)
        {
        }

        public BodyElement(bool suspended) : this(null, null, suspended)
        {
        }

        public string Text
        {
            get
            {
                if (this.text == null)
                {
                    return string.Empty;
                }
                return this.text;
            }
            set
            {
                // The text is converted with the PreserveWhitespace value current at this moment;
                // changing that property later does not reconvert, and assigning Html directly
                // leaves this stored text unchanged.
                if (this.text != value)
                {
                    this.text = value;
                    this.Html = LayoutBase.TextToHtml(value, this.preserveWhitespace);
                }
            }
        }

        public string Html
        {
            get
            {
                return this.html;
            }
            set
            {
                // Any change rebuilds the tree from scratch; a null or empty value leaves an empty
                // body, which is still invalidated.
                if (value != this.html)
                {
                    this.html = value;
                    this.Rebuild();
                    if (this.html != null && this.html.Length > 0)
                    {
                        HtmlReader reader = new HtmlReader(this);
                        // The reader is moved past leading whitespace onto the first token before
                        // ParseContent starts its loop.
                        reader.SkipWhitespace();
                        reader.Read();
                        this.ParseContent(reader);
                        BodyElement.CollectAnimatedImages(this.animatedImages, this);
                        if (this.autoRefresh)
                        {
                            this.ShowHotkeys(this);
                        }
                    }
                    this.Invalidate();
                }
            }
        }

        public void Rebuild()
        {
            // Restores the default style and sets both sizes to -1. The negative value turns on
            // WidthFixed and HeightFixed, so later TrySetWidth and TrySetHeight calls can fill in
            // the measured size.
            this.animatedImages.Clear();
            this.GetChildren().Clear();
            this.SetStyle(this.defaultStyle);
            int size = -1;
            this.SetHeight(size);
            this.SetWidth(size);
        }

        public bool AutoRefresh
        {
            get
            {
                return this.autoRefresh;
            }
            set
            {
                if (value != this.autoRefresh)
                {
                    this.autoRefresh = value;
                    if (this.html != null && this.html.Length > 0)
                    {
                        // Clearing html first makes the Html setter see a change and parse the
                        // same markup again under the new setting.
                        string current = this.html;
                        this.html = null;
                        this.Html = current;
                    }
                }
            }
        }

        public bool PreserveWhitespace
        {
            get
            {
                return this.preserveWhitespace;
            }
            set
            {
                this.preserveWhitespace = value;
            }
        }

        public IDictionary Attributes
        {
            get
            {
                return this.attributes;
            }
            set
            {
                if (this.attributes != value)
                {
                    // Empties the body before swapping the dictionary, then reparses the same
                    // markup, so the tree is rebuilt after the new attributes are in place.
                    string current = this.Html;
                    this.Html = string.Empty;
                    this.attributes = value;
                    this.Html = current;
                }
            }
        }

        public bool HasAnimatedImages
        {
            get
            {
                return this.animatedImages.Count > 0;
            }
        }

        public void AdvanceAnimation(int frame)
        {
            // Each image shows the frame number modulo its own frame count along its first frame
            // dimension; for example, frame 7 on a 3-frame image selects frame 1.
            foreach (Image image in this.animatedImages)
            {
                FrameDimension dimension = new FrameDimension(image.FrameDimensionsList[0]);
                int frameCount = image.GetFrameCount(dimension);
                image.SelectActiveFrame(dimension, frame % frameCount);
            }
        }

        public override void Paint(Graphics graphics, Rectangle clip)
        {
            base.Paint(graphics, clip);
            // Clears any dirty mark still left after the base pass.
            if (this.IsDirty())
            {
                this.SetDirty(false);
            }
        }

        public override void OnPaint(Graphics graphics)
        {
            base.OnPaint(graphics);
            // When WidthFixed is on, the base layout runs a second time with the bit cleared and
            // the element dirty, and afterwards the bit is turned back on.
            if (this.IsWidthFixed())
            {
                this.SetFlag(Element.StateFlags.WidthFixed, false);
                this.SetDirty(true);
                base.OnPaint(graphics);
                this.SetFlag(Element.StateFlags.WidthFixed, true);
            }
        }

        public override void ParseContent(HtmlReader reader)
        {
            // body and html tags only style this element and are consumed here. Block or inline
            // starts, and text that is not blank, get a new child block that consumes its own
            // tokens, hence the continue without Read. Whitespace-only text and any other token
            // are skipped.
            while (!reader.AtEnd())
            {
                if (reader.TagName() == "body" || reader.TagName() == "html")
                {
                    this.ParseBlockTag(reader);
                    reader.Read();
                }
                else if (reader.IsBlockStart() || reader.IsInlineStart())
                {
                    BlockElement block = BlockElement.CreateForTag(reader.TagName());
                    base.GetChildren().Add(block);
                    block.ParseContent(reader);
                }
                else
                {
                    if (reader.IsText())
                    {
                        if (reader.TagName().Length > 0 || reader.GetText().Trim().Length > 0)
                        {
                            BlockElement textBlock = BlockElement.CreateForTag(reader.TagName());
                            base.GetChildren().Add(textBlock);
                            textBlock.ParseContent(reader);
                            continue;
                        }
                    }
                    reader.Read();
                }
            }
        }

        protected override void ParseBlockTag(HtmlReader reader)
        {
            // Only these five attributes are read from the tag; its style attribute is then parsed
            // on top of the result.
            string[] names =
            {
                "bgcolor",
                "leftmargin",
                "topmargin",
                "rightmargin",
                "bottommargin"
            };
            this.SetStyle(reader.ParseAttributes(this.GetStyle(), this, names));
            this.SetStyle(reader.ParseStyle(this.GetStyle(), this));
            reader.SkipWhitespace();
        }

        private void ShowHotkeys(Element element)
        {
            // Elements without a style get the shared hotkey style, and every style reached has
            // KeyPrefix set to Show, the condition FindMnemonicTarget checks. The change is made
            // on the style objects themselves, so it reaches every element that shares them.
            if (element != null)
            {
                if (element.GetStyle() == null)
                {
                    element.SetStyle(BodyElement.hotkeyStyle);
                }
                element.GetStyle().KeyPrefix = HotkeyPrefix.Show;
                if (element.HasChildren())
                {
                    foreach (Element child in element.GetChildren())
                    {
                        this.ShowHotkeys(child);
                    }
                }
            }
        }

        private static void CollectAnimatedImages(ArrayList images, Element element)
        {
            // Walks the whole subtree. An image is kept only when its first frame dimension has
            // more than one frame, and an image used by several elements is listed once.
            ImageElement imageElement = element as ImageElement;
            if (imageElement != null && imageElement.Image != null)
            {
                FrameDimension dimension = new FrameDimension(imageElement.Image.FrameDimensionsList[0]);
                if (imageElement.Image.GetFrameCount(dimension) > 1 && !images.Contains(imageElement.Image))
                {
                    images.Add(imageElement.Image);
                }
            }
            if (element != null && element.HasChildren())
            {
                foreach (Element child in element.GetChildren())
                {
                    BodyElement.CollectAnimatedImages(images, child);
                }
            }
        }

        static BodyElement()
        {
            // Times New Roman at 12 points with a margin of 12 on every side, marked read-only;
            // each body without its own style clones it.
            BodyElement.bodyStyle = HtmlDefaults.CreateStyle();
            BodyElement.bodyStyle.Font = new Font("Times New Roman", 12f);
            BodyElement.bodyStyle.Margin = new BoxEdges(12);
            BodyElement.bodyStyle.IsReadOnly = true;
            BodyElement.hotkeyStyle = new BoxStyle();
            BodyElement.hotkeyStyle.KeyPrefix = HotkeyPrefix.Show;
        }

        private string text;
        private string html;
        private bool autoRefresh;
        private BoxStyle defaultStyle;
        private bool preserveWhitespace;
        private IDictionary attributes;
        private ArrayList animatedImages;
        private static BoxStyle hotkeyStyle;
        private static BoxStyle bodyStyle;
    }

    internal class InlineElement
    {
        public InlineElement(BlockElement owner, BoxStyle style)
        {
            this.Owner = owner;
            this.CurrentStyle = style;
        }

        public static InlineElement CreateForTag(string tag, BlockElement owner, BoxStyle style)
        {
            // font, sub and sup share ScriptElement, while img and a have their own classes. Every
            // other tag uses the base class, which only applies the tag's style.
            switch (tag)
            {
                case "font":
                case "sub":
                case "sup":
                    return new ScriptElement(owner, style);
                case "img":
                    return new ImageInlineElement(owner, style);
                case "a":
                    return new AnchorElement(owner, style);
            }
            return new InlineElement(owner, style);
        }

        public virtual void ParseInline(HtmlReader reader)
        {
            // Runs inside a span element pushed on the reader and popped at the end. The owner's
            // IndentLevel is saved on entry and restored on exit, so a sub or sup shift lasts only
            // for this run.
            reader.BeginElement("span");
            reader.TagName();
            int indent = this.Owner.IndentLevel;
            if (reader.IsInlineStart())
            {
                this.ApplyTagStyle(reader);
                reader.Read();
            }
            while (!reader.AtEnd())
            {
                if (reader.TagName() == string.Empty)
                {
                    // Whitespace is kept only when the owner has a style with WordWrap off; empty
                    // text adds nothing.
                    bool keepWhitespace = this.Owner.GetStyle() != null && !this.Owner.GetStyle().WordWrap;
                    string content = reader.ReadText(keepWhitespace);
                    if (content.Length > 0)
                    {
                        this.Owner.AppendText(content, this.CurrentStyle);
                    }
                    reader.Read();
                }
                else if (reader.TagName() == "br")
                {
                    // br ends the line in the owner's text and sets PendingBreak; whitespace after
                    // it is dropped.
                    this.Owner.AppendText("\r\n");
                    reader.SkipWhitespace();
                    this.Owner.PendingBreak = true;
                    reader.Read();
                }
                else if (reader.TagName() == "hr")
                {
                    this.Owner.GetChildren().Add(new HorizontalRule(reader));
                    reader.SkipWhitespace();
                    this.Owner.PendingBreak = true;
                    reader.Read();
                }
                else if (reader.IsInlineStart())
                {
                    // Nested tags start from the current style, so outer formatting carries into
                    // them.
                    InlineElement nested = InlineElement.CreateForTag(reader.TagName(), this.Owner, this.CurrentStyle);
                    nested.ParseInline(reader);
                }
                else
                {
                    // A matching end tag is consumed and ends the run. A block tag ends it without
                    // being consumed, so the owning block's parser sees it.
                    if (reader.IsInlineEnd())
                    {
                        reader.Read();
                        break;
                    }
                    if (reader.IsBlockStart() || reader.IsBlockEnd())
                    {
                        break;
                    }
                    BlockElement owner = this.Owner;
                    // Any other tag is skipped. PendingBreak is or-ed with SkipWhitespace's
                    // result, so it can be set here but never cleared.
                    owner.PendingBreak = owner.PendingBreak | reader.SkipWhitespace();
                    reader.Read();
                }
            }
            this.Owner.IndentLevel = indent;
            reader.EndElement("span");
        }

        protected virtual void ApplyTagStyle(HtmlReader reader)
        {
            this.CurrentStyle = reader.ParseStyle(this.CurrentStyle, this.Owner);
        }

        protected BoxStyle CurrentStyle;
        protected BlockElement Owner;
        /// <summary>
        /// Among these, only font, sub, sup, img and a get their own class in CreateForTag.
        /// </summary>
        internal static string[] InlineTagNames = new string[]
        {
            "span",
            "font",
            "b",
            "i",
            "u",
            "em",
            "strong",
            "sub",
            "sup",
            "code",
            "tt",
            "small",
            "big",
            "s",
            "strike",
            "img",
            "a",
            "address",
            "q",
            "cite",
            "del",
            "ins",
            "dfn",
            "kbd",
            "samp",
            "var",
            "abbr",
            "acronym"
        };
    }

    internal class ScriptElement : InlineElement
    {
        public ScriptElement(BlockElement owner, BoxStyle style) : base(owner, style)
        {
        }

        protected override void ApplyTagStyle(HtmlReader reader)
        {
            // sub and sup first add a size of -1 to the tag's attributes and move the owner's
            // IndentLevel down or up by 4, while font gets neither. Font attributes are then
            // parsed, and the base class's style parsing runs on top of that result.
            string tag = reader.TagName();
            if (tag == "sub")
            {
                reader.GetAttributes().Add("size", "-1");
                this.Owner.IndentLevel = this.Owner.IndentLevel - 4;
            }
            else if (tag == "sup")
            {
                reader.GetAttributes().Add("size", "-1");
                this.Owner.IndentLevel = this.Owner.IndentLevel + 4;
            }
            this.CurrentStyle = reader.ParseFontStyle(this.CurrentStyle, this.Owner);
            base.ApplyTagStyle(reader);
        }
    }
}
