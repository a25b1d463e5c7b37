/*
 * Sets up the main editor form: the constructor attaches the Closing, Load and Shown handlers,
 * gives the working lists, dictionaries, DataSets and BindingSources empty starting values, clears
 * the flags, then builds the designer controls. Dispose releases the designer's component
 * container.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;

namespace BouquetEditorSuite
{
	public partial class FormMain : Form
	{
		public FormMain()
		{
			// Load and Shown fire only once the form is displayed, after this constructor has
			// finished, so those handlers see the fields set below.
			Closing += FormMain_Closing;
			Load += FormMain_Load;
			Shown += FormMain_Shown;
			tmpTransponderList = new List<string>();
			tmpServiceList = new List<string>();
			tmpSubServiceList = new List<string>();
			AddTransponder = false;
			AddService = false;
			AddSubService = false;
			tmpBonquetList = new List<string>();
			tmpBonquetIndexList = new List<string>();
			tmpAlternativList = new List<string>();
			tmpAlternativIndex = new List<string>();
			T_DVBS2 = false;
			BFileList = new Dictionary<string, string>();
			XML_Doc = new XmlDocument();
			tmptimerlist = new List<string>();
			Loaded = false;
			Filter = new List<string>();
			Types = new List<string>();
			ExportData = new DataSet();
			SymlinkData = new DataSet();
			ChannelSort = new BindingSource();
			CheckSort = new BindingSource();
			CheckBouquetSort = new BindingSource();
			BouquetSort = new BindingSource();
			SymlinkSort = new BindingSource();
			RemoveSort = new BindingSource();
			ExportSort = new BindingSource();
			// The tree sort mode starts as the text "None" rather than null.
			treesorting = "None";
			ExportPiconInside = false;
			RecvString = string.Empty;
			LanguageList = new List<string>();
			LanguageListO = new List<string>();
			GenreList = new List<string>();
			GenreListO = new List<string>();
			RowList = new List<DataGridViewRow>();
			CutRowDetails = new List<string>();
			CutRowByte = new List<byte[]>();
			Sorting = false;
			downloaded = false;
			S2List = new List<string>();
			PiconCount = 0;
			ServiceTypes = new List<string>();
			LogData = BouquetEditorSuite.My.MyProject.Forms.FormLog.LogData.Copy();
			transponderlist = new Dictionary<string, string>();
			newrowdetails = new List<string>();
			newTransponderlist = new List<string>();
			removelist = new List<string>();
			Transponder = new List<string>();
			TransponderDetails = new List<string>();
			BouquetList = new Dictionary<string, string>();
			// Called last, so the designer's controls are created only after the fields above hold
			// their starting values.
			InitializeComponent();
		}

		//Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				// components stays null when the designer added no container components. Contained
				// components are released only on an explicit Dispose, not from the finalizer.
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				// Sits in finally, so the base Form is disposed even if releasing a component
				// throws.
				base.Dispose(disposing);
			}
		}
	}
}
