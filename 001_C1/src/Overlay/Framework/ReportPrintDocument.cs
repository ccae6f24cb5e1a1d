using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace Overlay.Framework
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.ComponentModel.ToolboxItem(false)]
    internal class ReportPrintDocument : PrintDocument
    {
        #region ** fields

        private Element _bodyItem;
        private Element _printingItem;
        private Element _headerItem;
        private Element _footerItem;
        private PrintScaleMode _pagePartitionSettings;
        private int _currentPageIdx;
        private List<Rectangle> _bodyReadyPrintRectList;
        private Bitmap bmp = new Bitmap(10, 10);

        #endregion

        #region ** ctor

        public ReportPrintDocument(Element bodyItem, Element headerItem, Element footerItem)
        {
            this._bodyItem = bodyItem;
            this._headerItem = headerItem;
            this._footerItem = footerItem;
            this._pagePartitionSettings = PrintScaleMode.FitWidth;
        }

        public ReportPrintDocument(Element bodyItem)
            : this(bodyItem, null, null)
        {
        }

        #endregion

        #region ** public

        public Element Content
        {
            get { return this._bodyItem; }
            set { this._bodyItem = value; }
        }

        public Element Header
        {
            get { return this._headerItem; }
            set { this._headerItem = value; }
        }

        public Element Footer
        {
            get { return this._footerItem; }
            set { this._footerItem = value; }
        }

        public PrintScaleMode ScaleMode
        {
            get { return this._pagePartitionSettings; }
            set { this._pagePartitionSettings = value; }
        }

        #endregion

        #region ** overrides

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            this._currentPageIdx = 0;
            e.Cancel = (this._bodyItem == null);
            base.OnBeginPrint(e);
        }

        protected override void OnEndPrint(PrintEventArgs e)
        {
            this._bodyReadyPrintRectList = null;
            this._currentPageIdx = 0;
            base.OnEndPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);

            // no content
            if (_bodyItem == null || e.Cancel)
            {
                e.HasMorePages = false;
                return;
            }

            // init "partition info" & "pages count"
            if (this._currentPageIdx == 0)
            {
                this.InitPartitions(e);
            }

            // no content
            if (this._bodyReadyPrintRectList == null || this._currentPageIdx < 0
                || this._currentPageIdx >= this._bodyReadyPrintRectList.Count)
            {
                e.HasMorePages = false;
                return;
            }

            // get body print rectangle
            Rectangle bodySourceRect = this._bodyReadyPrintRectList[this._currentPageIdx];

            // draw print item
            using (Image bodyPageImage = this.GetPrintItemImage(this._printingItem, bodySourceRect))
            {
                if (bodyPageImage != null)
                    DrawPrintImageWithFrame(e, bodyPageImage);

                // inc page counter
                ++this._currentPageIdx;

                // more pages?
                e.HasMorePages
                       = this._currentPageIdx < this._bodyReadyPrintRectList.Count
                          && bodyPageImage != null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.bmp != null)
            {
                this.bmp.Dispose();
                this.bmp = null;
            }
            base.Dispose(disposing);
        }

        #endregion

        #region ** privata
        /// <summary>
        /// Draws the header, the footer and the page image scaled into the rendering rectangle.
        /// </summary>
        /// <param name="e">Print event arguments.</param>
        /// <param name="imgToPrint">Image of the current page.</param>
        private void DrawPrintImageWithFrame(PrintPageEventArgs e, Image imgToPrint)
        {
            // print margin bounds
            Rectangle destPringRect = this.GetRenderingRect(e);

            // print header & footer
            Rectangle destMarginsRect;
            if (this._headerItem != null)
            {
                destMarginsRect = e.MarginBounds;
                destMarginsRect.Height = this._headerItem.GetHeight();

                this.RenderItem(e.Graphics, this._headerItem, destMarginsRect);
            }

            if (this._footerItem != null)
            {
                destMarginsRect = e.MarginBounds;
                destMarginsRect.Y = destMarginsRect.Bottom - this._footerItem.GetHeight();
                destMarginsRect.Height = this._footerItem.GetHeight();

                this.RenderItem(e.Graphics, this._footerItem, destMarginsRect);
            }

            // get "rendering" rectangle
            float resizeRatio = Math.Min(
                (float)destPringRect.Height / imgToPrint.Height,
                (float)destPringRect.Width / imgToPrint.Width);
            
            if (resizeRatio < 1)
            {
                destPringRect.Width = (int)Math.Ceiling(imgToPrint.Width * resizeRatio);
                destPringRect.Height = (int)Math.Ceiling(imgToPrint.Height * resizeRatio);
            }
            else
            {
                destPringRect.Size = imgToPrint.Size;
            }

            // draw
            e.Graphics.DrawImage(imgToPrint, destPringRect);
        }

        /// <summary>
        /// Renders a copy of an item with its patterns replaced by actual values.
        /// </summary>
        /// <param name="g">Graphics to draw on.</param>
        /// <param name="item">Item to render.</param>
        /// <param name="rect">Destination rectangle.</param>
        private void RenderItem(Graphics g, Element item, Rectangle rect)
        {
            item = item.Clone();

            // replace some patterns in content with actual values.
            SubstituteHeaderFooter(item, "[page]", (this._currentPageIdx + 1));
            SubstituteHeaderFooter(item, "[pages]", this._bodyReadyPrintRectList.Count);
            SubstituteHeaderFooter(item, "[date]", DateTime.Today.ToShortDateString());
            SubstituteHeaderFooter(item, "[time]", DateTime.Now.ToShortTimeString());
            SubstituteHeaderFooter(item, "[document]", this.DocumentName);
            using (Image img = GetPrintItemImage(item))
                g.DrawImage(img, rect);
        }

        /// <summary>
        /// Replaces some pattterns in text content with actual values.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="pattern"></param>
        /// <param name="value"></param>
        private void SubstituteHeaderFooter(Element item, string pattern, object value)
        {
            IImageElement htmlItem = item as IImageElement;
            if (htmlItem != null)
            {
                if (htmlItem.GetText().IndexOf(pattern) > -1)
                {
                    htmlItem.SetText(htmlItem.GetText().Replace(pattern, value.ToString()));
                    htmlItem.SetDirty(true);
                }
            }
            else
            {
                if (item.HasChildren())
                    foreach (Element child in item.GetChildren())
                        this.SubstituteHeaderFooter(child, pattern, value);
            }
        }

        /// <summary>
        /// Calculates the rectangle that should be, in fact, used for rendering of provided print event arguments,
        /// calculated within margin bounds. 
        /// </summary>
        /// <param name="e">Print event arguments to calculate rendering rectangle for.</param>
        /// <returns>Region that is calculated for rendering.</returns>
        private Rectangle GetRenderingRect(PrintPageEventArgs e)
        {
            Rectangle result = e.MarginBounds;

            if (this._headerItem != null || this._footerItem != null)
            {
                using (Graphics g = this.GetGraphics())
                {
                    if (this._headerItem != null)
                    {
                        this._headerItem.SetWidth(result.Width);
                        this._headerItem.OnPaint(g);

                        int headerHeight = this._headerItem.GetHeight();
                        result.Y += headerHeight;
                        result.Height -= headerHeight;
                    }

                    if (this._footerItem != null)
                    {
                        this._footerItem.SetWidth(result.Width);
                        this._footerItem.OnPaint(g);

                        int footerHeigth = this._footerItem.GetHeight();
                        result.Height -= footerHeigth;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Initializes partitions and pages count depending on which mode is selecetd for partitions.
        /// </summary>
        /// <param name="e">Print event arguments were provided by "OnPrintPage" override method.</param>
        private void InitPartitions(PrintPageEventArgs e)
        {
            // calc bodyMarginBoungs
            Rectangle bodyMarginBoungs = GetRenderingRect(e);

            // get item for paging; in this mode a copy is laid out to the page width.
            Element bodyPrintingItem;
            if (this._pagePartitionSettings == PrintScaleMode.LayoutToWidth)
            {
                bodyPrintingItem = this._bodyItem.Clone();
                bodyPrintingItem.SetWidth(bodyMarginBoungs.Width);
            }
            else
                bodyPrintingItem = this._bodyItem;
            this._printingItem = bodyPrintingItem;

            // init size of printable item
            if (bodyPrintingItem.IsDirty())
            {
                using (Graphics g = this.GetGraphics())
                {
                    bodyPrintingItem.InvalidateLayout();
                    bodyPrintingItem.OnPaint(g);
                }
            }

            // "original body rectangle"
            Rectangle partitionBodyRect
                = new Rectangle(Point.Empty, bodyPrintingItem.GetSize());

            // normalize partition body rectangle in respect to "print body rout"
            switch (this._pagePartitionSettings)
            {
                case PrintScaleMode.FitPage:
                    bodyMarginBoungs = partitionBodyRect;
                    break;

                case PrintScaleMode.FitWidth:
                    if (partitionBodyRect.Width > bodyMarginBoungs.Width)
                    {
                        float resizeRatio = partitionBodyRect.Width / (float)bodyMarginBoungs.Width;
                        bodyMarginBoungs.Width = (int)Math.Ceiling(bodyMarginBoungs.Width * resizeRatio);
                        bodyMarginBoungs.Height = (int)Math.Ceiling(bodyMarginBoungs.Height * resizeRatio);
                    }
                    break;
            }

            // calc partition "horz-lines" and "pages count"
            List<int> horztLinesList = new List<int>();
            int lineIDx = 0;
            horztLinesList.Add(lineIDx);
            while (lineIDx < partitionBodyRect.Height)
            {
                // get body "rout"
                int bodySliceHeight = this.GetPartitionHeight(bodyPrintingItem, lineIDx, bodyMarginBoungs.Height);
                if (bodySliceHeight <= 0)
                    break;

                // relocate for next row
                lineIDx += bodySliceHeight;
                horztLinesList.Add(lineIDx);
            }

            List<int> vertLinesList = new List<int>();
            int vertLineIDx = 0;
            vertLinesList.Add(vertLineIDx);
            while (vertLineIDx < partitionBodyRect.Width)
            {
                // get body "rout"
                int bodySliceWidth = this.GetPartitionWidth(bodyPrintingItem, vertLineIDx, bodyMarginBoungs.Width);

                // relocate for next column
                vertLineIDx += bodySliceWidth;
                vertLinesList.Add(vertLineIDx);
            }

            this._bodyReadyPrintRectList = new List<Rectangle>();

            for (int i = 0; i < horztLinesList.Count - 1; i++)
            {
                for (int j = 0; j < vertLinesList.Count - 1; j++)
                {
                    Rectangle rect = new Rectangle(vertLinesList[j], horztLinesList[i],
                        vertLinesList[j + 1] - vertLinesList[j], horztLinesList[i + 1] - horztLinesList[i]);

                    if (this.CheckIfPrintItemInRectangle(rect, bodyPrintingItem))
                        this._bodyReadyPrintRectList.Add(rect);
                }
            }
        }

        /// <summary>
        /// Creates image of print item with defined size.
        /// </summary>
        /// <param name="item">Item to create an image of.</param>
        /// <param name="rect">Defines rectangle area of Print Item that should be converted to image.</param>
        /// <returns>Image that represents Print Item of specified size.</returns>
        private Image GetPrintItemImage(Element item, Rectangle rect)
        {
            using (Graphics g = GetGraphics())
            {
                IntPtr hdc = g.GetHdc();
                Rectangle r = new Rectangle(Point.Empty, rect.Size);
                Metafile mf = new Metafile(hdc, r, MetafileFrameUnit.Pixel, EmfType.EmfPlusOnly);

                using (Graphics tmp = Graphics.FromImage(mf))
                {
                    tmp.TranslateTransform(-rect.X, -rect.Y);
                    tmp.IntersectClip(rect);
                    item.Paint(tmp, new Rectangle(Point.Empty, item.GetSize()));
                }

                g.ReleaseHdc(hdc);

                return mf;
            }
        }

        /// <summary>
        /// Gets image of print item on default size.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private Image GetPrintItemImage(Element item)
        {
            return GetPrintItemImage(item, new Rectangle(Point.Empty, item.GetSize()));
        }

        /// <summary>
        /// Returns graphics for default image.
        /// </summary>
        /// <returns>Graphics for default image.</returns>
        private Graphics GetGraphics()
        {
            return Graphics.FromImage(this.bmp);
        }

        /// <summary>
        /// Returns partition height for a given point
        /// </summary>
        /// <param name="itemToPrint">Item that will be partitioned.</param>
        /// <param name="top">y-coordinate of a point which partition length will be calculated for.</param>
        /// <param name="height">Original length (height) of partition.</param>
        /// <returns>Height for a given point.</returns>
        private int GetPartitionHeight(Element itemToPrint, int top, int height)
        {
            List<Element> intersectedItemsForSlicingStart 
                    = this.GetItemsIntersectLine(itemToPrint, top + height); // intersected items on line of bottom partition

            if (intersectedItemsForSlicingStart.Count > 0)
            {
                int smallestTop = top + height;
                foreach (Element item in intersectedItemsForSlicingStart)
                {
                    Rectangle itemRect = item.GetBoundsRelativeTo(itemToPrint);
                    smallestTop = Math.Min(smallestTop, itemRect.Y);
                }

                if (smallestTop > top + height / 2)
                {
                    List<Element> intersectedItems = this.GetItemsIntersectLine(itemToPrint, smallestTop);
                    if (intersectedItems.Count < intersectedItemsForSlicingStart.Count)
                        height = smallestTop - top;
                }
            }

            return height;
        }

        /// <summary>
        /// Returns partition width for a given point
        /// </summary>
        /// <param name="itemToPrint">Item that will be partitioned.</param>
        /// <param name="left">x-coordinate of a point which partition length will be calculated for.</param>
        /// <param name="width">Original length (width) of partition.</param>
        /// <returns>Width for a given point.</returns>
        private int GetPartitionWidth(Element itemToPrint, int left, int width)
        {
            List<Element> intersectedItemsForSlicingStart 
                    = this.GetItemsIntersectVertLine(itemToPrint, left + width); // intersected items on line of right partition

            if (intersectedItemsForSlicingStart.Count > 0)
            {
                int minVertLeft = left + width;
                foreach (Element item in intersectedItemsForSlicingStart)
                {
                    Rectangle pr = item.GetBoundsRelativeTo(itemToPrint);
                    minVertLeft = Math.Min(minVertLeft, pr.X);
                }

                if (minVertLeft > left + width / 2)
                {
                    List<Element> intersectedItems = this.GetItemsIntersectVertLine(itemToPrint, minVertLeft);
                    if (intersectedItems.Count < intersectedItemsForSlicingStart.Count)
                        width = minVertLeft - left;
                }
            }

            return width;
        }

        /// <summary>
        /// Collects the items crossed by a horizontal line.
        /// </summary>
        /// <param name="itemToPrint">Print item that should be used for checking.</param>
        /// <param name="line">Line to get intersections with.</param>
        /// <returns>List of items intersecting a specified line.</returns>
        private List<Element> GetItemsIntersectLine(Element itemToPrint, int line)
        {
            List<Element> list = new List<Element>();
            GetItemsIntersectLine(list, itemToPrint, itemToPrint, line);
            return list;
        }

        /// <summary>
        /// Adds to the list the visible leaf items crossed by a horizontal line.
        /// </summary>
        /// <param name="list">List of items that intersected with print item.</param>
        /// <param name="itemToPrint">Item that should be checked for intersecting.</param>
        /// <param name="currentItem">The same as itemToPrint first time, but it will have a different meaning in recursive call.</param>
        /// <param name="line">Horizontal line by Y coordinate.</param>
        private void GetItemsIntersectLine(List<Element> list, Element itemToPrint, Element currentItem, int line)
        {
            if (currentItem == null)
                return;

            if (!currentItem.IsVisible())
                return;

            // chech if it is container
            if (currentItem.HasChildren())
            {
                foreach (Element item in currentItem.GetChildren())
                    GetItemsIntersectLine(list, itemToPrint, item, line);
                return;
            }

            // get coords
            Rectangle rect = currentItem.GetBoundsRelativeTo(itemToPrint);

            if (rect.Top < line && rect.Bottom > line)
                list.Add(currentItem);
        }

        /// <summary>
        /// Collects the items crossed by a vertical line.
        /// </summary>
        /// <param name="itemToPrint">Print item that should be used for checking.</param>
        /// <param name="vertLine">Vertical line to get intersections with.</param>
        /// <returns>List of items intersecting a specified line.</returns>
        private List<Element> GetItemsIntersectVertLine(Element itemToPrint, int vertLine)
        {
            List<Element> list = new List<Element>();
            GetItemsIntersectVertLine(list, itemToPrint, itemToPrint, vertLine);
            return list;
        }

        /// <summary>
        /// Adds to the list the visible leaf items crossed by a vertical line.
        /// </summary>
        /// <param name="list">List of items that intersected with print item.</param>
        /// <param name="itemToPrint">Item that should be checked for intersecting.</param>
        /// <param name="currentItem">The same as itemToPrint first time, but it will have a different meaning in recursive call.</param>
        /// <param name="vertLine">Vertical line by X coordinate.</param>
        private void GetItemsIntersectVertLine(List<Element> list, Element itemToPrint, Element currentItem, int vertLine)
        {
            if (currentItem == null)
                return;

            if (!currentItem.IsVisible())
                return;

            // chech if it is container
            if (currentItem.HasChildren())
            {
                foreach (Element item in currentItem.GetChildren())
                    GetItemsIntersectVertLine(list, itemToPrint, item, vertLine);
                return;
            }

            // get coords
            Rectangle rect = currentItem.GetBoundsRelativeTo(itemToPrint);

            if (rect.Left < vertLine && rect.Right > vertLine)
                list.Add(currentItem);
        }

        /// <summary>
        /// Checks if print item or any if its childs intersect with specified rectangle.
        /// </summary>
        /// <param name="rect">Rectangle to check intersection with.</param>
        /// <param name="itemToPrint">Print Item to check intersection for.</param>
        /// <returns>True if the item or one of its children intersects the rectangle.</returns>
        private bool CheckIfPrintItemInRectangle(Rectangle rect, Element itemToPrint)
        {
            return this.CheckIfPrintItemInRectangle(rect, itemToPrint, itemToPrint);
        }

        /// <summary>
        /// Method checks if rectangle intersects with print item or any if its childs.
        /// </summary>
        /// <param name="rect">Rectangle to check intersection for.</param>
        /// <param name="itemToPrint">Print item to initiate checking (in order to get item rectangle corrdinates).</param>
        /// <param name="currentItem">Print Item to check intersection for. Thi this a variable in recursive implementation.</param>
        /// <returns>True if a print item belongs to specified rectangle, otherwise - false.</returns>
        private bool CheckIfPrintItemInRectangle(Rectangle rect, Element itemToPrint, Element currentItem)
        {
            if (currentItem == null)
                return false;

            if (!currentItem.IsVisible())
                return false;

            // check childs
            if (currentItem.HasChildren())
            {
                foreach (Element item in currentItem.GetChildren())
                    if (CheckIfPrintItemInRectangle(rect, itemToPrint, item))
                        return true;
                return false;
            }

            // get item's real rectangle and check if it intersects with the page
            Rectangle r = currentItem.GetBoundsRelativeTo(itemToPrint);
            return r.IntersectsWith(rect);
        }
        #endregion
    }
}
