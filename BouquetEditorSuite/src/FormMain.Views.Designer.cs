using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BouquetEditorSuite
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		internal virtual System.ComponentModel.BackgroundWorker BW_ParseFiles
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _BW_ParseFiles;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.ComponentModel.ProgressChangedEventHandler __DelegateAdd1 = new System.ComponentModel.ProgressChangedEventHandler(BW_ParseFiles_ProgressChanged);
				System.ComponentModel.RunWorkerCompletedEventHandler __DelegateAdd2 = new System.ComponentModel.RunWorkerCompletedEventHandler(BW_ParseFiles_RunWorkerCompleted);
				System.ComponentModel.DoWorkEventHandler __DelegateAdd3 = new System.ComponentModel.DoWorkEventHandler(BW_ParseFiles_DoWork);
				if (_BW_ParseFiles != null)
				{
					_BW_ParseFiles.ProgressChanged -= __DelegateAdd1;
					_BW_ParseFiles.RunWorkerCompleted -= __DelegateAdd2;
					_BW_ParseFiles.DoWork -= __DelegateAdd3;
				}
				_BW_ParseFiles = value;
				if (_BW_ParseFiles != null)
				{
					_BW_ParseFiles.ProgressChanged += __DelegateAdd1;
					_BW_ParseFiles.RunWorkerCompleted += __DelegateAdd2;
					_BW_ParseFiles.DoWork += __DelegateAdd3;
				}
			}
		}
		internal virtual System.Data.DataColumn DataColumn78
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _DataColumn78;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn78 = value;
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_Exit
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_Exit;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(MI_Exit_Click);
				if (_MI_Exit != null)
				{
					_MI_Exit.Click -= __DelegateAdd1;
				}
				_MI_Exit = value;
				if (_MI_Exit != null)
				{
					_MI_Exit.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.SaveFileDialog F_Save
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _F_Save;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_F_Save = value;
			}
		}
		internal virtual System.ComponentModel.BackgroundWorker BW_LoadFiles
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _BW_LoadFiles;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.ComponentModel.RunWorkerCompletedEventHandler __DelegateAdd1 = new System.ComponentModel.RunWorkerCompletedEventHandler(BW_LoadFiles_RunWorkerCompleted);
				System.ComponentModel.ProgressChangedEventHandler __DelegateAdd2 = new System.ComponentModel.ProgressChangedEventHandler(BW_LoadFiles_ProgressChanged);
				System.ComponentModel.DoWorkEventHandler __DelegateAdd3 = new System.ComponentModel.DoWorkEventHandler(BW_LoadFiles_DoWork);
				if (_BW_LoadFiles != null)
				{
					_BW_LoadFiles.RunWorkerCompleted -= __DelegateAdd1;
					_BW_LoadFiles.ProgressChanged -= __DelegateAdd2;
					_BW_LoadFiles.DoWork -= __DelegateAdd3;
				}
				_BW_LoadFiles = value;
				if (_BW_LoadFiles != null)
				{
					_BW_LoadFiles.RunWorkerCompleted += __DelegateAdd1;
					_BW_LoadFiles.ProgressChanged += __DelegateAdd2;
					_BW_LoadFiles.DoWork += __DelegateAdd3;
				}
			}
		}
		internal virtual System.Windows.Forms.StatusStrip ST_Menu
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _ST_Menu;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_ST_Menu = value;
			}
		}
		internal virtual System.Windows.Forms.ToolStripStatusLabel ST_Channels
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _ST_Channels;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_ST_Channels = value;
			}
		}
		internal virtual System.Windows.Forms.ToolStripStatusLabel ST_Provider
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _ST_Provider;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_ST_Provider = value;
			}
		}
		internal virtual System.Windows.Forms.ToolStripStatusLabel ST_Satellites
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _ST_Satellites;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_ST_Satellites = value;
			}
		}
		internal virtual System.Windows.Forms.TreeView ViewBouquetList
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _ViewBouquetList;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.Windows.Forms.DragEventHandler __DelegateAdd1 = new System.Windows.Forms.DragEventHandler(ViewBouquetList_DragDrop);
				System.Windows.Forms.DragEventHandler __DelegateAdd2 = new System.Windows.Forms.DragEventHandler(ViewBouquetList_DragEnter);
				System.Windows.Forms.ItemDragEventHandler __DelegateAdd3 = new System.Windows.Forms.ItemDragEventHandler(ViewBouquetList_ItemDrag);
				System.Windows.Forms.NodeLabelEditEventHandler __DelegateAdd4 = new System.Windows.Forms.NodeLabelEditEventHandler(ViewBouquetList_AfterLabelEdit);
				System.Windows.Forms.TreeViewEventHandler __DelegateAdd5 = new System.Windows.Forms.TreeViewEventHandler(ViewBouquetList_AfterSelect);
				System.Windows.Forms.TreeViewCancelEventHandler __DelegateAdd6 = new System.Windows.Forms.TreeViewCancelEventHandler(ViewBouquetList_BeforeExpand);
				System.Windows.Forms.TreeViewCancelEventHandler __DelegateAdd7 = new System.Windows.Forms.TreeViewCancelEventHandler(ViewBouquetList_BeforeCollapse);
				if (_ViewBouquetList != null)
				{
					_ViewBouquetList.DragDrop -= __DelegateAdd1;
					_ViewBouquetList.DragEnter -= __DelegateAdd2;
					_ViewBouquetList.ItemDrag -= __DelegateAdd3;
					_ViewBouquetList.AfterLabelEdit -= __DelegateAdd4;
					_ViewBouquetList.AfterSelect -= __DelegateAdd5;
					_ViewBouquetList.BeforeExpand -= __DelegateAdd6;
					_ViewBouquetList.BeforeCollapse -= __DelegateAdd7;
				}
				_ViewBouquetList = value;
				if (_ViewBouquetList != null)
				{
					_ViewBouquetList.DragDrop += __DelegateAdd1;
					_ViewBouquetList.DragEnter += __DelegateAdd2;
					_ViewBouquetList.ItemDrag += __DelegateAdd3;
					_ViewBouquetList.AfterLabelEdit += __DelegateAdd4;
					_ViewBouquetList.AfterSelect += __DelegateAdd5;
					_ViewBouquetList.BeforeExpand += __DelegateAdd6;
					_ViewBouquetList.BeforeCollapse += __DelegateAdd7;
				}
			}
		}
		internal virtual System.Windows.Forms.DataGridView ViewBouquet
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _ViewBouquet;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.Windows.Forms.DragEventHandler __DelegateAdd1 = new System.Windows.Forms.DragEventHandler(ViewBouquet_DragDrop);
				System.Windows.Forms.MouseEventHandler __DelegateAdd2 = new System.Windows.Forms.MouseEventHandler(ViewBouquet_MouseDown);
				System.Windows.Forms.MouseEventHandler __DelegateAdd3 = new System.Windows.Forms.MouseEventHandler(ViewBouquet_MouseMove);
				System.Windows.Forms.DragEventHandler __DelegateAdd4 = new System.Windows.Forms.DragEventHandler(ViewBouquet_DragEnter);
				System.Windows.Forms.DataGridViewCellPaintingEventHandler __DelegateAdd5 = new System.Windows.Forms.DataGridViewCellPaintingEventHandler(ViewBouquet_CellPainting);
				System.Windows.Forms.DataGridViewCellEventHandler __DelegateAdd6 = new System.Windows.Forms.DataGridViewCellEventHandler(ViewBouquet_CellDoubleClick);
				if (_ViewBouquet != null)
				{
					_ViewBouquet.DragDrop -= __DelegateAdd1;
					_ViewBouquet.MouseDown -= __DelegateAdd2;
					_ViewBouquet.MouseMove -= __DelegateAdd3;
					_ViewBouquet.DragEnter -= __DelegateAdd4;
					_ViewBouquet.CellPainting -= __DelegateAdd5;
					_ViewBouquet.CellDoubleClick -= __DelegateAdd6;
				}
				_ViewBouquet = value;
				if (_ViewBouquet != null)
				{
					_ViewBouquet.DragDrop += __DelegateAdd1;
					_ViewBouquet.MouseDown += __DelegateAdd2;
					_ViewBouquet.MouseMove += __DelegateAdd3;
					_ViewBouquet.DragEnter += __DelegateAdd4;
					_ViewBouquet.CellPainting += __DelegateAdd5;
					_ViewBouquet.CellDoubleClick += __DelegateAdd6;
				}
			}
		}
		internal virtual System.Data.DataColumn DataColumn79
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _DataColumn79;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn79 = value;
			}
		}
		internal virtual System.Data.DataColumn DataColumn80
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _DataColumn80;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_DataColumn80 = value;
			}
		}
		internal virtual System.Windows.Forms.SplitContainer SplitView1
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _SplitView1;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_SplitView1 = value;
			}
		}
		internal virtual System.Windows.Forms.SplitContainer SplitView2
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _SplitView2;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_SplitView2 = value;
			}
		}
		internal virtual System.Windows.Forms.ToolStripButton TS_SaveFile
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _TS_SaveFile;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(MI_SaveFile_Click);
				if (_TS_SaveFile != null)
				{
					_TS_SaveFile.Click -= __DelegateAdd1;
				}
				_TS_SaveFile = value;
				if (_TS_SaveFile != null)
				{
					_TS_SaveFile.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripSeparator TS_Separator1
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _TS_Separator1;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_TS_Separator1 = value;
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_Functions
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_Functions;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_MI_Functions = value;
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_Symlinks
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_Symlinks;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_MI_Symlinks = value;
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_CheckSymlinks
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_CheckSymlinks;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(MI_CheckSymlinks_Click);
				if (_MI_CheckSymlinks != null)
				{
					_MI_CheckSymlinks.Click -= __DelegateAdd1;
				}
				_MI_CheckSymlinks = value;
				if (_MI_CheckSymlinks != null)
				{
					_MI_CheckSymlinks.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_Picons
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_Picons;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_MI_Picons = value;
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_CheckPicons
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_CheckPicons;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(MI_CheckPicons_Click);
				if (_MI_CheckPicons != null)
				{
					_MI_CheckPicons.Click -= __DelegateAdd1;
				}
				_MI_CheckPicons = value;
				if (_MI_CheckPicons != null)
				{
					_MI_CheckPicons.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_CreatePicons
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_CreatePicons;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(MI_CreatePicons_Click);
				if (_MI_CreatePicons != null)
				{
					_MI_CreatePicons.Click -= __DelegateAdd1;
				}
				_MI_CreatePicons = value;
				if (_MI_CreatePicons != null)
				{
					_MI_CreatePicons.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_ConvertPicons
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_ConvertPicons;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(MI_ConvertPicons_Click);
				if (_MI_ConvertPicons != null)
				{
					_MI_ConvertPicons.Click -= __DelegateAdd1;
				}
				_MI_ConvertPicons = value;
				if (_MI_ConvertPicons != null)
				{
					_MI_ConvertPicons.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_ClearPicons
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_ClearPicons;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_MI_ClearPicons = value;
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_CheckUnusedPicons
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_CheckUnusedPicons;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(MI_CheckUnusedPicons_Click);
				if (_MI_CheckUnusedPicons != null)
				{
					_MI_CheckUnusedPicons.Click -= __DelegateAdd1;
				}
				_MI_CheckUnusedPicons = value;
				if (_MI_CheckUnusedPicons != null)
				{
					_MI_CheckUnusedPicons.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_RestoreUnusedPicons
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_RestoreUnusedPicons;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(MI_RestoreUnusedPicons_Click);
				if (_MI_RestoreUnusedPicons != null)
				{
					_MI_RestoreUnusedPicons.Click -= __DelegateAdd1;
				}
				_MI_RestoreUnusedPicons = value;
				if (_MI_RestoreUnusedPicons != null)
				{
					_MI_RestoreUnusedPicons.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_DeleteUnusedPicons
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_DeleteUnusedPicons;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(MI_DeleteUnusedPicons_Click);
				if (_MI_DeleteUnusedPicons != null)
				{
					_MI_DeleteUnusedPicons.Click -= __DelegateAdd1;
				}
				_MI_DeleteUnusedPicons = value;
				if (_MI_DeleteUnusedPicons != null)
				{
					_MI_DeleteUnusedPicons.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_ImportPicons
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_ImportPicons;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_MI_ImportPicons = value;
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_ImportLocalPicons
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_ImportLocalPicons;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(MI_ImportLocalPicons_Click);
				if (_MI_ImportLocalPicons != null)
				{
					_MI_ImportLocalPicons.Click -= __DelegateAdd1;
				}
				_MI_ImportLocalPicons = value;
				if (_MI_ImportLocalPicons != null)
				{
					_MI_ImportLocalPicons.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_ExportPicons
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_ExportPicons;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_MI_ExportPicons = value;
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_ExportLocalPicons
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_ExportLocalPicons;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(MI_ExportLocalPicons_Click);
				if (_MI_ExportLocalPicons != null)
				{
					_MI_ExportLocalPicons.Click -= __DelegateAdd1;
				}
				_MI_ExportLocalPicons = value;
				if (_MI_ExportLocalPicons != null)
				{
					_MI_ExportLocalPicons.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_ServiceBouquet
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_ServiceBouquet;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_MI_ServiceBouquet = value;
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_FileFormatChange
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_FileFormatChange;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(MI_FileFormatChange_Click);
				if (_MI_FileFormatChange != null)
				{
					_MI_FileFormatChange.Click -= __DelegateAdd1;
				}
				_MI_FileFormatChange = value;
				if (_MI_FileFormatChange != null)
				{
					_MI_FileFormatChange.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_Help
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_Help;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_MI_Help = value;
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_OpenFileLocal
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_OpenFileLocal;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(MI_OpenFileLocal_Click);
				if (_MI_OpenFileLocal != null)
				{
					_MI_OpenFileLocal.Click -= __DelegateAdd1;
				}
				_MI_OpenFileLocal = value;
				if (_MI_OpenFileLocal != null)
				{
					_MI_OpenFileLocal.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_SaveFile
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_SaveFile;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(MI_SaveFile_Click);
				if (_MI_SaveFile != null)
				{
					_MI_SaveFile.Click -= __DelegateAdd1;
				}
				_MI_SaveFile = value;
				if (_MI_SaveFile != null)
				{
					_MI_SaveFile.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_SaveAs
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_SaveAs;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_MI_SaveAs = value;
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_Options
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_Options;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_MI_Options = value;
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_EditOptions
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_EditOptions;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(MI_EditOptions_Click);
				if (_MI_EditOptions != null)
				{
					_MI_EditOptions.Click -= __DelegateAdd1;
				}
				_MI_EditOptions = value;
				if (_MI_EditOptions != null)
				{
					_MI_EditOptions.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_ImportOptions
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_ImportOptions;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(MI_ImportOptions_Click);
				if (_MI_ImportOptions != null)
				{
					_MI_ImportOptions.Click -= __DelegateAdd1;
				}
				_MI_ImportOptions = value;
				if (_MI_ImportOptions != null)
				{
					_MI_ImportOptions.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_ExportOptions
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_ExportOptions;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(MI_ExportOptions_Click);
				if (_MI_ExportOptions != null)
				{
					_MI_ExportOptions.Click -= __DelegateAdd1;
				}
				_MI_ExportOptions = value;
				if (_MI_ExportOptions != null)
				{
					_MI_ExportOptions.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_DeleteOptions
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_DeleteOptions;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(MI_DeleteOptions_Click);
				if (_MI_DeleteOptions != null)
				{
					_MI_DeleteOptions.Click -= __DelegateAdd1;
				}
				_MI_DeleteOptions = value;
				if (_MI_DeleteOptions != null)
				{
					_MI_DeleteOptions.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripSeparator MI_Seperator
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_Seperator;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_MI_Seperator = value;
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_SaveAsLocal
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_SaveAsLocal;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(MI_SaveAsLocal_Click);
				if (_MI_SaveAsLocal != null)
				{
					_MI_SaveAsLocal.Click -= __DelegateAdd1;
				}
				_MI_SaveAsLocal = value;
				if (_MI_SaveAsLocal != null)
				{
					_MI_SaveAsLocal.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem MI_About
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _MI_About;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(MI_About_Click);
				if (_MI_About != null)
				{
					_MI_About.Click -= __DelegateAdd1;
				}
				_MI_About = value;
				if (_MI_About != null)
				{
					_MI_About.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripSplitButton TS_SaveAs
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _TS_SaveAs;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_TS_SaveAs = value;
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem TS_SaveAsLocal
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _TS_SaveAsLocal;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(MI_SaveAsLocal_Click);
				if (_TS_SaveAsLocal != null)
				{
					_TS_SaveAsLocal.Click -= __DelegateAdd1;
				}
				_TS_SaveAsLocal = value;
				if (_TS_SaveAsLocal != null)
				{
					_TS_SaveAsLocal.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripSplitButton TS_OpenFile
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _TS_OpenFile;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_TS_OpenFile = value;
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem TS_OpenFileLocal
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _TS_OpenFileLocal;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(MI_OpenFileLocal_Click);
				if (_TS_OpenFileLocal != null)
				{
					_TS_OpenFileLocal.Click -= __DelegateAdd1;
				}
				_TS_OpenFileLocal = value;
				if (_TS_OpenFileLocal != null)
				{
					_TS_OpenFileLocal.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripSplitButton TS_ProfileSelect
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _TS_ProfileSelect;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_TS_ProfileSelect = value;
			}
		}
		internal virtual System.Windows.Forms.ToolStripButton TS_FilesUpload
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _TS_FilesUpload;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(TS_FilesUpload_Click);
				if (_TS_FilesUpload != null)
				{
					_TS_FilesUpload.Click -= __DelegateAdd1;
				}
				_TS_FilesUpload = value;
				if (_TS_FilesUpload != null)
				{
					_TS_FilesUpload.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripButton TS_FilesDownload
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _TS_FilesDownload;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(TS_FilesDownload_Click);
				if (_TS_FilesDownload != null)
				{
					_TS_FilesDownload.Click -= __DelegateAdd1;
				}
				_TS_FilesDownload = value;
				if (_TS_FilesDownload != null)
				{
					_TS_FilesDownload.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripSeparator TS_Separator2
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _TS_Separator2;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_TS_Separator2 = value;
			}
		}
		internal virtual System.Windows.Forms.ToolStripButton TS_CreatePicons
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _TS_CreatePicons;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(MI_CreatePicons_Click);
				if (_TS_CreatePicons != null)
				{
					_TS_CreatePicons.Click -= __DelegateAdd1;
				}
				_TS_CreatePicons = value;
				if (_TS_CreatePicons != null)
				{
					_TS_CreatePicons.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripButton TS_ConvertPicons
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _TS_ConvertPicons;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler __DelegateAdd1 = new System.EventHandler(MI_ConvertPicons_Click);
				if (_TS_ConvertPicons != null)
				{
					_TS_ConvertPicons.Click -= __DelegateAdd1;
				}
				_TS_ConvertPicons = value;
				if (_TS_ConvertPicons != null)
				{
					_TS_ConvertPicons.Click += __DelegateAdd1;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripSplitButton TS_ClearPicons
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _TS_ClearPicons;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_TS_ClearPicons = value;
			}
		}
	}
}
