/*
 * Starts drags from the service grid and switches the service context menu. Dragged service rows
 * go into RowList with droptype "service", which the bouquet grid's drop handler reads to add new
 * bouquet entries.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BouquetEditorSuite
{
    public partial class FormMain
    {
    #region  Datagrid Service Events 

        private void ViewService_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void ViewService_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.None)
            {
                if (mdrect != Rectangle.Empty)
                {
                    if (!mdrect.Contains(e.X, e.Y))
                    {
                        RowList.Clear();
                        foreach (DataGridViewRow row in ViewService.SelectedRows)
                            RowList.Add(row);
                        droptype = "service";
                        // The drag is started through ViewBouquet, with the service rows as data.
                        DragDropEffects dropeffect = ViewBouquet.DoDragDrop(RowList, DragDropEffects.Move);
                        // End Drag
                    }
                }
            }
        }
    #endregion

    #region  Menu Events 

        /// <summary>
        /// One flag enables or disables all eight service menu items together.
        /// </summary>
        public void SetServiceMenu(bool options)
        {
            MI_ServiceStream.Enabled = options;
            MI_ServicePiconViewer.Enabled = options;
            MI_ServicePiconUpload.Enabled = options;
            MI_ServicePiconDelete.Enabled = options;
            MI_ServiceZapChannel.Enabled = options;
            MI_DeleteService.Enabled = options;
            MI_EditService.Enabled = options;
            MI_ServiceFunktions.Enabled = options;
        }
    #endregion
    }
}
