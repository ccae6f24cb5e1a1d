/*
 * Shows an image inside an input panel and plays its animation if it has one. A private image cell
 * does the drawing. The alignment and scaling set here are copied onto that cell's style each time
 * layout or styles are applied. Animation starts on the first enabled paint outside design mode.
 * After that, the frame-changed callback invalidates the panel so that later paints advance the
 * frames. Animation stops on a new image, on a disabled paint, or when the callback finds the
 * component detached, disposed or hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
    internal class InputImageElement : InputElement
    {
        /// <summary>
        /// The child that draws the image and takes hit tests; created in GetColor, so members that
        /// use it assume GetColor has run.
        /// </summary>
        private ImageElement imageCell;
        private InputImageAlignment alignment;
        /// <summary>
        /// True only when the current image is non-null and ImageAnimator reports it animatable;
        /// set in SetImage.
        /// </summary>
        private bool canAnimate;
        /// <summary>
        /// True while OnImageFrameChanged is registered with ImageAnimator for the current image.
        /// </summary>
        private bool animating;
        private InputImageScaling scaling = InputImageScaling.Scale;

        internal InputImageElement(InputImage element)
            : base(element) { }

        protected override void GetColor()
        {
            base.GetColor();
            // The element cannot be focused; clicks reach the component through the image cell's
            // OnEnter instead.
            this.SetFocusable(false);

            imageCell = new AnimatedImageCell(this);
            this.GetChildren().Add(imageCell);
        }

        internal override void OnInitialized()
        {
            if (canAnimate)
            {
                StopAnimation();
            }
        }

        internal Image Image
        {
            get { return imageCell.Image; }
        }

        internal void SetImage(Image value)
        {
            if (!ReferenceEquals(this.Image, value))
            {
                // Runs before the cell's image is replaced because StopAnimation unregisters
                // this.Image, which is still the old image here.
                StopAnimation();
                // Animation is not started here; the next Paint starts it if this is true.
                canAnimate = (value != null) ? ImageAnimator.CanAnimate(value) : false;
                imageCell.Image = value;
                ImageOwner.RaiseImageChanged();
            }
        }

        private InputImage ImageOwner
        {
            get { return (InputImage)GetInputComponent(); }
        }

        internal InputImageAlignment Alignment
        {
            get { return alignment; }
        }

        internal void SetAlignment(InputImageAlignment value)
        {
            if (alignment != value)
            {
                alignment = value;
                RefreshPanel();
                ImageOwner.RaiseImageAlignChanged();
            }
        }

        internal InputImageScaling Scaling
        {
            get { return scaling; }
        }

        internal void SetScaling(InputImageScaling value)
        {
            if (scaling != value)
            {
                scaling = value;
                RefreshPanel();
                ImageOwner.RaiseImageScalingChanged();
            }
        }

        internal override int SelectionStart()
        {
                // Returns the cell's height when it is not fixed, and -1 otherwise.
                if (!imageCell.IsHeightFixed())
                {
                    return imageCell.GetHeight();
                }

                return -1;
            }

        internal override void SetSelectionStart(int value)
        {
            imageCell.SetHeight(value);
        }

        internal override int SelectionLength()
        {
                // Returns the cell's width when it is not fixed, and -1 otherwise.
                if (!imageCell.IsWidthFixed())
                {
                    return imageCell.GetWidth();
                }

                return -1;
            }

        internal override void SetSelectionLength(int value)
        {
            imageCell.SetWidth(value);
        }

        internal override Element GetElement()
        {
            return imageCell;
        }

        internal override void ApplyLayout(InputPanelStyleSet styles)
        {
            styles.GetInputStyle();
            StyleOverrides overrides = GetInputComponent().Style;
            this.SetStyle(overrides.ApplyLayout(this, styles.GetElementStyle(XElementStyles.InputImage)));

            BoxStyle node = styles.GetElementStyle(XElementStyles.ImageElement).CloneStyle();
            // Enum casts keep the numeric value, so InputImageAlignment and ImageAlignment, and
            // likewise the scaling enums, must keep matching member values.
            node.BackgroundPlacement = (ImageAlignment)alignment;
            node.BackgroundLayout = (ImageScaling)scaling;
            imageCell.SetStyle(node);
        }

        internal override void ApplyStyle(CoreStyleContext context)
        {
            StyleOverrides overrides = GetInputComponent().Style;
            this.SetStyle(overrides.ApplyToAllStyles(context.GetStyle(CoreStyles.InputImage)));
            GetPadding();

            // Same cell styling as ApplyLayout, but taken from the core style context.
            BoxStyle node = context.GetStyle(CoreStyles.ImageElement).CloneStyle();
            node.BackgroundPlacement = (ImageAlignment)alignment;
            node.BackgroundLayout = (ImageScaling)scaling;
            imageCell.SetStyle(node);
        }

        public override void OnPaint(Graphics graphics)
        {
            // Any fixed width or height on the cell is reset to -1 before the base paint.
            if (imageCell.IsWidthFixed())
            {
                imageCell.SetWidth(-1);
            }

            if (imageCell.IsHeightFixed())
            {
                imageCell.SetHeight(-1);
            }

            base.OnPaint(graphics);
            // Clears the dirty flag once the base paint has finished.
            this.SetDirty(false);
        }

        public override void Paint(Graphics graphics, Rectangle clipBounds)
        {
            bool designMode = InDesignMode();

            // In design mode the image stays on its first frame and no animator callback is
            // registered.
            if (canAnimate && !designMode)
            {
                if (!IsEnabledInHierarchy())
                {
                    StopAnimation();
                }
                else if (animating)
                {
                    // Frame advance happens here, in response to the Invalidate issued by
                    // OnImageFrameChanged.
                    ImageAnimator.UpdateFrames();
                }
                else
                {
                    ImageAnimator.Animate(this.Image, OnImageFrameChanged);
                    animating = true;
                }
            }

            base.Paint(graphics, clipBounds);

            if (designMode)
            {
                DrawBounds(graphics);
            }
        }

        private void DrawBounds(Graphics graphics)
        {
            // With a null argument the bounds are taken relative to the top level; they are drawn
            // as a dashed DarkCyan outline.
            Rectangle r = imageCell.GetBoundsRelativeTo(null);
            ControlPaint.DrawBorder(
                graphics,
                r,
                Color.DarkCyan,
                ButtonBorderStyle.Dashed);
        }

        private void StopAnimation()
        {
            if (animating)
            {
                ImageAnimator.StopAnimate(this.Image, OnImageFrameChanged);
                animating = false;
            }
        }

        private void OnImageFrameChanged(object source, EventArgs args)
        {
            // Called by ImageAnimator on each frame change. Once the panel, owner or visibility is
            // gone, it unregisters itself, so a detached element stops receiving frame callbacks.
            InputComponent uie = GetInputComponent();
            if (uie.InputPanel == null ||
                uie.IsDisposed ||
                uie.Owner == null ||
                !IsEffectivelyVisible())
            {
                StopAnimation();
                return;
            }

            uie.InputPanel.Invalidate();
        }

        private class AnimatedImageCell : ImageElement
        {
            private InputImageElement owner;

            internal AnimatedImageCell(InputImageElement owner)
            {
                this.owner = owner;
                // Enables hit testing so that OnEnter is delivered to this cell and forwarded as a
                // click on the owning component.
                this.SetHitTestEnabled(true);
            }

            public override void OnEnter(EventArgs e)
            {
                this.owner.GetInputComponent().RaiseClick(true);
            }
        }
    }
}
