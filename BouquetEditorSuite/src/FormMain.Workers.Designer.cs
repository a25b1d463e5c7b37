using System.Data;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace BouquetEditorSuite
{
    public partial class FormMain : Form
    {
        internal virtual BackgroundWorker BW_SaveFiles { get; set; }

        internal virtual BackgroundWorker BW_SymlinkCheck { get; set; }
    }
}
