/*
 * Holds the control references of a Windows Forms details form as virtual properties whose setters
 * are synchronized, so each assignment locks the form instance. Most properties only store the
 * control, but a subset also move event subscriptions: each of these setters removes the handler
 * from the control it held, stores the new control, and attaches the same handler to it. The
 * handlers cover clicks on picture boxes, the save button and menu items, a check box change, and
 * drag-and-drop onto two picture boxes. Both drop targets share the same handler pair, so a drop
 * on either one runs the same code.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Resources;
using System.Runtime.CompilerServices;

namespace BouquetEditorSuite
{
    public partial class FormDetails : System.Windows.Forms.Form
    {
        /// <summary>
        /// Plain properties like this one only store the control; assigning a new PictureBox here
        /// attaches no event handler, so any click behaviour has to be wired some other way.
        /// </summary>
        internal virtual System.Windows.Forms.PictureBox P_LinkReference { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.PictureBox P_LinkName { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        /// <summary>
        /// Because the getter returns the backing field directly, the field, not the property, is
        /// the single place the current control lives; the setter below is the only path that keeps
        /// the Click subscription in step with it.
        /// </summary>
        internal virtual System.Windows.Forms.PictureBox P_ToName
        {
            get  { return _P_ToName; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A new delegate is built from the same method on every set, and removal still
                // works because delegates compare equal by target and method rather than by
                // instance.
                EventHandler handler = P_ToName_Click;
                // Detaching first matters: if a different PictureBox were assigned without this,
                // the old control would keep calling P_ToName_Click after it is no longer
                // referenced by the form.
                if (_P_ToName!= null)
                {
                    _P_ToName.Click -= handler;
                }
                // Null is accepted; assigning null only detaches the handler from the previous
                // control and leaves nothing subscribed.
                _P_ToName= value;
                // The second null test skips subscription when null was assigned, so the same
                // setter serves both replacing and clearing the control.
                if (_P_ToName!= null)
                {
                    _P_ToName.Click += handler;
                }
             }
        }
        /// <summary>
        /// Same detach, store, attach sequence as P_ToName, wiring B_Save_Click to the button's
        /// Click event.
        /// </summary>
        internal virtual System.Windows.Forms.Button B_Save
        {
            get  { return _B_Save; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = B_Save_Click;
                if (_B_Save!= null)
                {
                    _B_Save.Click -= handler;
                }
                _B_Save= value;
                if (_B_Save!= null)
                {
                    // Assigning the same button twice is harmless: the first block removes the one
                    // subscription and this line adds it back, leaving exactly one.
                    _B_Save.Click += handler;
                }
             }
        }
        internal virtual System.Windows.Forms.GroupBox GB_BlackLine { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        /// <summary>
        /// Despite the TP prefix this is the TabControl itself; the TabPage properties TP_Service,
        /// TP_Transponder, TP_PIDs and TP_ChannelDetails are its pages.
        /// </summary>
        internal virtual System.Windows.Forms.TabControl TP_Details { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.TabPage TP_Service { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.PictureBox P_SubChannel { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.TextBox TB_Reference { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label LB_Reference { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label LB_ServiceTypeReference { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        /// <summary>
        /// CheckedChanged is raised whenever Checked changes value, including when code sets it, so
        /// filling this box from data also runs CB_PMT_CheckedChanged.
        /// </summary>
        internal virtual System.Windows.Forms.CheckBox CB_PMT
        {
            get  { return _CB_PMT; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = CB_PMT_CheckedChanged;
                if (_CB_PMT!= null)
                {
                    _CB_PMT.CheckedChanged -= handler;
                }
                // The field is replaced only after the old control has been unsubscribed, so there
                // is no moment at which both controls call the handler.
                _CB_PMT= value;
                if (_CB_PMT!= null)
                {
                    _CB_PMT.CheckedChanged += handler;
                }
             }
        }
        /// <summary>
        /// CB_Hide, and likewise CB_Keep and CB_Encrypted below, get no handler from their setters,
        /// so changing them triggers nothing from this class.
        /// </summary>
        internal virtual System.Windows.Forms.CheckBox CB_Hide { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label LB_Name { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        /// <summary>
        /// The text boxes in this group carry no event wiring; their contents are plain strings,
        /// and any number parsing or validation is not done by these properties.
        /// </summary>
        internal virtual System.Windows.Forms.TextBox TB_ServiceIndex { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.TextBox TB_ServiceID { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.TextBox TB_ServiceType { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.TextBox TB_Provider { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.TextBox TB_Name { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label LB_Provider { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label LB_ServiceType { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label LB_ServiceID { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label LB_ServiceIndex { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.CheckBox CB_Keep { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.TabPage TP_Transponder { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        /// <summary>
        /// C_Type and the other combo boxes are stored without a SelectedIndexChanged or similar
        /// handler, so picking an entry has no immediate effect through these setters.
        /// </summary>
        internal virtual System.Windows.Forms.ComboBox C_Type { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label LB_Type { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label LB_TransponderID { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.TextBox TB_Other { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.TextBox TB_Frequency { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.TextBox TB_Namespace { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.TextBox TB_NetworkID { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.TextBox TB_TransponderID { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label LB_NetworkID { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label LB_Namespace { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label LB_Frequency { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label LB_Other { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        /// <summary>
        /// Page holding the PID text boxes and the two delay text boxes; the page and its group
        /// boxes are only containers here.
        /// </summary>
        internal virtual System.Windows.Forms.TabPage TP_PIDs { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.TextBox TB_PCMDelay { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.TextBox TB_BitstreamDelay { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label LB_BitstreamDelay { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label LB_PCMDelay { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label LB_Video { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.TextBox TB_AC3Pid { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.TextBox TB_PCRPid { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.TextBox TB_TeletextPid { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.TextBox TB_AudioPid { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.TextBox TB_VideoPid { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label LB_Audio { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label LB_Teletext { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label LB_PCR { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label LB_AC3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        /// <summary>
        /// Same pattern as P_ToName, wiring P_ToReference_Click to this picture box's Click event.
        /// </summary>
        internal virtual System.Windows.Forms.PictureBox P_ToReference
        {
            get  { return _P_ToReference; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = P_ToReference_Click;
                if (_P_ToReference!= null)
                {
                    _P_ToReference.Click -= handler;
                }
                _P_ToReference= value;
                if (_P_ToReference!= null)
                {
                    _P_ToReference.Click += handler;
                }
             }
        }
        /// <summary>
        /// This setter uses MouseClick and a MouseEventHandler rather than Click, so the handler
        /// receives MouseEventArgs, such as which button was pressed and where; switching to Click
        /// would require an EventHandler signature instead.
        /// </summary>
        internal virtual System.Windows.Forms.PictureBox P_3DReferenceCheck
        {
            get  { return _P_3DReferenceCheck; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                MouseEventHandler handler = P_3DReferenceCheck_Click;
                if (_P_3DReferenceCheck!= null)
                {
                    // Removal must name the same event, MouseClick, used for attachment; removing
                    // from Click would leave the MouseClick subscription in place.
                    _P_3DReferenceCheck.MouseClick -= handler;
                }
                _P_3DReferenceCheck= value;
                if (_P_3DReferenceCheck!= null)
                {
                    _P_3DReferenceCheck.MouseClick += handler;
                }
             }
        }
        /// <summary>
        /// Same MouseClick wiring as P_3DReferenceCheck, each check picture box getting its own
        /// handler method.
        /// </summary>
        internal virtual System.Windows.Forms.PictureBox P_SDReferenceCheck
        {
            get  { return _P_SDReferenceCheck; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                MouseEventHandler handler = P_SDReferenceCheck_Click;
                if (_P_SDReferenceCheck!= null)
                {
                    _P_SDReferenceCheck.MouseClick -= handler;
                }
                _P_SDReferenceCheck= value;
                if (_P_SDReferenceCheck!= null)
                {
                    _P_SDReferenceCheck.MouseClick += handler;
                }
             }
        }
        /// <summary>
        /// Same MouseClick pattern, wiring P_HDReferenceCheck_Click.
        /// </summary>
        internal virtual System.Windows.Forms.PictureBox P_HDReferenceCheck
        {
            get  { return _P_HDReferenceCheck; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                MouseEventHandler handler = P_HDReferenceCheck_Click;
                if (_P_HDReferenceCheck!= null)
                {
                    _P_HDReferenceCheck.MouseClick -= handler;
                }
                _P_HDReferenceCheck= value;
                if (_P_HDReferenceCheck!= null)
                {
                    _P_HDReferenceCheck.MouseClick += handler;
                }
             }
        }
        /// <summary>
        /// The three name check boxes repeat the reference check boxes' wiring, each with its own
        /// MouseClick handler.
        /// </summary>
        internal virtual System.Windows.Forms.PictureBox P_3DNameCheck
        {
            get  { return _P_3DNameCheck; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                MouseEventHandler handler = P_3DNameCheck_Click;
                if (_P_3DNameCheck!= null)
                {
                    _P_3DNameCheck.MouseClick -= handler;
                }
                _P_3DNameCheck= value;
                if (_P_3DNameCheck!= null)
                {
                    _P_3DNameCheck.MouseClick += handler;
                }
             }
        }
        /// <summary>
        /// Same MouseClick pattern, wiring P_SDNameCheck_Click.
        /// </summary>
        internal virtual System.Windows.Forms.PictureBox P_SDNameCheck
        {
            get  { return _P_SDNameCheck; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                MouseEventHandler handler = P_SDNameCheck_Click;
                if (_P_SDNameCheck!= null)
                {
                    _P_SDNameCheck.MouseClick -= handler;
                }
                _P_SDNameCheck= value;
                if (_P_SDNameCheck!= null)
                {
                    _P_SDNameCheck.MouseClick += handler;
                }
             }
        }
        /// <summary>
        /// Same MouseClick pattern, wiring P_HDNameCheck_Click.
        /// </summary>
        internal virtual System.Windows.Forms.PictureBox P_HDNameCheck
        {
            get  { return _P_HDNameCheck; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                MouseEventHandler handler = P_HDNameCheck_Click;
                if (_P_HDNameCheck!= null)
                {
                    _P_HDNameCheck.MouseClick -= handler;
                }
                _P_HDNameCheck= value;
                if (_P_HDNameCheck!= null)
                {
                    _P_HDNameCheck.MouseClick += handler;
                }
             }
        }
        internal virtual System.Windows.Forms.Label LB_PiconReference { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label LB_PiconName { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        /// <summary>
        /// The six select picture boxes have no handler wired by their setters, unlike the six
        /// check picture boxes above.
        /// </summary>
        internal virtual System.Windows.Forms.PictureBox P_3DReferenceSelect { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.PictureBox P_3DNameSelect { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.PictureBox P_SDNameSelect { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.PictureBox P_HDNameSelect { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.PictureBox P_SDReferenceSelect { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.PictureBox P_HDReferenceSelect { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        /// <summary>
        /// Windows Forms raises DragDrop only when the target's AllowDrop is true and a DragEnter
        /// or DragOver handler has set an Effect other than None, so both handlers are attached and
        /// removed as a pair.
        /// </summary>
        internal virtual System.Windows.Forms.PictureBox P_PiconName
        {
            get  { return _P_PiconName; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Two locals are needed because DragDrop and DragEnter are separate events, each
                // with its own subscription to undo.
                DragEventHandler handler = P_PiconName_DragDrop;
                DragEventHandler handler2 = P_PiconName_DragEnter;
                if (_P_PiconName!= null)
                {
                    _P_PiconName.DragDrop -= handler;
                    _P_PiconName.DragEnter -= handler2;
                }
                _P_PiconName= value;
                if (_P_PiconName!= null)
                {
                    _P_PiconName.DragDrop += handler;
                    _P_PiconName.DragEnter += handler2;
                }
             }
        }
        /// <summary>
        /// This box is wired to the P_PiconName handlers, not methods of its own, so the same
        /// DragEnter and DragDrop code runs for both boxes and any difference between them has to
        /// come from the sender argument.
        /// </summary>
        internal virtual System.Windows.Forms.PictureBox P_PiconReference
        {
            get  { return _P_PiconReference; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DragEventHandler handler = P_PiconName_DragDrop;
                DragEventHandler handler2 = P_PiconName_DragEnter;
                if (_P_PiconReference!= null)
                {
                    // Both removals target this control's own events, so replacing
                    // P_PiconReference leaves P_PiconName's subscriptions untouched.
                    _P_PiconReference.DragDrop -= handler;
                    _P_PiconReference.DragEnter -= handler2;
                }
                _P_PiconReference= value;
                if (_P_PiconReference!= null)
                {
                    _P_PiconReference.DragDrop += handler;
                    _P_PiconReference.DragEnter += handler2;
                }
             }
        }
        /// <summary>
        /// The ToolTip component is only stored; tip texts are attached to controls through the
        /// ToolTip itself, not by this property.
        /// </summary>
        internal virtual System.Windows.Forms.ToolTip TT_Details { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        /// <summary>
        /// Context menu whose items MI_Add, MI_AddLink and MI_Delete follow; the strip has no
        /// handler here, only its items do.
        /// </summary>
        internal virtual System.Windows.Forms.ContextMenuStrip CM_Picons { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        /// <summary>
        /// Same detach, store, attach pattern, hooking MI_Add_Click to the menu item's Click event.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem MI_Add
        {
            get  { return _MI_Add; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = MI_Add_Click;
                if (_MI_Add!= null)
                {
                    _MI_Add.Click -= handler;
                }
                _MI_Add= value;
                if (_MI_Add!= null)
                {
                    _MI_Add.Click += handler;
                }
             }
        }
        /// <summary>
        /// Same pattern, hooking MI_AddLink_Click to the menu item's Click event.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem MI_AddLink
        {
            get  { return _MI_AddLink; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = MI_AddLink_Click;
                if (_MI_AddLink!= null)
                {
                    _MI_AddLink.Click -= handler;
                }
                _MI_AddLink= value;
                if (_MI_AddLink!= null)
                {
                    _MI_AddLink.Click += handler;
                }
             }
        }
        /// <summary>
        /// Same pattern, hooking MI_Delete_Click to the menu item's Click event.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem MI_Delete
        {
            get  { return _MI_Delete; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = MI_Delete_Click;
                if (_MI_Delete!= null)
                {
                    _MI_Delete.Click -= handler;
                }
                _MI_Delete= value;
                if (_MI_Delete!= null)
                {
                    _MI_Delete.Click += handler;
                }
             }
        }
        /// <summary>
        /// The file dialog has no event wiring, so whoever shows it reads the chosen file from the
        /// dialog afterwards.
        /// </summary>
        internal virtual System.Windows.Forms.OpenFileDialog F_Open { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.GroupBox GB_Transponder { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.GroupBox GB_PIDs { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.GroupBox GB_Delay { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.GroupBox GB_ChannelInformation { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.TabPage TP_ChannelDetails { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        /// <summary>
        /// C_Category and C_Language are stored without change handlers, so selections in them are
        /// not acted on by these setters.
        /// </summary>
        internal virtual System.Windows.Forms.ComboBox C_Category { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.GroupBox GB_ChannelDetails { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.ComboBox C_Language { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.CheckBox CB_Encrypted { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.GroupBox GB_InBouquet { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label LB_Language { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.Label LB_Category { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        /// <summary>
        /// ListView for bouquet membership; its two column headers, LV_Name and LV_Bouquet, are
        /// stored as separate properties.
        /// </summary>
        internal virtual System.Windows.Forms.ListView L_Bouquet { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        /// <summary>
        /// The LV prefix here marks a ColumnHeader of L_Bouquet, not a ListView of its own.
        /// </summary>
        internal virtual System.Windows.Forms.ColumnHeader LV_Name { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual System.Windows.Forms.ColumnHeader LV_Bouquet { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
    }
}
