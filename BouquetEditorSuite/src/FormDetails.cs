/*
 * Declares the details form's runtime state and, in its constructor, attaches the Load handler
 * before the designer builds the controls.
 */
using System.Resources;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
    [DesignerGenerated()]
    public partial class FormDetails : Form
    {
        public ResourceManager Language;
        public int RowIndex;
        private bool Linked;
        private string PiconType;
        private string PiconStyle;

        public FormDetails()
        {
            // Load is raised only when the form is first shown, so the handler runs after
            // InitializeComponent has created the controls.
            Load += FormDetails_Load;
            InitializeComponent();
        }
    }
}
