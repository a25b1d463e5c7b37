/*
 * Holds one combo box entry: a display text and an image index, which stays 0 unless given.
 */
namespace BouquetEditorSuite
{
    internal class ComboBoxIconItem
    {
        public string Text { get; set; }
        public int ImageIndex { get; set; }

        public ComboBoxIconItem()
        {
            Text = "";
        }

        public ComboBoxIconItem(string text)
        {
            Text = text;
        }

        public ComboBoxIconItem(string text, int imageIndex)
        {
            Text = text;
            ImageIndex = imageIndex;
        }

        /// <summary>
        /// List controls show this text when no display member is set.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
