using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using Overlay.Framework;
using C1.Win.C1InputPanel.Localization;

namespace C1.Win.C1InputPanel
{
    /// <summary>
    /// Defines the appearance and behavior of tooltips shown while hovering the mouse over the dialogs or common controls.
    /// </summary>
    /// <remarks>Use the <b>ToolTipSettings</b> property to access this object.</remarks> 
    [TypeConverter(typeof(C1.Win.C1InputPanel.Design.GenericExpandableConverter))]
    public class ToolTipSettings
    {
        internal ToolTipSettings(BaseToolTipInfo baseInfo, Font defaultFont)
        {
            _baseInfo = baseInfo;

            _defaultFont = defaultFont;
            _baseInfo.AutomaticDelay = 500;
            _baseInfo.AutoPopDelay = 5000;
            _baseInfo.BorderColor = _defaultBorderColor;
            _baseInfo.BackgroundGradient = (ToolTipGradientKind)_defaultGradient;
            _baseInfo.Font = defaultFont;
        }

        internal void ReadSettings(XmlNode node)
        {
            Active = InputUtil.Read(node, "active", true);
            AutomaticDelay = InputUtil.Read(node, "automaticDelay", 500);
            AutoPopDelay = InputUtil.Read(node, "autoPopDelay", 5000);
            ShowAlways = InputUtil.Read(node, "showAlways", false);
            string value = InputUtil.Read(node, "initialDelay", string.Empty);
            if (value.Length > 0)
            {
                InitialDelay = int.Parse(value);
            }
            else
            {
                ResetInitialDelay();
            }
            value = InputUtil.Read(node, "reshowDelay", string.Empty);
            if (value.Length > 0)
            {
                ReshowDelay = int.Parse(value);
            }
            else
            {
                ResetReshowDelay();
            }
            value = InputUtil.Read(node, "backgroundGradient", string.Empty);
            if (value.Length > 0)
            {
                BackgroundGradient = (ToolTipGradient)Enum.Parse(typeof(ToolTipGradient), value);
            }
            else
            {
                ResetBackgroundGradient();
            }
            value = InputUtil.Read(node, "backColor0x", string.Empty);
            if (value.Length > 0)
            {
                BackColor = Color.FromArgb(int.Parse(value, System.Globalization.NumberStyles.AllowHexSpecifier));
            }
            else
            {
                value = InputUtil.Read(node, "backColor", string.Empty);
                if (value.Length > 0)
                {
                    BackColor = Color.FromArgb(int.Parse(value));
                }
                else
                {
                    ResetBackColor();
                }
            }
            value = InputUtil.Read(node, "foreColor0x", string.Empty);
            if (value.Length > 0)
            {
                ForeColor = Color.FromArgb(int.Parse(value, System.Globalization.NumberStyles.AllowHexSpecifier));
            }
            else
            {
                value = InputUtil.Read(node, "foreColor", string.Empty);
                if (value.Length > 0)
                {
                    ForeColor = Color.FromArgb(int.Parse(value));
                }
                else
                {
                    ResetForeColor();
                }
            }
            value = InputUtil.Read(node, "font", string.Empty);
            if (value.Length > 0)
            {
                TypeConverter converter = TypeDescriptor.GetConverter(typeof(Font));
                Font = (Font)converter.ConvertFromString(null, System.Globalization.CultureInfo.InvariantCulture, value);
            }
            else
            {
                ResetFont();
            }
            XmlAttribute shadowAttribute = node.Attributes["shadow"];
            if (shadowAttribute != null)
            {
                Shadow = bool.Parse(shadowAttribute.Value);
            }
            else
            {
                ResetShadow();
            }
            XmlAttribute borderAttribute = node.Attributes["border"];
            if (borderAttribute != null)
            {
                Border = bool.Parse(borderAttribute.Value);
            }
            else
            {
                ResetBorder();
            }
            value = InputUtil.Read(node, "borderColor0x", string.Empty);
            if (value.Length > 0)
            {
                BorderColor = Color.FromArgb(int.Parse(value, System.Globalization.NumberStyles.AllowHexSpecifier));
            }
            else
            {
                value = InputUtil.Read(node, "borderColor", string.Empty);
                if (value.Length > 0)
                {
                    BorderColor = Color.FromArgb(int.Parse(value));
                }
                else
                {
                    ResetBorderColor();
                }
            }
            BackgroundImage = InputUtil.ReadImage(node, "backgroundImage");
            value = InputUtil.Read(node, "backgroundImageLayout", string.Empty);
            if (value.Length > 0)
            {
                BackgroundImageLayout = (InputImageLayout)Enum.Parse(typeof(InputImageLayout), value);
            }
            else
            {
                BackgroundImageLayout = InputImageLayout.TileStretch;
            }
            IsBalloon = InputUtil.Read(node, "isBalloon", false);
            XmlAttribute roundedCornersAttribute = node.Attributes["roundedCorners"];
            if (roundedCornersAttribute != null)
            {
                RoundedCorners = bool.Parse(roundedCornersAttribute.Value);
            }
            else
            {
                ResetRoundedCorners();
            }
            StripAmpersands = InputUtil.Read(node, "stripAmpersands", false);
            XmlAttribute fadeAttribute = node.Attributes["useFading"];
            if (fadeAttribute != null)
            {
                UseFading = bool.Parse(fadeAttribute.Value);
            }
            else
            {
                ResetUseFading();
            }
            Opacity = InputUtil.Read(node, "opacity", 1.0);
            HitTestVisible = InputUtil.Read(node, "hitTestVisible", false);
            MaximumWidth = InputUtil.Read(node, "maximumWidth", 0);

            // images
            Images.Clear();
            node = node.SelectSingleNode("images");
            if (node != null)
            {
                ImageEntry img;
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    if (childNode.NodeType == XmlNodeType.Element)
                    {
                        img = new ImageEntry();
                        img.Key = InputUtil.Read(childNode, "key", string.Empty);
                        img.Image = InputUtil.ReadImage(childNode, "image");
                        if (img.Key.Length > 0 && img.Image != null)
                        {
                            Images.Add(img.Key, img.Image);
                        }
                    }
                }
            }
        }

        internal void WriteSettings(XmlWriter writer)
        {
            writer.WriteStartElement("toolTipSettings");
            InputUtil.Write(writer, "active", Active, true);
            InputUtil.Write(writer, "automaticDelay", AutomaticDelay, 500);
            InputUtil.Write(writer, "autoPopDelay", AutoPopDelay, 5000);
            InputUtil.Write(writer, "showAlways", ShowAlways, false);
            if (ShouldSerializeInitialDelay())
            {
                writer.WriteAttributeString("initialDelay", InitialDelay.ToString());
            }
            if (ShouldSerializeReshowDelay())
            {
                writer.WriteAttributeString("reshowDelay", ReshowDelay.ToString());
            }
            if (this.ShouldSerializeBackgroundGradient())
            {
                writer.WriteAttributeString("backgroundGradient", BackgroundGradient.ToString());
            }
            if (this.ShouldSerializeBackColor())
            {
                writer.WriteAttributeString("backColor0x", BackColor.ToArgb().ToString("X8"));
            }
            if (ShouldSerializeForeColor())
            {
                writer.WriteAttributeString("foreColor0x", ForeColor.ToArgb().ToString("X8"));
            }
            if (ShouldSerializeFont())
            {
                TypeConverter converter = TypeDescriptor.GetConverter(typeof(Font));
                string value = converter.ConvertToString(null, System.Globalization.CultureInfo.InvariantCulture, Font);
                writer.WriteAttributeString("font", value);
            }
            if (ShouldSerializeShadow())
            {
                writer.WriteAttributeString("shadow", Shadow.ToString());
            }
            if (ShouldSerializeBorder())
            {
                writer.WriteAttributeString("border", Border.ToString());
            }
            if (ShouldSerializeBorderColor())
            {
                writer.WriteAttributeString("borderColor0x", BorderColor.ToArgb().ToString("X8"));
            }
            if (BackgroundImage != null)
            {
                InputUtil.WriteImage(writer, "backgroundImage", BackgroundImage);
            }
            if (BackgroundImageLayout != InputImageLayout.TileStretch)
            {
                writer.WriteAttributeString("backgroundImageLayout", BackgroundImageLayout.ToString());
            }
            InputUtil.Write(writer, "isBalloon", IsBalloon, false);
            if (ShouldSerializeRoundedCorners())
            {
                writer.WriteAttributeString("roundedCorners", RoundedCorners.ToString());
            }
            InputUtil.Write(writer, "stripAmpersands", StripAmpersands, false);
            if (ShouldSerializeUseFading())
            {
                writer.WriteAttributeString("useFading", UseFading.ToString());
            }
            InputUtil.Write(writer, "opacity", Opacity, 1.0);
            InputUtil.Write(writer, "hitTestVisible", HitTestVisible, false);
            InputUtil.Write(writer, "maximumWidth", MaximumWidth, 0);

            if (Images.Count > 0)
            {
                writer.WriteStartElement("images");
                foreach (ImageEntry img in Images)
                {
                    if (string.IsNullOrEmpty(img.Key) == false && img.Image != null)
                    {
                        writer.WriteStartElement("imageEntry");
                        writer.WriteAttributeString("key", img.Key);
                        InputUtil.WriteImage(writer, "image", img.Image);
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        #region Defaults

        internal Font DefaultFont
        {
            get { return _defaultFont; }
            set
            {
                if (!ShouldSerializeFont())
                    _baseInfo.Font = value;
                _defaultFont = value;
            }
        }

        internal ToolTipGradient DefaultGradient
        {
            get { return _defaultGradient; }
            set
            {
                if (!_gradientSet)
                    _baseInfo.BackgroundGradient = (ToolTipGradientKind)value;
                _defaultGradient = value;
            }
        }

        internal System.Drawing.Color DefaultBackColor
        {
            get { return _defaultBackColor; }
            set
            {
                if (!ShouldSerializeBackColor())
                    _baseInfo.BackColor = value;
                _defaultBackColor = value;
            }
        }

        internal void ResetDefaultBackColor()
        {
            DefaultBackColor = System.Drawing.SystemColors.Info;
        }

        internal System.Drawing.Color DefaultForeColor
        {
            get { return _defaultForeColor; }
            set
            {
                if (!ShouldSerializeForeColor())
                    _baseInfo.ForeColor = value;
                _defaultForeColor = value;
            }
        }

        internal void ResetDefaultForeColor()
        {
            DefaultForeColor = System.Drawing.SystemColors.InfoText;
        }

        internal System.Drawing.Color DefaultBorderColor
        {
            get { return _defaultBorderColor; }
            set
            {
                if (!ShouldSerializeBorderColor())
                    _baseInfo.BorderColor = value;
                _defaultBorderColor = value;
            }
        }

        internal void ResetDefaultBorderColor()
        {
            DefaultBorderColor = System.Drawing.Color.Gray;
        }

        internal bool DefaultBorder
        {
            get { return _defaultBorder; }
            set
            {
                if (!_borderSet)
                    _baseInfo.Border = value;
                _defaultBorder = value;
            }
        }

        internal void ResetDefaultBorder()
        {
            DefaultBorder = true;
        }

        internal bool DefaultShadow
        {
            get { return _defaultShadow; }
            set
            {
                if (!_shadowSet)
                    _baseInfo.Shadow = value;
                _defaultShadow = value;
            }
        }

        internal void ResetDefaultShadow()
        {
            DefaultShadow = true;
        }

        internal bool DefaultRoundedCorners
        {
            get { return _defaultRoundedCorners; }
            set
            {
                if (!_roundedCornersSet)
                    _baseInfo.RoundedCorners = value;
                _defaultRoundedCorners = value;
            }
        }

        internal void ResetDefaultRoundedCorners()
        {
            DefaultRoundedCorners = true;
        }

        internal bool DefaultUseFading
        {
            get { return _defaultUserFading; }
            set
            {
                if (!_useFadingSet)
                    _baseInfo.UseFading = value;
                _defaultUserFading = value;
            }
        }

        internal void ResetDefaultUseFading()
        {
            DefaultUseFading = true;
        }

        #endregion

        /// <summary>
        /// Gets or sets a value indicating whether the tooltip is currently active.
        /// </summary>
        [C1Description("ToolTipSettings.Active", "Gets or sets a value indicating whether the tooltip is currently active.")]
        [DefaultValue(true)]
        [C1Category("Behavior")]
        public bool Active
        {
            get { return _baseInfo.Active; }
            set { _baseInfo.Active = value; }
        }

        /// <summary>
        /// The automatic delay for the rich tooltip.
        /// </summary>
        /// <remarks>This value can range from 0 through 32,767. Upon initialization, the property value is set to 500.</remarks>
        [C1Description("ToolTipSettings.AutomaticDelay", "The automatic delay for the rich tooltip.")]
        [DefaultValue(500)]
        [C1Category("Behavior")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public int AutomaticDelay
        {
            get { return _baseInfo.AutomaticDelay; }
            set
            {
                if (value < 0)
                    value = 500;
                _baseInfo.AutomaticDelay = value;
                AutoPopDelay = -1;
            }
        }

        /// <summary>
        /// The period of time (in milliseconds) the tooltip remains visible if the mouse pointer is stationary within a control.
        /// </summary>
        [C1Description("ToolTipSettings.AutoPopDelay", "The period of time (in milliseconds) the tooltip remains visible if the mouse pointer is stationary within a control.")]
        [DefaultValue(5000)]
        [C1Category("Behavior")]
        public int AutoPopDelay
        {
            get { return _baseInfo.AutoPopDelay; }
            set
            {
                if (value < 0)
                    value = 5000;
                _baseInfo.AutoPopDelay = value;
            }
        }

        /// <summary>
        /// Indicates whether a tooltip window is displayed even when its parent control is not active.
        /// </summary>
        [C1Description("ToolTipSettings.ShowAlways", "Indicates whether a tooltip window is displayed even when its parent control is not active.")]
        [DefaultValue(false)]
        [C1Category("Behavior")]
        public bool ShowAlways
        {
            get { return _baseInfo.ShowAlways; }
            set { _baseInfo.ShowAlways = value; }
        }

        /// <summary>
        /// The time that passes before the tooltip appears.
        /// </summary>
        [C1Description("ToolTipSettings.InitialDelay", "The time that passes before the tooltip appears.")]
        [C1Category("Behavior")]
        public int InitialDelay
        {
            get { return _baseInfo.InitialDelay; }
            set
            {
                if (value >= 0)
                    _baseInfo.InitialDelay = value;
                else
                    ResetInitialDelay();
            }
        }

        /// <summary>
        /// Determines if the initialDelay value should serialized.
        /// </summary>
        protected bool ShouldSerializeInitialDelay()
        {
            return !(InitialDelay == AutomaticDelay);
        }

        /// <summary>
        /// Resets the initial delay to be equal to the automatic delay.
        /// </summary>
        protected void ResetInitialDelay()
        {
            InitialDelay = AutomaticDelay;
        }

        /// <summary>
        /// The length of time that must transpire before subsequent tooltip windows appear as the mouse pointer moves from one control to another.
        /// </summary>
        [C1Category("Behavior")]
        [C1Description("ToolTipSettings.ReshowDelay", "The length of time that must transpire before subsequent tooltip windows appear as the mouse pointer moves from one control to another.")]
        public int ReshowDelay
        {
            get { return _baseInfo.ReshowDelay; }
            set
            {
                if (value >= 0)
                    _baseInfo.ReshowDelay = value;
                else
                    ResetReshowDelay();
            }
        }

        /// <summary>
        /// Determines whether the reshow delay value should be serialized.
        /// </summary>
        protected bool ShouldSerializeReshowDelay()
        {
            return !(this.ReshowDelay == (AutomaticDelay / 5));
        }

        /// <summary>
        /// Resets the reshow delay to one fifth of the automatic delay.
        /// </summary>
        protected void ResetReshowDelay()
        {
            ReshowDelay = AutomaticDelay / 5;
        }

        /// <summary>
        /// Specifies a background gradient for the tooltips.
        /// </summary>
        [C1Category("Appearance")]
        [C1Description("ToolTipSettings.BackgroundGradient", "Specifies a background gradient for the tooltips.")]
        public ToolTipGradient BackgroundGradient
        {
            get { return (ToolTipGradient)(_baseInfo.BackgroundGradient); }
            set
            {
                _baseInfo.BackgroundGradient = (ToolTipGradientKind)value;
                _gradientSet = true;
            }
        }

        /// <summary>
        /// Determines whether the background gradient has been set and should be serialized.
        /// </summary>
        protected bool ShouldSerializeBackgroundGradient()
        {
            return _gradientSet;
        }

        /// <summary>
        /// Resets the background gradient to the default setting.
        /// </summary>
        protected void ResetBackgroundGradient()
        {
            _baseInfo.BackgroundGradient = (ToolTipGradientKind)_defaultGradient;
            _gradientSet = false;
        }

        /// <summary>
        /// The background color of the tooltip window.
        /// </summary>
        [C1Category("Appearance")]
        [C1Description("ToolTipSettings.BackColor", "The background color of the tooltip window.")]
        public System.Drawing.Color BackColor
        {
            get { return _baseInfo.BackColor; }
            set
            {
                // color converter may return transparent color which will cause
                // a never ending paint loop in the tooltip
                if (value.A < 255)
                    value = _defaultBackColor;
                _baseInfo.BackColor = value;
            }
        }

        /// <summary>
        /// Determines whether the background color should be serialized.
        /// </summary>
        protected bool ShouldSerializeBackColor()
        {
            return this.BackColor != _defaultBackColor;
        }

        /// <summary>
        /// Resets the background color to its default value.
        /// </summary>
        protected void ResetBackColor()
        {
            BackColor = _defaultBackColor;
        }

        /// <summary>
        /// The foreground color of the tooltip window.
        /// </summary>
        [C1Description("ToolTipSettings.ForeColor", "The foreground color of the tooltip window.")]
        [C1Category("Appearance")]
        public System.Drawing.Color ForeColor
        {
            get { return _baseInfo.ForeColor; }
            set { _baseInfo.ForeColor = value; }
        }

        /// <summary>
        /// Determines whether the foreground color should be serialized.
        /// </summary>
        protected bool ShouldSerializeForeColor()
        {
            return (ForeColor != _defaultForeColor);
        }

        /// <summary>
        /// Resets the foreground color to its default value.
        /// </summary>
        protected void ResetForeColor()
        {
            ForeColor = _defaultForeColor;
        }

        /// <summary>
        /// The default font used to display the tooltip.
        /// </summary>
        [C1Description("ToolTipSettings.Font", "The default font used to display the tooltip.")]
        [C1Category("Appearance")]
        public Font Font
        {
            get { return _baseInfo.Font; }
            set
            {
                _baseInfo.Font = value;
            }
        }

        /// <summary>
        /// Determines whether the font should be serialized.
        /// </summary>
        protected bool ShouldSerializeFont()
        {
             return !_defaultFont.Equals(this.Font);
        }

        /// <summary>
        /// Resets the font to its default value.
        /// </summary>
        protected void ResetFont()
        {
            this.Font = _defaultFont;
        }

        /// <summary>
        /// Indicates whether the tooltip window should display a shadow.
        /// </summary>
        [C1Category("Appearance")]
        [C1Description("ToolTipSettings.Shadow", "Indicates whether the tooltip window should display a shadow.")]
        public bool Shadow
        {
            get { return _baseInfo.Shadow; }
            set
            {
                _baseInfo.Shadow = value;
                _shadowSet = true;
            }
        }

        /// <summary>
        /// Determines whether the shadow property has been set and should be serialized.
        /// </summary>
        protected bool ShouldSerializeShadow()
        {
            return _shadowSet;
        }

        /// <summary>
        /// Resets the shadow to its default value and removes the shadow from the set properties.
        /// </summary>
        protected void ResetShadow()
        {
            _baseInfo.Shadow = _defaultShadow;
            _shadowSet = false;
        }

        /// <summary>
        /// Indicates whether the tooltip window should display a solid border.
        /// </summary>
        [C1Description("ToolTipSettings.Border", "Indicates whether the tooltip window should display a solid border.")]
        [C1Category("Appearance")]
        public bool Border
        {
            get { return _baseInfo.Border; }
            set
            {
                _baseInfo.Border = value;
                _borderSet = true;
            }
        }

        /// <summary>
        /// Determines whether the border property has been set and should be serialized.
        /// </summary>
        protected bool ShouldSerializeBorder()
        {
            return _borderSet;
        }

        /// <summary>
        /// Resets the border to its default value and removes the border from the set properties.
        /// </summary>
        protected void ResetBorder()
        {
            _baseInfo.Border = _defaultBorder;
            _borderSet = false;
        }

        /// <summary>
        /// The color of the border drawn around the tooltip when the Border property is set to true.
        /// </summary>
        [C1Category("Appearance")]
        [C1Description("ToolTipSettings.BorderColor", "The color of the border drawn around the tooltip when the Border property is set to true.")]
        public System.Drawing.Color BorderColor
        {
            get { return _baseInfo.BorderColor; }
            set { _baseInfo.BorderColor = value; }
        }

        /// <summary>
        /// Determines whether the border color should be serialized.
        /// </summary>
        protected bool ShouldSerializeBorderColor()
        {
            return (BorderColor != _defaultBorderColor);
        }

        /// <summary>
        /// Resets the border color to its default value.
        /// </summary>
        protected void ResetBorderColor()
        {
            BorderColor = _defaultBorderColor;
        }

        /// <summary>
        /// The background image displayed in tooltip window.
        /// </summary>
        [C1Category("Appearance")]
        [C1Description("ToolTipSettings.BackgroundImage", "The background image displayed in tooltip window.")]
        [DefaultValue(null)]
        public System.Drawing.Image BackgroundImage
        {
            get { return _baseInfo.BackgroundImage; }
            set { _baseInfo.BackgroundImage = value; }
        }

        /// <summary>
        /// The background image layout as defined in the InputImageLayout enumeration.
        /// </summary>
        [C1Category("Appearance")]
        [C1Description("ToolTipSettings.BackgroundImageLayout", "The background image layout as defined in the InputImageLayout enumeration.")]
        [DefaultValue(InputImageLayout.TileStretch)]
        public InputImageLayout BackgroundImageLayout
        {
            get { return (InputImageLayout)(_baseInfo.BackgroundImageLayout); }
            set { _baseInfo.BackgroundImageLayout = (ChoiceKind)value; }
        }

        /// <summary>
        /// Indicates whether the tooltip is shown in a balloon shape.
        /// </summary>
        [C1Description("ToolTipSettings.IsBalloon", "Indicates whether the tooltip is shown in a balloon shape.")]
        [C1Category("Appearance")]
        [DefaultValue(false)]
        public bool IsBalloon
        {
            get { return _baseInfo.IsBalloon; }
            set { _baseInfo.IsBalloon = value; }
        }

        /// <summary>
        /// Indicates whether the tooltip window has rounded corners.
        /// </summary>
        [C1Description("ToolTipSettings.RoundedCorners", "Indicates whether the tooltip window has rounded corners.")]
        [C1Category("Appearance")]
        public bool RoundedCorners
        {
            get { return _baseInfo.RoundedCorners; }
            set
            {
                _baseInfo.RoundedCorners = value;
                _roundedCornersSet = true;
            }
        }
        
        /// <summary>
        /// Determines whether the rounded corners property has been set and should be serialized.
        /// </summary>
        protected bool ShouldSerializeRoundedCorners()
        {
            return _roundedCornersSet;
        }

        /// <summary>
        /// Resets the rounded corners to their default value and removes them from the set properties.
        /// </summary>
        protected void ResetRoundedCorners()
        {
            _baseInfo.RoundedCorners = _defaultRoundedCorners;
            _roundedCornersSet = false;
        }

        /// <summary>
        /// Indicates whether ampersands in the text should be hidden.
        /// </summary>
        [C1Description("ToolTipSettings.StripAmpersands", "Indicates whether ampersands in the text should be hidden.")]
        [DefaultValue(false)]
        [C1Category("Appearance")]
        public bool StripAmpersands
        {
            get { return _baseInfo.StripAmpersands; }
            set { _baseInfo.StripAmpersands = value; }
        }

        /// <summary>
        /// Indicates whether a fade effect should be used when displaying the tooltip.
        /// </summary>
        [C1Description("ToolTipSettings.UseFading", "Indicates whether a fade effect should be used when displaying the tooltip.")]
        [C1Category("Appearance")]
        public bool UseFading
        {
            get { return _baseInfo.UseFading; }
            set
            {
                _baseInfo.UseFading = value;
                _useFadingSet = true;
            }
        }

        /// <summary>
        /// Determines whether the use fading property has been set and should be serialized.
        /// </summary>
        protected bool ShouldSerializeUseFading()
        {
            return _useFadingSet;
        }

        /// <summary>
        /// Resets the use fading to its default value and removes it from the set properties.
        /// </summary>
        protected void ResetUseFading()
        {
            _baseInfo.UseFading = _defaultUserFading;
            _useFadingSet = false;
        }

        /// <summary>
        /// Gets or sets the opacity of the tooltips.
        /// </summary>
        /// <remarks><para>The opacity value can range from 0.0 (transparent) through 1.0 (opaque). The property is set to 1.0 by default.</para></remarks>
        [C1Description("ToolTipSettings.Opacity", "Gets or sets the opacity of the tooltips.")]
        [TypeConverter(typeof(OpacityConverter))]
        [C1Category("Behavior")]
        [DefaultValue(1.0)]
        public double Opacity
        {
            get { return _baseInfo.Opacity; }
            set { _baseInfo.Opacity = value; }
        }

        /// <summary>
        /// Specifies whether the tooltip is visible to the mouse.
        /// </summary>
        [C1Description("ToolTipSettings.HitTestVisible", "Specifies whether the tooltip is visible to the mouse.")]
        [C1Category("Behavior")]
        [DefaultValue(false)]
        public bool HitTestVisible
        {
            get { return _baseInfo.HitTestVisible; }
            set { _baseInfo.HitTestVisible = value; }
        }

        /// <summary>
        /// The maximum width of the tooltips.
        /// </summary>
        /// <remarks>Use the <see cref="MaximumWidth"/> property to specify the maximum width, in pixels, to allow for the text inside the tooltip, or specify zero to provide no maximum width. The property is set to zero by default; therefore, tooltip text may expand its width indefinitely if not contained or wrapped.</remarks>
        [C1Category("Behavior")]
        [DefaultValue(0)]
        [C1Description("ToolTipSettings.MaximumWidth", "The maximum width of the tooltips.")]
        public int MaximumWidth
        {
            get { return _baseInfo.MaximumWidth; }
            set { _baseInfo.MaximumWidth = value; }
        }

        /// <summary>
        /// Collection of images that may be shown in the tooltips.
        /// </summary>
        [C1Description("ToolTipSettings.Images", "Collection of images that may be shown in the tooltips.")]
        [C1Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ImageCollection Images
        {
            get { return _baseInfo.Images; }
        }

        /// <summary>
        /// Indicates whether to serialize the images collection.
        /// </summary>
        /// <remarks>Serializes the collection only if it is not empty.</remarks>
        protected bool ShouldSerializeImages()
        {
            return this.Images.Count > 0;
        }

        private BaseToolTipInfo _baseInfo;
        private Font _defaultFont;
        private ToolTipGradient _defaultGradient = ToolTipGradient.Blue;
        private System.Drawing.Color _defaultBorderColor = System.Drawing.Color.Gray;
        private System.Drawing.Color _defaultForeColor = System.Drawing.SystemColors.InfoText;
        private System.Drawing.Color _defaultBackColor = System.Drawing.SystemColors.Info;
        private bool _defaultBorder = true;
        private bool _defaultShadow = true;
        private bool _defaultRoundedCorners = true;
        private bool _defaultUserFading = true;

        private bool _gradientSet;
        private bool _borderSet;
        private bool _shadowSet;
        private bool _roundedCornersSet;
        private bool _useFadingSet;
    }
}
