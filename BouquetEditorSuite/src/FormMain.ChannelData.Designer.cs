using System;
using System.Windows.Forms;

namespace BouquetEditorSuite
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]	public partial class FormMain : global::System.Windows.Forms.Form
	{
		internal virtual global::System.Windows.Forms.ToolStripMenuItem TS_CheckUnusedPicons
		{
			get
			{
				return _TS_CheckUnusedPicons;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = MI_CheckUnusedPicons_Click;
				if (_TS_CheckUnusedPicons != null)
				{
					_TS_CheckUnusedPicons.Click -= handler;
				}
				
				_TS_CheckUnusedPicons = value;
				if (_TS_CheckUnusedPicons != null)
				{
					_TS_CheckUnusedPicons.Click += handler;
				}
			}
		}
		internal virtual global::System.Windows.Forms.ToolStripMenuItem TS_RestoreUnusedPicons
		{
			get
			{
				return _TS_RestoreUnusedPicons;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = MI_RestoreUnusedPicons_Click;
				if (_TS_RestoreUnusedPicons != null)
				{
					_TS_RestoreUnusedPicons.Click -= handler;
				}
				
				_TS_RestoreUnusedPicons = value;
				if (_TS_RestoreUnusedPicons != null)
				{
					_TS_RestoreUnusedPicons.Click += handler;
				}
			}
		}
		internal virtual global::System.Windows.Forms.ToolStripMenuItem TS_DeleteUnusedPicons
		{
			get
			{
				return _TS_DeleteUnusedPicons;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = MI_DeleteUnusedPicons_Click;
				if (_TS_DeleteUnusedPicons != null)
				{
					_TS_DeleteUnusedPicons.Click -= handler;
				}
				
				_TS_DeleteUnusedPicons = value;
				if (_TS_DeleteUnusedPicons != null)
				{
					_TS_DeleteUnusedPicons.Click += handler;
				}
			}
		}
		internal virtual global::System.Windows.Forms.ToolStripButton TS_CheckSymlinks
		{
			get
			{
				return _TS_CheckSymlinks;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = MI_CheckSymlinks_Click;
				if (_TS_CheckSymlinks != null)
				{
					_TS_CheckSymlinks.Click -= handler;
				}
				
				_TS_CheckSymlinks = value;
				if (_TS_CheckSymlinks != null)
				{
					_TS_CheckSymlinks.Click += handler;
				}
			}
		}
		internal virtual global::System.Windows.Forms.ToolStripSeparator TS_Separator3
		{
			get
			{
				return _TS_Separator3;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_TS_Separator3 = value;
			}
		}
		internal virtual global::System.Windows.Forms.ToolStripSplitButton TS_ImportPicons
		{
			get
			{
				return _TS_ImportPicons;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_TS_ImportPicons = value;
			}
		}
		internal virtual global::System.Windows.Forms.ToolStripSplitButton TS_ExportPicons
		{
			get
			{
				return _TS_ExportPicons;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_TS_ExportPicons = value;
			}
		}
		internal virtual global::System.Windows.Forms.ToolStripSeparator TS_Seperator4
		{
			get
			{
				return _TS_Seperator4;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_TS_Seperator4 = value;
			}
		}
		internal virtual global::System.Windows.Forms.ToolStripSplitButton TS_Options
		{
			get
			{
				return _TS_Options;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_TS_Options = value;
			}
		}
		internal virtual global::System.Windows.Forms.ToolStripMenuItem TS_EditOptions
		{
			get
			{
				return _TS_EditOptions;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = MI_EditOptions_Click;
				if (_TS_EditOptions != null)
				{
					_TS_EditOptions.Click -= handler;
				}
				
				_TS_EditOptions = value;
				if (_TS_EditOptions != null)
				{
					_TS_EditOptions.Click += handler;
				}
			}
		}
		internal virtual global::System.Windows.Forms.ToolStripMenuItem TS_ImportOptions
		{
			get
			{
				return _TS_ImportOptions;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = MI_ImportOptions_Click;
				if (_TS_ImportOptions != null)
				{
					_TS_ImportOptions.Click -= handler;
				}
				
				_TS_ImportOptions = value;
				if (_TS_ImportOptions != null)
				{
					_TS_ImportOptions.Click += handler;
				}
			}
		}
		internal virtual global::System.Windows.Forms.ToolStripMenuItem TS_ExportOptions
		{
			get
			{
				return _TS_ExportOptions;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = MI_ExportOptions_Click;
				if (_TS_ExportOptions != null)
				{
					_TS_ExportOptions.Click -= handler;
				}
				
				_TS_ExportOptions = value;
				if (_TS_ExportOptions != null)
				{
					_TS_ExportOptions.Click += handler;
				}
			}
		}
		internal virtual global::System.Windows.Forms.ToolStripMenuItem TS_DeleteOptions
		{
			get
			{
				return _TS_DeleteOptions;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = MI_DeleteOptions_Click;
				if (_TS_DeleteOptions != null)
				{
					_TS_DeleteOptions.Click -= handler;
				}
				
				_TS_DeleteOptions = value;
				if (_TS_DeleteOptions != null)
				{
					_TS_DeleteOptions.Click += handler;
				}
			}
		}
		internal virtual global::System.Windows.Forms.ToolStripButton TS_FileFormatChange
		{
			get
			{
				return _TS_FileFormatChange;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = MI_FileFormatChange_Click;
				if (_TS_FileFormatChange != null)
				{
					_TS_FileFormatChange.Click -= handler;
				}
				
				_TS_FileFormatChange = value;
				if (_TS_FileFormatChange != null)
				{
					_TS_FileFormatChange.Click += handler;
				}
			}
		}
		internal virtual global::System.Windows.Forms.ToolStripButton TS_CheckPicons
		{
			get
			{
				return _TS_CheckPicons;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = MI_CheckPicons_Click;
				if (_TS_CheckPicons != null)
				{
					_TS_CheckPicons.Click -= handler;
				}
				
				_TS_CheckPicons = value;
				if (_TS_CheckPicons != null)
				{
					_TS_CheckPicons.Click += handler;
				}
			}
		}
		internal virtual global::System.Windows.Forms.ToolStripMenuItem TS_ImportLocalPicons
		{
			get
			{
				return _TS_ImportLocalPicons;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = MI_ImportLocalPicons_Click;
				if (_TS_ImportLocalPicons != null)
				{
					_TS_ImportLocalPicons.Click -= handler;
				}
				
				_TS_ImportLocalPicons = value;
				if (_TS_ImportLocalPicons != null)
				{
					_TS_ImportLocalPicons.Click += handler;
				}
			}
		}
		internal virtual global::System.Windows.Forms.ToolStripMenuItem TS_ExportLocalPicons
		{
			get
			{
				return _TS_ExportLocalPicons;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = MI_ExportLocalPicons_Click;
				if (_TS_ExportLocalPicons != null)
				{
					_TS_ExportLocalPicons.Click -= handler;
				}
				
				_TS_ExportLocalPicons = value;
				if (_TS_ExportLocalPicons != null)
				{
					_TS_ExportLocalPicons.Click += handler;
				}
			}
		}
		internal virtual global::System.Windows.Forms.NotifyIcon NI_Tray
		{
			get
			{
				return _NI_Tray;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				MouseEventHandler handler = NI_Tray_MouseDoubleClick;
				MouseEventHandler handler2 = NI_Tray_MouseClick;
				if (_NI_Tray != null)
				{
					_NI_Tray.MouseDoubleClick -= handler;
					_NI_Tray.MouseClick -= handler2;
				}
				
				_NI_Tray = value;
				if (_NI_Tray != null)
				{
					_NI_Tray.MouseDoubleClick += handler;
					_NI_Tray.MouseClick += handler2;
				}
			}
		}
		internal virtual global::System.Windows.Forms.Timer TI_FadeIn
		{
			get
			{
				return _TI_FadeIn;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = TI_FadeIn_Tick;
				if (_TI_FadeIn != null)
				{
					_TI_FadeIn.Tick -= handler;
				}
				
				_TI_FadeIn = value;
				if (_TI_FadeIn != null)
				{
					_TI_FadeIn.Tick += handler;
				}
			}
		}
		internal virtual global::System.Windows.Forms.Timer TI_FadeOut
		{
			get
			{
				return _TI_FadeOut;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = TI_FadeOut_Tick;
				if (_TI_FadeOut != null)
				{
					_TI_FadeOut.Tick -= handler;
				}
				
				_TI_FadeOut = value;
				if (_TI_FadeOut != null)
				{
					_TI_FadeOut.Tick += handler;
				}
			}
		}
		internal virtual global::System.Windows.Forms.ContextMenuStrip CM_Tray
		{
			get
			{
				return _CM_Tray;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_CM_Tray = value;
			}
		}
		internal virtual global::System.Windows.Forms.ToolStripMenuItem CM_Show
		{
			get
			{
				return _CM_Show;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = CM_Show_Click;
				if (_CM_Show != null)
				{
					_CM_Show.Click -= handler;
				}
				
				_CM_Show = value;
				if (_CM_Show != null)
				{
					_CM_Show.Click += handler;
				}
			}
		}
		internal virtual global::System.Windows.Forms.ToolStripMenuItem CM_Options
		{
			get
			{
				return _CM_Options;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = CM_Options_Click;
				if (_CM_Options != null)
				{
					_CM_Options.Click -= handler;
				}
				
				_CM_Options = value;
				if (_CM_Options != null)
				{
					_CM_Options.Click += handler;
				}
			}
		}
		internal virtual global::System.Windows.Forms.ToolStripSeparator CM_Seperator
		{
			get
			{
				return _CM_Seperator;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_CM_Seperator = value;
			}
		}
		internal virtual global::System.Windows.Forms.ToolStripMenuItem CM_Close
		{
			get
			{
				return _CM_Close;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = CM_Close_Click;
				if (_CM_Close != null)
				{
					_CM_Close.Click -= handler;
				}
				
				_CM_Close = value;
				if (_CM_Close != null)
				{
					_CM_Close.Click += handler;
				}
			}
		}
		internal virtual global::System.Windows.Forms.FolderBrowserDialog F_Import
		{
			get
			{
				return _F_Import;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_F_Import = value;
			}
		}
		internal virtual global::System.Data.DataSet ChannelData
		{
			get
			{
				return _ChannelData;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_ChannelData = value;
			}
		}
		internal virtual global::System.Data.DataTable DataTable3
		{
			get
			{
				return _DataTable3;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataTable3 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn86
		{
			get
			{
				return _DataColumn86;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn86 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn87
		{
			get
			{
				return _DataColumn87;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn87 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn88
		{
			get
			{
				return _DataColumn88;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn88 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn89
		{
			get
			{
				return _DataColumn89;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn89 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn90
		{
			get
			{
				return _DataColumn90;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn90 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn91
		{
			get
			{
				return _DataColumn91;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn91 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn92
		{
			get
			{
				return _DataColumn92;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn92 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn93
		{
			get
			{
				return _DataColumn93;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn93 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn94
		{
			get
			{
				return _DataColumn94;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn94 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn95
		{
			get
			{
				return _DataColumn95;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn95 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn96
		{
			get
			{
				return _DataColumn96;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn96 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn97
		{
			get
			{
				return _DataColumn97;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn97 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn98
		{
			get
			{
				return _DataColumn98;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn98 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn99
		{
			get
			{
				return _DataColumn99;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn99 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn100
		{
			get
			{
				return _DataColumn100;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn100 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn101
		{
			get
			{
				return _DataColumn101;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn101 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn102
		{
			get
			{
				return _DataColumn102;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn102 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn103
		{
			get
			{
				return _DataColumn103;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn103 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn104
		{
			get
			{
				return _DataColumn104;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn104 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn105
		{
			get
			{
				return _DataColumn105;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn105 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn106
		{
			get
			{
				return _DataColumn106;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn106 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn107
		{
			get
			{
				return _DataColumn107;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn107 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn108
		{
			get
			{
				return _DataColumn108;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn108 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn109
		{
			get
			{
				return _DataColumn109;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn109 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn110
		{
			get
			{
				return _DataColumn110;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn110 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn111
		{
			get
			{
				return _DataColumn111;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn111 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn112
		{
			get
			{
				return _DataColumn112;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn112 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn113
		{
			get
			{
				return _DataColumn113;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn113 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn114
		{
			get
			{
				return _DataColumn114;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn114 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn115
		{
			get
			{
				return _DataColumn115;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn115 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn116
		{
			get
			{
				return _DataColumn116;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn116 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn117
		{
			get
			{
				return _DataColumn117;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn117 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn118
		{
			get
			{
				return _DataColumn118;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn118 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn119
		{
			get
			{
				return _DataColumn119;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn119 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn120
		{
			get
			{
				return _DataColumn120;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn120 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn121
		{
			get
			{
				return _DataColumn121;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn121 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn122
		{
			get
			{
				return _DataColumn122;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn122 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn123
		{
			get
			{
				return _DataColumn123;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn123 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn199
		{
			get
			{
				return _DataColumn199;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn199 = value;
			}
		}
		internal virtual global::System.Data.DataTable DataTable2
		{
			get
			{
				return _DataTable2;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataTable2 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn81
		{
			get
			{
				return _DataColumn81;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn81 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn82
		{
			get
			{
				return _DataColumn82;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn82 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn83
		{
			get
			{
				return _DataColumn83;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn83 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn84
		{
			get
			{
				return _DataColumn84;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn84 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn85
		{
			get
			{
				return _DataColumn85;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn85 = value;
			}
		}
		internal virtual global::System.Data.DataTable DataTable5
		{
			get
			{
				return _DataTable5;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataTable5 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn145
		{
			get
			{
				return _DataColumn145;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn145 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn146
		{
			get
			{
				return _DataColumn146;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn146 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn147
		{
			get
			{
				return _DataColumn147;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn147 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn148
		{
			get
			{
				return _DataColumn148;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn148 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn149
		{
			get
			{
				return _DataColumn149;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn149 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn150
		{
			get
			{
				return _DataColumn150;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn150 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn151
		{
			get
			{
				return _DataColumn151;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn151 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn152
		{
			get
			{
				return _DataColumn152;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn152 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn153
		{
			get
			{
				return _DataColumn153;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn153 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn154
		{
			get
			{
				return _DataColumn154;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn154 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn155
		{
			get
			{
				return _DataColumn155;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn155 = value;
			}
		}
		internal virtual global::System.Data.DataTable DataTable6
		{
			get
			{
				return _DataTable6;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataTable6 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn157
		{
			get
			{
				return _DataColumn157;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn157 = value;
			}
		}
		internal virtual global::System.Data.DataColumn DataColumn158
		{
			get
			{
				return _DataColumn158;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn158 = value;
			}
		}
	}
}
