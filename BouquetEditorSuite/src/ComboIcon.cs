/*
 * Draws each item of this owner-drawn combo box itself. It paints the background and focus
 * rectangle first. For a ComboBoxIconItem whose ImageIndex lies inside the ImageList, it draws
 * that image at the item's left edge and then the item's ToString text to its right.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BouquetEditorSuite
{
    /// <summary>
    /// Owner-drawn combo box: a ComboBoxIconItem shows its ImageList image before its text.
    /// </summary>
    internal class ComboIcon : ComboBox
    {
        public ImageList ImageList { get; set; }

        public ComboIcon()
        {
            // OwnerDrawFixed makes the control call OnDrawItem for every item, with all items the
            // same height.
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();
            if (e.Index >= 0)
            {
                ComboBoxIconItem item = Items[e.Index] as ComboBoxIconItem;
                int left = e.Bounds.Left;
                // An item that is not a ComboBoxIconItem, a missing ImageList or an out-of-range
                // index draws text only, starting at the left edge.
                if (item != null && ImageList != null && item.ImageIndex >= 0 && item.ImageIndex < ImageList.Images.Count)
                {
                    ImageList.Draw(e.Graphics, left, e.Bounds.Top, item.ImageIndex);
                    left += ImageList.ImageSize.Width;
                }
                TextRenderer.DrawText(e.Graphics, Items[e.Index].ToString(), e.Font, new Point(left, e.Bounds.Top), e.ForeColor);
            }
            base.OnDrawItem(e);
        }
    }
}
