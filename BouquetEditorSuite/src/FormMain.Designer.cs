#pragma warning disable 1591

namespace BouquetEditorSuite
{
    public partial class FormMain
    {
        internal virtual global::System.Windows.Forms.DataGridView ViewService {
            get {
                return _ViewService;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.Windows.Forms.MouseEventHandler mouseDownHandler = new global::System.Windows.Forms.MouseEventHandler(ViewService_MouseDown);
                global::System.Windows.Forms.MouseEventHandler mouseMoveHandler = new global::System.Windows.Forms.MouseEventHandler(ViewService_MouseMove);
                global::System.EventHandler dragLeaveHandler = new global::System.EventHandler(ViewService_DragLeave);
                global::System.Windows.Forms.DataGridViewCellPaintingEventHandler cellPaintingHandler = new global::System.Windows.Forms.DataGridViewCellPaintingEventHandler(ViewService_CellPainting);
                global::System.Windows.Forms.DataGridViewCellEventHandler cellDoubleClickHandler = new global::System.Windows.Forms.DataGridViewCellEventHandler(ViewService_CellDoubleClick);
                if (_ViewService != null) {
                    _ViewService.MouseDown -= mouseDownHandler;
                    _ViewService.MouseMove -= mouseMoveHandler;
                    _ViewService.DragLeave -= dragLeaveHandler;
                    _ViewService.CellPainting -= cellPaintingHandler;
                    _ViewService.CellDoubleClick -= cellDoubleClickHandler;
                }
                _ViewService = value;
                if (_ViewService != null) {
                    _ViewService.MouseDown += mouseDownHandler;
                    _ViewService.MouseMove += mouseMoveHandler;
                    _ViewService.DragLeave += dragLeaveHandler;
                    _ViewService.CellPainting += cellPaintingHandler;
                    _ViewService.CellDoubleClick += cellDoubleClickHandler;
                }
            }
        }
        
        internal virtual global::System.Windows.Forms.TextBox TB_TypeFilter {
            get {
                return _TB_TypeFilter;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler lostFocusHandler = new global::System.EventHandler(TB_TypeFilter_LostFocus);
                if (_TB_TypeFilter != null) {
                    _TB_TypeFilter.LostFocus -= lostFocusHandler;
                }
                _TB_TypeFilter = value;
                if (_TB_TypeFilter != null) {
                    _TB_TypeFilter.LostFocus += lostFocusHandler;
                }
            }
        }
        
        internal virtual global::System.Windows.Forms.Label LB_TypeFilter {
            get {
                return _LB_TypeFilter;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _LB_TypeFilter = value;
            }
        }
        
        internal virtual global::System.Windows.Forms.Label LB_NameFilter {
            get {
                return _LB_NameFilter;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _LB_NameFilter = value;
            }
        }
        
        internal virtual global::System.Windows.Forms.TextBox TB_NameFilter {
            get {
                return _TB_NameFilter;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler textChangedHandler = new global::System.EventHandler(TB_NameFilter_TextChanged);
                global::System.EventHandler lostFocusHandler = new global::System.EventHandler(TB_NameFilter_LostFocus);
                if (_TB_NameFilter != null) {
                    _TB_NameFilter.TextChanged -= textChangedHandler;
                    _TB_NameFilter.LostFocus -= lostFocusHandler;
                }
                _TB_NameFilter = value;
                if (_TB_NameFilter != null) {
                    _TB_NameFilter.TextChanged += textChangedHandler;
                    _TB_NameFilter.LostFocus += lostFocusHandler;
                }
            }
        }
        
        internal virtual global::System.Windows.Forms.GroupBox GB_Filter {
            get {
                return _GB_Filter;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _GB_Filter = value;
            }
        }
        
        internal virtual global::System.Windows.Forms.CheckBox CB_PiconFilter {
            get {
                return _CB_PiconFilter;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler checkedChangedHandler = new global::System.EventHandler(CB_PiconFilter_CheckedChanged);
                if (_CB_PiconFilter != null) {
                    _CB_PiconFilter.CheckedChanged -= checkedChangedHandler;
                }
                _CB_PiconFilter = value;
                if (_CB_PiconFilter != null) {
                    _CB_PiconFilter.CheckedChanged += checkedChangedHandler;
                }
            }
        }
        
        internal virtual global::System.Windows.Forms.ToolStripMenuItem MI_File {
            get {
                return _MI_File;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _MI_File = value;
            }
        }
        
        internal virtual global::System.Windows.Forms.ComboBox C_SatelliteFilter {
            get {
                return _C_SatelliteFilter;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler selectedIndexChangedHandler = new global::System.EventHandler(C_SatelliteFilter_SelectedIndexChanged);
                if (_C_SatelliteFilter != null) {
                    _C_SatelliteFilter.SelectedIndexChanged -= selectedIndexChangedHandler;
                }
                _C_SatelliteFilter = value;
                if (_C_SatelliteFilter != null) {
                    _C_SatelliteFilter.SelectedIndexChanged += selectedIndexChangedHandler;
                }
            }
        }
        
        internal virtual global::System.Windows.Forms.ComboBox C_ProviderFilter {
            get {
                return _C_ProviderFilter;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler selectedIndexChangedHandler = new global::System.EventHandler(C_ProviderFilter_SelectedIndexChanged);
                if (_C_ProviderFilter != null) {
                    _C_ProviderFilter.SelectedIndexChanged -= selectedIndexChangedHandler;
                }
                _C_ProviderFilter = value;
                if (_C_ProviderFilter != null) {
                    _C_ProviderFilter.SelectedIndexChanged += selectedIndexChangedHandler;
                }
            }
        }
        
        internal virtual global::System.Windows.Forms.Label LB_ProviderFilter {
            get {
                return _LB_ProviderFilter;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _LB_ProviderFilter = value;
            }
        }
        
        internal virtual global::System.Windows.Forms.Label LB_SatFilter {
            get {
                return _LB_SatFilter;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _LB_SatFilter = value;
            }
        }
        
        internal virtual global::System.Windows.Forms.ToolStripMenuItem MI_OpenFile {
            get {
                return _MI_OpenFile;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _MI_OpenFile = value;
            }
        }
        
        internal virtual global::System.Windows.Forms.OpenFileDialog F_Open {
            get {
                return _F_Open;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _F_Open = value;
            }
        }
        
        internal virtual global::System.Data.DataSet DS_MergeData {
            get {
                return _DS_MergeData;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DS_MergeData = value;
            }
        }
        
        internal virtual global::System.Data.DataTable DT_Source {
            get {
                return _DT_Source;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DT_Source = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn1 {
            get {
                return _DataColumn1;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn1 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn2 {
            get {
                return _DataColumn2;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn2 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn3 {
            get {
                return _DataColumn3;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn3 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn4 {
            get {
                return _DataColumn4;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn4 = value;
            }
        }
        
        internal virtual global::System.Data.DataTable DT_Service {
            get {
                return _DT_Service;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DT_Service = value;
            }
        }
        
        internal virtual global::System.Data.DataTable DT_Transponder {
            get {
                return _DT_Transponder;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DT_Transponder = value;
            }
        }
        
        internal virtual global::System.Data.DataTable DT_Bouquet {
            get {
                return _DT_Bouquet;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DT_Bouquet = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn5 {
            get {
                return _DataColumn5;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn5 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn6 {
            get {
                return _DataColumn6;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn6 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn7 {
            get {
                return _DataColumn7;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn7 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn8 {
            get {
                return _DataColumn8;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn8 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn9 {
            get {
                return _DataColumn9;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn9 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn10 {
            get {
                return _DataColumn10;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn10 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn11 {
            get {
                return _DataColumn11;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn11 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn12 {
            get {
                return _DataColumn12;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn12 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn13 {
            get {
                return _DataColumn13;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn13 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn14 {
            get {
                return _DataColumn14;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn14 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn15 {
            get {
                return _DataColumn15;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn15 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn16 {
            get {
                return _DataColumn16;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn16 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn17 {
            get {
                return _DataColumn17;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn17 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn18 {
            get {
                return _DataColumn18;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn18 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn19 {
            get {
                return _DataColumn19;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn19 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn20 {
            get {
                return _DataColumn20;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn20 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn21 {
            get {
                return _DataColumn21;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn21 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn22 {
            get {
                return _DataColumn22;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn22 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn23 {
            get {
                return _DataColumn23;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn23 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn24 {
            get {
                return _DataColumn24;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn24 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn25 {
            get {
                return _DataColumn25;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn25 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn26 {
            get {
                return _DataColumn26;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn26 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn27 {
            get {
                return _DataColumn27;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn27 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn28 {
            get {
                return _DataColumn28;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn28 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn29 {
            get {
                return _DataColumn29;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn29 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn30 {
            get {
                return _DataColumn30;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn30 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn31 {
            get {
                return _DataColumn31;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn31 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn32 {
            get {
                return _DataColumn32;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn32 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn33 {
            get {
                return _DataColumn33;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn33 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn34 {
            get {
                return _DataColumn34;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn34 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn35 {
            get {
                return _DataColumn35;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn35 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn36 {
            get {
                return _DataColumn36;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn36 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn37 {
            get {
                return _DataColumn37;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn37 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn38 {
            get {
                return _DataColumn38;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn38 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn39 {
            get {
                return _DataColumn39;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn39 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn40 {
            get {
                return _DataColumn40;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn40 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn41 {
            get {
                return _DataColumn41;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn41 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn42 {
            get {
                return _DataColumn42;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn42 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn43 {
            get {
                return _DataColumn43;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn43 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn44 {
            get {
                return _DataColumn44;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn44 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn45 {
            get {
                return _DataColumn45;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn45 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn46 {
            get {
                return _DataColumn46;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn46 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn47 {
            get {
                return _DataColumn47;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn47 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn48 {
            get {
                return _DataColumn48;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn48 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn49 {
            get {
                return _DataColumn49;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn49 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn50 {
            get {
                return _DataColumn50;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn50 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn51 {
            get {
                return _DataColumn51;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn51 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn52 {
            get {
                return _DataColumn52;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn52 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn53 {
            get {
                return _DataColumn53;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn53 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn54 {
            get {
                return _DataColumn54;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn54 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn55 {
            get {
                return _DataColumn55;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn55 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn56 {
            get {
                return _DataColumn56;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn56 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn57 {
            get {
                return _DataColumn57;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn57 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn58 {
            get {
                return _DataColumn58;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn58 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn59 {
            get {
                return _DataColumn59;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn59 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn60 {
            get {
                return _DataColumn60;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn60 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn61 {
            get {
                return _DataColumn61;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn61 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn62 {
            get {
                return _DataColumn62;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn62 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn63 {
            get {
                return _DataColumn63;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn63 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn64 {
            get {
                return _DataColumn64;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn64 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn65 {
            get {
                return _DataColumn65;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn65 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn66 {
            get {
                return _DataColumn66;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn66 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn67 {
            get {
                return _DataColumn67;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn67 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn68 {
            get {
                return _DataColumn68;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn68 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn69 {
            get {
                return _DataColumn69;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn69 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn70 {
            get {
                return _DataColumn70;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn70 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn71 {
            get {
                return _DataColumn71;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn71 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn72 {
            get {
                return _DataColumn72;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn72 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn73 {
            get {
                return _DataColumn73;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn73 = value;
            }
        }
        
        internal virtual global::System.Data.DataTable DataTable1 {
            get {
                return _DataTable1;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataTable1 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn75 {
            get {
                return _DataColumn75;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn75 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn76 {
            get {
                return _DataColumn76;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn76 = value;
            }
        }
        
        internal virtual global::System.Data.DataColumn DataColumn77 {
            get {
                return _DataColumn77;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DataColumn77 = value;
            }
        }
    }
}

#pragma warning restore 1591
