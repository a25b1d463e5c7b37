/*
 * Edits one receiver's connection and path profile and checks whether FTP, HTTP and Telnet on that
 * receiver respond. The check button copies the form's fields into a fixed 15-slot string list and
 * hands it to a BackgroundWorker. TestConnection runs on the worker thread: it tries an FTP login,
 * fetches one web page, then logs in over Telnet through TelnetConnect and SendCommand. Each step
 * leaves a localized result in FTPStatus, HTTPStatus or TelnetStatus, which the completion handler
 * shows in one message box. Profile selection, deletion and path edits call into FormMain,
 * FormOptions and the application settings, which share the profile list.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Xml;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BouquetEditorSuite.My;
using BytesRoad.Net.Ftp;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Resources;

namespace BouquetEditorSuite
{
    /// <summary>
    /// Borderless form hosted inside the options dialog: a profile picker with add and remove
    /// icons, a Connections tab (FTP, HTTP, Telnet) and a Paths tab (picons, box type, services,
    /// bouquets).
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class FormOProfil : System.Windows.Forms.Form
    {

        #region Fields

        /// <summary>
        /// Designer component container; released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Localized string table copied from FormMain in FormOProfil_Load, so it is null until the
        /// form has loaded and every GetString call here depends on that having happened.
        /// </summary>
        private ResourceManager Language;
        /// <summary>
        /// Snapshot built by B_Check_Click, by slot: 0 FTP host, 1 FTP port, 2 passive flag, 3 FTP
        /// user, 4 FTP password, 5 HTTP host, 6 HTTP port, 7 scheme, 8 Telnet port, 9 constant "1",
        /// 10 "1"/"0", 11 Telnet password, 12 Telnet user, 13 box software, 14 protected flag.
        /// SendCommand reads slot 13 from this field directly.
        /// </summary>
        private List<string> Profile = new List<string>();

        // Test Connection
        private string FTPStatus;
        /// <summary>
        /// Together with FTPStatus above, these hold the localized per-protocol results that
        /// BW_TestConnection_RunWorkerCompleted joins into one message.
        /// </summary>
        private string HTTPStatus;
        private string TelnetStatus;
        /// <summary>
        /// Telnet socket created by TelnetConnect, reused by SendCommand, and disconnected at the
        /// end of TestConnection.
        /// </summary>
        public Socket Telnet;
        /// <summary>
        /// Set when a Telnet reply lacks the expected prompt. It decides between "LoginError" and
        /// "ConnectionError" and blocks the final "OK". Reset on every click of the check button.
        /// </summary>
        public bool telnetError = false;
        /// <summary>
        /// Log writer and stream, reopened in append mode by each Telnet call and closed before it
        /// returns, so they are only non-null for the duration of one call.
        /// </summary>
        private StreamWriter TelnetLog;
        private FileStream TelnetStream;
        /// <summary>
        /// Text gathered from the socket during the current Telnet call. Cleared at the start of
        /// each call, so it never carries prompts from one step into the next.
        /// </summary>
        private string RecvString = "";
        /// <summary>
        /// Set by the "username" step of SendCommand when the box asked for a password.
        /// TestConnection reads it to decide whether to send the password step.
        /// </summary>
        private bool SendPassword = false;

        #endregion

        #region Constructors

        /// <summary>
        /// The Load handler is attached before InitializeComponent, and Language is only filled
        /// when Load fires, not here.
        /// </summary>
        public FormOProfil()
        {
            this.Load += FormOProfil_Load;
            //Required by the Windows Form Designer
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Disposes designer components only when called from Dispose(), not from the finalizer.
        /// The finally block makes sure the base form is released even if a component throws while
        /// disposing.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if ((disposing && this.components != null))
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Designer-built control tree. Each group box and tab page suspends layout while its
        /// children are added and resumes it at the end, and the two picture boxes are bracketed by
        /// BeginInit/EndInit. Assigning the properties below goes through their setters, which is
        /// what attaches the event handlers.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.GB_BlackLine = new System.Windows.Forms.GroupBox();
            this.P_RemoveProfil = new System.Windows.Forms.PictureBox();
            this.P_AddProfil = new System.Windows.Forms.PictureBox();
            this.CB_Profil = new System.Windows.Forms.ComboBox();
            this.LB_Profile = new System.Windows.Forms.Label();
            this.TAB_Profile = new System.Windows.Forms.TabControl();
            this.TAB_Connections = new System.Windows.Forms.TabPage();
            this.CB_Multituner = new System.Windows.Forms.CheckBox();
            this.GB_HTTP = new System.Windows.Forms.GroupBox();
            this.C_SSLActive = new System.Windows.Forms.CheckBox();
            this.C_ProtectedInterface = new System.Windows.Forms.CheckBox();
            this.TB_HTTPIP = new System.Windows.Forms.TextBox();
            this.TB_HTTPPort = new System.Windows.Forms.TextBox();
            this.LB_HTTPPort = new System.Windows.Forms.Label();
            this.LB_HTTPIP = new System.Windows.Forms.Label();
            this.B_Check = new System.Windows.Forms.Button();
            this.GB_FTP = new System.Windows.Forms.GroupBox();
            this.TB_FTPIP = new System.Windows.Forms.TextBox();
            this.GB_NetworkType = new System.Windows.Forms.GroupBox();
            this.RB_Active = new System.Windows.Forms.RadioButton();
            this.RB_Passive = new System.Windows.Forms.RadioButton();
            this.TB_FTPPort = new System.Windows.Forms.TextBox();
            this.LB_FTPPort = new System.Windows.Forms.Label();
            this.TB_FTPPassword = new System.Windows.Forms.TextBox();
            this.LB_FTPIP = new System.Windows.Forms.Label();
            this.LB_FTPPassword = new System.Windows.Forms.Label();
            this.LB_FTPUserName = new System.Windows.Forms.Label();
            this.TB_FTPUserName = new System.Windows.Forms.TextBox();
            this.GB_Telnet = new System.Windows.Forms.GroupBox();
            this.TB_TelnetPassword = new System.Windows.Forms.TextBox();
            this.LB_TelnetPassword = new System.Windows.Forms.Label();
            this.TB_TelnetUserName = new System.Windows.Forms.TextBox();
            this.LB_TelnetUserName = new System.Windows.Forms.Label();
            this.TB_TelnetPort = new System.Windows.Forms.TextBox();
            this.LB_TelnetPort = new System.Windows.Forms.Label();
            this.TAB_Path = new System.Windows.Forms.TabPage();
            this.GB_NetworkPicons = new System.Windows.Forms.GroupBox();
            this.C_PiconsType = new System.Windows.Forms.ComboBox();
            this.TB_PiconsPath = new System.Windows.Forms.TextBox();
            this.LB_PiconsType = new System.Windows.Forms.Label();
            this.LB_PiconsPath = new System.Windows.Forms.Label();
            this.GB_NetworkDetails = new System.Windows.Forms.GroupBox();
            this.T_SatXML = new System.Windows.Forms.TextBox();
            this.LB_SatXML = new System.Windows.Forms.Label();
            this.C_BoxTypeSoftware = new System.Windows.Forms.ComboBox();
            this.C_BoxType = new System.Windows.Forms.ComboBox();
            this.LB_BoxType = new System.Windows.Forms.Label();
            this.LB_ServicesPath = new System.Windows.Forms.Label();
            this.TB_ServicesPath = new System.Windows.Forms.TextBox();
            this.LB_BonquetPath = new System.Windows.Forms.Label();
            this.TB_BonquetPath = new System.Windows.Forms.TextBox();
            this.ComboBox1 = new System.Windows.Forms.ComboBox();
            this.TextBox1 = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.ComboBox2 = new System.Windows.Forms.ComboBox();
            this.ComboBox3 = new System.Windows.Forms.ComboBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.TextBox2 = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.TextBox3 = new System.Windows.Forms.TextBox();
            this.BW_TestConnection = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.P_RemoveProfil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_AddProfil)).BeginInit();
            this.TAB_Profile.SuspendLayout();
            this.TAB_Connections.SuspendLayout();
            this.GB_HTTP.SuspendLayout();
            this.GB_FTP.SuspendLayout();
            this.GB_NetworkType.SuspendLayout();
            this.GB_Telnet.SuspendLayout();
            this.TAB_Path.SuspendLayout();
            this.GB_NetworkPicons.SuspendLayout();
            this.GB_NetworkDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB_BlackLine
            // 
            this.GB_BlackLine.BackColor = System.Drawing.Color.Black;
            this.GB_BlackLine.Location = new System.Drawing.Point(15, 43);
            this.GB_BlackLine.Name = "GB_BlackLine";
            this.GB_BlackLine.Size = new System.Drawing.Size(350, 2);
            this.GB_BlackLine.TabIndex = 44;
            this.GB_BlackLine.TabStop = false;
            // 
            // P_RemoveProfil
            // 
            this.P_RemoveProfil.Image = My.Resources.Resources._Error;
            this.P_RemoveProfil.Location = new System.Drawing.Point(313, 18);
            this.P_RemoveProfil.Name = "P_RemoveProfil";
            this.P_RemoveProfil.Size = new System.Drawing.Size(16, 16);
            this.P_RemoveProfil.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.P_RemoveProfil.TabIndex = 42;
            this.P_RemoveProfil.TabStop = false;
            // 
            // P_AddProfil
            // 
            this.P_AddProfil.Image = My.Resources.Resources.Add;
            this.P_AddProfil.Location = new System.Drawing.Point(291, 18);
            this.P_AddProfil.Name = "P_AddProfil";
            this.P_AddProfil.Size = new System.Drawing.Size(16, 16);
            this.P_AddProfil.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.P_AddProfil.TabIndex = 41;
            this.P_AddProfil.TabStop = false;
            // 
            // CB_Profil
            // 
            this.CB_Profil.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Profil.FormattingEnabled = true;
            this.CB_Profil.Location = new System.Drawing.Point(99, 15);
            this.CB_Profil.Name = "CB_Profil";
            this.CB_Profil.Size = new System.Drawing.Size(121, 21);
            this.CB_Profil.TabIndex = 1;
            // 
            // LB_Profile
            // 
            this.LB_Profile.AutoSize = true;
            this.LB_Profile.Location = new System.Drawing.Point(43, 18);
            this.LB_Profile.Name = "LB_Profile";
            this.LB_Profile.Size = new System.Drawing.Size(30, 13);
            this.LB_Profile.TabIndex = 39;
            this.LB_Profile.Text = "Profil";
            // 
            // TAB_Profile
            // 
            this.TAB_Profile.Controls.Add(this.TAB_Connections);
            this.TAB_Profile.Controls.Add(this.TAB_Path);
            this.TAB_Profile.Location = new System.Drawing.Point(17, 52);
            this.TAB_Profile.Name = "TAB_Profile";
            this.TAB_Profile.SelectedIndex = 0;
            this.TAB_Profile.Size = new System.Drawing.Size(348, 388);
            this.TAB_Profile.TabIndex = 2;
            // 
            // TAB_Connections
            // 
            this.TAB_Connections.Controls.Add(this.CB_Multituner);
            this.TAB_Connections.Controls.Add(this.GB_HTTP);
            this.TAB_Connections.Controls.Add(this.B_Check);
            this.TAB_Connections.Controls.Add(this.GB_FTP);
            this.TAB_Connections.Controls.Add(this.GB_Telnet);
            this.TAB_Connections.Location = new System.Drawing.Point(4, 22);
            this.TAB_Connections.Name = "TAB_Connections";
            this.TAB_Connections.Padding = new System.Windows.Forms.Padding(3);
            this.TAB_Connections.Size = new System.Drawing.Size(340, 362);
            this.TAB_Connections.TabIndex = 0;
            this.TAB_Connections.Text = "Verbindungen";
            this.TAB_Connections.UseVisualStyleBackColor = true;
            // 
            // CB_Multituner
            // 
            this.CB_Multituner.AutoSize = true;
            this.CB_Multituner.Location = new System.Drawing.Point(84, 301);
            this.CB_Multituner.Name = "CB_Multituner";
            this.CB_Multituner.Size = new System.Drawing.Size(179, 17);
            this.CB_Multituner.TabIndex = 14;
            this.CB_Multituner.Text = "Dreambox besitzt mehrere Tuner";
            this.CB_Multituner.UseVisualStyleBackColor = true;
            // 
            // GB_HTTP
            // 
            this.GB_HTTP.Controls.Add(this.C_SSLActive);
            this.GB_HTTP.Controls.Add(this.C_ProtectedInterface);
            this.GB_HTTP.Controls.Add(this.TB_HTTPIP);
            this.GB_HTTP.Controls.Add(this.TB_HTTPPort);
            this.GB_HTTP.Controls.Add(this.LB_HTTPPort);
            this.GB_HTTP.Controls.Add(this.LB_HTTPIP);
            this.GB_HTTP.Location = new System.Drawing.Point(14, 117);
            this.GB_HTTP.Name = "GB_HTTP";
            this.GB_HTTP.Size = new System.Drawing.Size(312, 91);
            this.GB_HTTP.TabIndex = 7;
            this.GB_HTTP.TabStop = false;
            this.GB_HTTP.Text = "HTTP";
            // 
            // C_SSLActive
            // 
            this.C_SSLActive.AutoSize = true;
            this.C_SSLActive.Location = new System.Drawing.Point(42, 65);
            this.C_SSLActive.Name = "C_SSLActive";
            this.C_SSLActive.Size = new System.Drawing.Size(83, 17);
            this.C_SSLActive.TabIndex = 10;
            this.C_SSLActive.Text = "SSL aktiviet";
            this.C_SSLActive.UseVisualStyleBackColor = true;
            // 
            // C_ProtectedInterface
            // 
            this.C_ProtectedInterface.AutoSize = true;
            this.C_ProtectedInterface.Location = new System.Drawing.Point(42, 47);
            this.C_ProtectedInterface.Name = "C_ProtectedInterface";
            this.C_ProtectedInterface.Size = new System.Drawing.Size(194, 17);
            this.C_ProtectedInterface.TabIndex = 9;
            this.C_ProtectedInterface.Text = "Webinterface ist passwortgeschützt";
            this.C_ProtectedInterface.UseVisualStyleBackColor = true;
            // 
            // TB_HTTPIP
            // 
            this.TB_HTTPIP.Location = new System.Drawing.Point(120, 19);
            this.TB_HTTPIP.Name = "TB_HTTPIP";
            this.TB_HTTPIP.Size = new System.Drawing.Size(112, 20);
            this.TB_HTTPIP.TabIndex = 7;
            this.TB_HTTPIP.Text = "192.168.1.3";
            // 
            // TB_HTTPPort
            // 
            this.TB_HTTPPort.Location = new System.Drawing.Point(271, 19);
            this.TB_HTTPPort.Name = "TB_HTTPPort";
            this.TB_HTTPPort.Size = new System.Drawing.Size(28, 20);
            this.TB_HTTPPort.TabIndex = 8;
            this.TB_HTTPPort.Text = "80";
            // 
            // LB_HTTPPort
            // 
            this.LB_HTTPPort.AutoSize = true;
            this.LB_HTTPPort.Location = new System.Drawing.Point(239, 22);
            this.LB_HTTPPort.Name = "LB_HTTPPort";
            this.LB_HTTPPort.Size = new System.Drawing.Size(26, 13);
            this.LB_HTTPPort.TabIndex = 15;
            this.LB_HTTPPort.Text = "Port";
            // 
            // LB_HTTPIP
            // 
            this.LB_HTTPIP.Location = new System.Drawing.Point(17, 22);
            this.LB_HTTPIP.Name = "LB_HTTPIP";
            this.LB_HTTPIP.Size = new System.Drawing.Size(97, 13);
            this.LB_HTTPIP.TabIndex = 13;
            this.LB_HTTPIP.Text = "IP";
            this.LB_HTTPIP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // B_Check
            // 
            this.B_Check.Location = new System.Drawing.Point(97, 328);
            this.B_Check.Name = "B_Check";
            this.B_Check.Size = new System.Drawing.Size(148, 23);
            this.B_Check.TabIndex = 15;
            this.B_Check.Text = "Teste Verbindungen";
            this.B_Check.UseVisualStyleBackColor = true;
            // 
            // GB_FTP
            // 
            this.GB_FTP.Controls.Add(this.TB_FTPIP);
            this.GB_FTP.Controls.Add(this.GB_NetworkType);
            this.GB_FTP.Controls.Add(this.TB_FTPPort);
            this.GB_FTP.Controls.Add(this.LB_FTPPort);
            this.GB_FTP.Controls.Add(this.TB_FTPPassword);
            this.GB_FTP.Controls.Add(this.LB_FTPIP);
            this.GB_FTP.Controls.Add(this.LB_FTPPassword);
            this.GB_FTP.Controls.Add(this.LB_FTPUserName);
            this.GB_FTP.Controls.Add(this.TB_FTPUserName);
            this.GB_FTP.Location = new System.Drawing.Point(14, 15);
            this.GB_FTP.Name = "GB_FTP";
            this.GB_FTP.Size = new System.Drawing.Size(312, 96);
            this.GB_FTP.TabIndex = 1;
            this.GB_FTP.TabStop = false;
            this.GB_FTP.Text = "FTP";
            // 
            // TB_FTPIP
            // 
            this.TB_FTPIP.Location = new System.Drawing.Point(120, 14);
            this.TB_FTPIP.Name = "TB_FTPIP";
            this.TB_FTPIP.Size = new System.Drawing.Size(112, 20);
            this.TB_FTPIP.TabIndex = 1;
            this.TB_FTPIP.Text = "192.168.1.3";
            // 
            // GB_NetworkType
            // 
            this.GB_NetworkType.Controls.Add(this.RB_Active);
            this.GB_NetworkType.Controls.Add(this.RB_Passive);
            this.GB_NetworkType.Location = new System.Drawing.Point(232, 39);
            this.GB_NetworkType.Name = "GB_NetworkType";
            this.GB_NetworkType.Size = new System.Drawing.Size(71, 48);
            this.GB_NetworkType.TabIndex = 26;
            this.GB_NetworkType.TabStop = false;
            this.GB_NetworkType.Text = "Type";
            // 
            // RB_Active
            // 
            this.RB_Active.AutoSize = true;
            this.RB_Active.Checked = true;
            this.RB_Active.Location = new System.Drawing.Point(7, 12);
            this.RB_Active.Name = "RB_Active";
            this.RB_Active.Size = new System.Drawing.Size(49, 17);
            this.RB_Active.TabIndex = 5;
            this.RB_Active.TabStop = true;
            this.RB_Active.Text = "Aktiv";
            this.RB_Active.UseVisualStyleBackColor = true;
            // 
            // RB_Passive
            // 
            this.RB_Passive.AutoSize = true;
            this.RB_Passive.Location = new System.Drawing.Point(7, 28);
            this.RB_Passive.Name = "RB_Passive";
            this.RB_Passive.Size = new System.Drawing.Size(62, 17);
            this.RB_Passive.TabIndex = 6;
            this.RB_Passive.Text = "Passive";
            this.RB_Passive.UseVisualStyleBackColor = true;
            // 
            // TB_FTPPort
            // 
            this.TB_FTPPort.Location = new System.Drawing.Point(271, 14);
            this.TB_FTPPort.Name = "TB_FTPPort";
            this.TB_FTPPort.Size = new System.Drawing.Size(28, 20);
            this.TB_FTPPort.TabIndex = 2;
            this.TB_FTPPort.Text = "21";
            // 
            // LB_FTPPort
            // 
            this.LB_FTPPort.AutoSize = true;
            this.LB_FTPPort.Location = new System.Drawing.Point(239, 17);
            this.LB_FTPPort.Name = "LB_FTPPort";
            this.LB_FTPPort.Size = new System.Drawing.Size(26, 13);
            this.LB_FTPPort.TabIndex = 11;
            this.LB_FTPPort.Text = "Port";
            // 
            // TB_FTPPassword
            // 
            this.TB_FTPPassword.Location = new System.Drawing.Point(120, 66);
            this.TB_FTPPassword.Name = "TB_FTPPassword";
            this.TB_FTPPassword.PasswordChar = '*';
            this.TB_FTPPassword.Size = new System.Drawing.Size(96, 20);
            this.TB_FTPPassword.TabIndex = 4;
            this.TB_FTPPassword.Text = "dreambox";
            // 
            // LB_FTPIP
            // 
            this.LB_FTPIP.Location = new System.Drawing.Point(17, 17);
            this.LB_FTPIP.Name = "LB_FTPIP";
            this.LB_FTPIP.Size = new System.Drawing.Size(97, 13);
            this.LB_FTPIP.TabIndex = 5;
            this.LB_FTPIP.Text = "IP";
            this.LB_FTPIP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LB_FTPPassword
            // 
            this.LB_FTPPassword.Location = new System.Drawing.Point(16, 69);
            this.LB_FTPPassword.Name = "LB_FTPPassword";
            this.LB_FTPPassword.Size = new System.Drawing.Size(98, 13);
            this.LB_FTPPassword.TabIndex = 9;
            this.LB_FTPPassword.Text = "Passwort";
            this.LB_FTPPassword.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LB_FTPUserName
            // 
            this.LB_FTPUserName.Location = new System.Drawing.Point(16, 43);
            this.LB_FTPUserName.Name = "LB_FTPUserName";
            this.LB_FTPUserName.Size = new System.Drawing.Size(98, 13);
            this.LB_FTPUserName.TabIndex = 7;
            this.LB_FTPUserName.Text = "Benutzername";
            this.LB_FTPUserName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TB_FTPUserName
            // 
            this.TB_FTPUserName.Location = new System.Drawing.Point(120, 40);
            this.TB_FTPUserName.Name = "TB_FTPUserName";
            this.TB_FTPUserName.Size = new System.Drawing.Size(96, 20);
            this.TB_FTPUserName.TabIndex = 3;
            this.TB_FTPUserName.Text = "root";
            // 
            // GB_Telnet
            // 
            this.GB_Telnet.Controls.Add(this.TB_TelnetPassword);
            this.GB_Telnet.Controls.Add(this.LB_TelnetPassword);
            this.GB_Telnet.Controls.Add(this.TB_TelnetUserName);
            this.GB_Telnet.Controls.Add(this.LB_TelnetUserName);
            this.GB_Telnet.Controls.Add(this.TB_TelnetPort);
            this.GB_Telnet.Controls.Add(this.LB_TelnetPort);
            this.GB_Telnet.Location = new System.Drawing.Point(14, 214);
            this.GB_Telnet.Name = "GB_Telnet";
            this.GB_Telnet.Size = new System.Drawing.Size(312, 80);
            this.GB_Telnet.TabIndex = 11;
            this.GB_Telnet.TabStop = false;
            this.GB_Telnet.Text = "Telnet";
            // 
            // TB_TelnetPassword
            // 
            this.TB_TelnetPassword.Location = new System.Drawing.Point(120, 48);
            this.TB_TelnetPassword.Name = "TB_TelnetPassword";
            this.TB_TelnetPassword.PasswordChar = '*';
            this.TB_TelnetPassword.Size = new System.Drawing.Size(96, 20);
            this.TB_TelnetPassword.TabIndex = 13;
            this.TB_TelnetPassword.Text = "dreambox";
            // 
            // LB_TelnetPassword
            // 
            this.LB_TelnetPassword.Location = new System.Drawing.Point(10, 49);
            this.LB_TelnetPassword.Name = "LB_TelnetPassword";
            this.LB_TelnetPassword.Size = new System.Drawing.Size(102, 17);
            this.LB_TelnetPassword.TabIndex = 12;
            this.LB_TelnetPassword.Text = "Passwort";
            this.LB_TelnetPassword.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TB_TelnetUserName
            // 
            this.TB_TelnetUserName.Location = new System.Drawing.Point(120, 22);
            this.TB_TelnetUserName.Name = "TB_TelnetUserName";
            this.TB_TelnetUserName.Size = new System.Drawing.Size(96, 20);
            this.TB_TelnetUserName.TabIndex = 11;
            this.TB_TelnetUserName.Text = "root";
            // 
            // LB_TelnetUserName
            // 
            this.LB_TelnetUserName.Location = new System.Drawing.Point(10, 23);
            this.LB_TelnetUserName.Name = "LB_TelnetUserName";
            this.LB_TelnetUserName.Size = new System.Drawing.Size(102, 17);
            this.LB_TelnetUserName.TabIndex = 9;
            this.LB_TelnetUserName.Text = "Benutzername";
            this.LB_TelnetUserName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TB_TelnetPort
            // 
            this.TB_TelnetPort.Location = new System.Drawing.Point(271, 22);
            this.TB_TelnetPort.Name = "TB_TelnetPort";
            this.TB_TelnetPort.Size = new System.Drawing.Size(26, 20);
            this.TB_TelnetPort.TabIndex = 12;
            this.TB_TelnetPort.Text = "23";
            // 
            // LB_TelnetPort
            // 
            this.LB_TelnetPort.AutoSize = true;
            this.LB_TelnetPort.Location = new System.Drawing.Point(235, 24);
            this.LB_TelnetPort.Name = "LB_TelnetPort";
            this.LB_TelnetPort.Size = new System.Drawing.Size(26, 13);
            this.LB_TelnetPort.TabIndex = 6;
            this.LB_TelnetPort.Text = "Port";
            this.LB_TelnetPort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TAB_Path
            // 
            this.TAB_Path.Controls.Add(this.GB_NetworkPicons);
            this.TAB_Path.Controls.Add(this.GB_NetworkDetails);
            this.TAB_Path.Location = new System.Drawing.Point(4, 22);
            this.TAB_Path.Name = "TAB_Path";
            this.TAB_Path.Padding = new System.Windows.Forms.Padding(3);
            this.TAB_Path.Size = new System.Drawing.Size(340, 362);
            this.TAB_Path.TabIndex = 1;
            this.TAB_Path.Text = "Pfade";
            this.TAB_Path.UseVisualStyleBackColor = true;
            // 
            // GB_NetworkPicons
            // 
            this.GB_NetworkPicons.Controls.Add(this.C_PiconsType);
            this.GB_NetworkPicons.Controls.Add(this.TB_PiconsPath);
            this.GB_NetworkPicons.Controls.Add(this.LB_PiconsType);
            this.GB_NetworkPicons.Controls.Add(this.LB_PiconsPath);
            this.GB_NetworkPicons.Location = new System.Drawing.Point(12, 16);
            this.GB_NetworkPicons.Name = "GB_NetworkPicons";
            this.GB_NetworkPicons.Size = new System.Drawing.Size(315, 76);
            this.GB_NetworkPicons.TabIndex = 37;
            this.GB_NetworkPicons.TabStop = false;
            this.GB_NetworkPicons.Text = "Picons";
            // 
            // C_PiconsType
            // 
            this.C_PiconsType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.C_PiconsType.FormattingEnabled = true;
            this.C_PiconsType.Location = new System.Drawing.Point(113, 19);
            this.C_PiconsType.Name = "C_PiconsType";
            this.C_PiconsType.Size = new System.Drawing.Size(97, 21);
            this.C_PiconsType.TabIndex = 1;
            // 
            // TB_PiconsPath
            // 
            this.TB_PiconsPath.Location = new System.Drawing.Point(113, 46);
            this.TB_PiconsPath.Name = "TB_PiconsPath";
            this.TB_PiconsPath.ReadOnly = true;
            this.TB_PiconsPath.Size = new System.Drawing.Size(181, 20);
            this.TB_PiconsPath.TabIndex = 2;
            // 
            // LB_PiconsType
            // 
            this.LB_PiconsType.Location = new System.Drawing.Point(10, 22);
            this.LB_PiconsType.Name = "LB_PiconsType";
            this.LB_PiconsType.Size = new System.Drawing.Size(92, 13);
            this.LB_PiconsType.TabIndex = 26;
            this.LB_PiconsType.Text = "Typ";
            this.LB_PiconsType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LB_PiconsPath
            // 
            this.LB_PiconsPath.Location = new System.Drawing.Point(9, 49);
            this.LB_PiconsPath.Name = "LB_PiconsPath";
            this.LB_PiconsPath.Size = new System.Drawing.Size(98, 13);
            this.LB_PiconsPath.TabIndex = 22;
            this.LB_PiconsPath.Text = "Piconpfad";
            this.LB_PiconsPath.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // GB_NetworkDetails
            // 
            this.GB_NetworkDetails.Controls.Add(this.T_SatXML);
            this.GB_NetworkDetails.Controls.Add(this.LB_SatXML);
            this.GB_NetworkDetails.Controls.Add(this.C_BoxTypeSoftware);
            this.GB_NetworkDetails.Controls.Add(this.C_BoxType);
            this.GB_NetworkDetails.Controls.Add(this.LB_BoxType);
            this.GB_NetworkDetails.Controls.Add(this.LB_ServicesPath);
            this.GB_NetworkDetails.Controls.Add(this.TB_ServicesPath);
            this.GB_NetworkDetails.Controls.Add(this.LB_BonquetPath);
            this.GB_NetworkDetails.Controls.Add(this.TB_BonquetPath);
            this.GB_NetworkDetails.Location = new System.Drawing.Point(12, 98);
            this.GB_NetworkDetails.Name = "GB_NetworkDetails";
            this.GB_NetworkDetails.Size = new System.Drawing.Size(315, 142);
            this.GB_NetworkDetails.TabIndex = 36;
            this.GB_NetworkDetails.TabStop = false;
            this.GB_NetworkDetails.Text = "Details";
            // 
            // T_SatXML
            // 
            this.T_SatXML.Location = new System.Drawing.Point(113, 105);
            this.T_SatXML.Name = "T_SatXML";
            this.T_SatXML.ReadOnly = true;
            this.T_SatXML.Size = new System.Drawing.Size(181, 20);
            this.T_SatXML.TabIndex = 7;
            // 
            // LB_SatXML
            // 
            this.LB_SatXML.Location = new System.Drawing.Point(10, 108);
            this.LB_SatXML.Name = "LB_SatXML";
            this.LB_SatXML.Size = new System.Drawing.Size(97, 13);
            this.LB_SatXML.TabIndex = 38;
            this.LB_SatXML.Text = "Satellites.xml";
            this.LB_SatXML.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // C_BoxTypeSoftware
            // 
            this.C_BoxTypeSoftware.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.C_BoxTypeSoftware.FormattingEnabled = true;
            this.C_BoxTypeSoftware.Location = new System.Drawing.Point(229, 19);
            this.C_BoxTypeSoftware.Name = "C_BoxTypeSoftware";
            this.C_BoxTypeSoftware.Size = new System.Drawing.Size(59, 21);
            this.C_BoxTypeSoftware.TabIndex = 4;
            this.C_BoxTypeSoftware.Visible = false;
            // 
            // C_BoxType
            // 
            this.C_BoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.C_BoxType.FormattingEnabled = true;
            this.C_BoxType.Location = new System.Drawing.Point(113, 19);
            this.C_BoxType.Name = "C_BoxType";
            this.C_BoxType.Size = new System.Drawing.Size(97, 21);
            this.C_BoxType.TabIndex = 3;
            // 
            // LB_BoxType
            // 
            this.LB_BoxType.Location = new System.Drawing.Point(5, 23);
            this.LB_BoxType.Name = "LB_BoxType";
            this.LB_BoxType.Size = new System.Drawing.Size(102, 13);
            this.LB_BoxType.TabIndex = 24;
            this.LB_BoxType.Text = "Typ";
            this.LB_BoxType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LB_ServicesPath
            // 
            this.LB_ServicesPath.Location = new System.Drawing.Point(5, 53);
            this.LB_ServicesPath.Name = "LB_ServicesPath";
            this.LB_ServicesPath.Size = new System.Drawing.Size(102, 13);
            this.LB_ServicesPath.TabIndex = 15;
            this.LB_ServicesPath.Text = "Servicepfad";
            this.LB_ServicesPath.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TB_ServicesPath
            // 
            this.TB_ServicesPath.Location = new System.Drawing.Point(113, 49);
            this.TB_ServicesPath.Name = "TB_ServicesPath";
            this.TB_ServicesPath.ReadOnly = true;
            this.TB_ServicesPath.Size = new System.Drawing.Size(181, 20);
            this.TB_ServicesPath.TabIndex = 5;
            // 
            // LB_BonquetPath
            // 
            this.LB_BonquetPath.Location = new System.Drawing.Point(5, 80);
            this.LB_BonquetPath.Name = "LB_BonquetPath";
            this.LB_BonquetPath.Size = new System.Drawing.Size(102, 13);
            this.LB_BonquetPath.TabIndex = 18;
            this.LB_BonquetPath.Text = "Bonquetpfad";
            this.LB_BonquetPath.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TB_BonquetPath
            // 
            this.TB_BonquetPath.Location = new System.Drawing.Point(113, 77);
            this.TB_BonquetPath.Name = "TB_BonquetPath";
            this.TB_BonquetPath.ReadOnly = true;
            this.TB_BonquetPath.Size = new System.Drawing.Size(181, 20);
            this.TB_BonquetPath.TabIndex = 6;
            // 
            // ComboBox1
            // 
            this.ComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox1.FormattingEnabled = true;
            this.ComboBox1.Location = new System.Drawing.Point(113, 19);
            this.ComboBox1.Name = "ComboBox1";
            this.ComboBox1.Size = new System.Drawing.Size(97, 21);
            this.ComboBox1.TabIndex = 27;
            // 
            // TextBox1
            // 
            this.TextBox1.Location = new System.Drawing.Point(113, 46);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.ReadOnly = true;
            this.TextBox1.Size = new System.Drawing.Size(180, 20);
            this.TextBox1.TabIndex = 23;
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(10, 22);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(92, 13);
            this.Label1.TabIndex = 26;
            this.Label1.Text = "Typ";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(9, 49);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(98, 13);
            this.Label2.TabIndex = 22;
            this.Label2.Text = "Piconpfad";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ComboBox2
            // 
            this.ComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox2.FormattingEnabled = true;
            this.ComboBox2.Location = new System.Drawing.Point(229, 19);
            this.ComboBox2.Name = "ComboBox2";
            this.ComboBox2.Size = new System.Drawing.Size(59, 21);
            this.ComboBox2.TabIndex = 26;
            this.ComboBox2.Visible = false;
            // 
            // ComboBox3
            // 
            this.ComboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox3.FormattingEnabled = true;
            this.ComboBox3.Items.AddRange(new object[] {
            "Sat",
            "Cable",
            "other"});
            this.ComboBox3.Location = new System.Drawing.Point(113, 19);
            this.ComboBox3.Name = "ComboBox3";
            this.ComboBox3.Size = new System.Drawing.Size(97, 21);
            this.ComboBox3.TabIndex = 25;
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(5, 23);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(102, 13);
            this.Label3.TabIndex = 24;
            this.Label3.Text = "Typ";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label5
            // 
            this.Label5.Location = new System.Drawing.Point(5, 53);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(102, 13);
            this.Label5.TabIndex = 15;
            this.Label5.Text = "Servicepfad";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TextBox2
            // 
            this.TextBox2.Location = new System.Drawing.Point(113, 49);
            this.TextBox2.Name = "TextBox2";
            this.TextBox2.ReadOnly = true;
            this.TextBox2.Size = new System.Drawing.Size(181, 20);
            this.TextBox2.TabIndex = 16;
            // 
            // Label7
            // 
            this.Label7.Location = new System.Drawing.Point(5, 80);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(102, 13);
            this.Label7.TabIndex = 18;
            this.Label7.Text = "Bonquetpfad";
            this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TextBox3
            // 
            this.TextBox3.Location = new System.Drawing.Point(113, 77);
            this.TextBox3.Name = "TextBox3";
            this.TextBox3.ReadOnly = true;
            this.TextBox3.Size = new System.Drawing.Size(181, 20);
            this.TextBox3.TabIndex = 19;
            // 
            // BW_TestConnection
            // 
            this.BW_TestConnection.WorkerReportsProgress = true;
            // 
            // FormOProfil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(380, 450);
            this.Controls.Add(this.TAB_Profile);
            this.Controls.Add(this.GB_BlackLine);
            this.Controls.Add(this.P_RemoveProfil);
            this.Controls.Add(this.P_AddProfil);
            this.Controls.Add(this.CB_Profil);
            this.Controls.Add(this.LB_Profile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormOProfil";
            this.Text = "FormProfil";
            ((System.ComponentModel.ISupportInitialize)(this.P_RemoveProfil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_AddProfil)).EndInit();
            this.TAB_Profile.ResumeLayout(false);
            this.TAB_Connections.ResumeLayout(false);
            this.TAB_Connections.PerformLayout();
            this.GB_HTTP.ResumeLayout(false);
            this.GB_HTTP.PerformLayout();
            this.GB_FTP.ResumeLayout(false);
            this.GB_FTP.PerformLayout();
            this.GB_NetworkType.ResumeLayout(false);
            this.GB_NetworkType.PerformLayout();
            this.GB_Telnet.ResumeLayout(false);
            this.GB_Telnet.PerformLayout();
            this.TAB_Path.ResumeLayout(false);
            this.GB_NetworkPicons.ResumeLayout(false);
            this.GB_NetworkPicons.PerformLayout();
            this.GB_NetworkDetails.ResumeLayout(false);
            this.GB_NetworkDetails.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal virtual System.Windows.Forms.GroupBox GB_BlackLine { get; set; }
        /// <summary>
        /// WithEvents-style property: the setter detaches Click from the previous picture box
        /// before attaching it to the new one, so reassigning never leaves a handler on an old
        /// control or attaches it twice.
        /// </summary>
        internal virtual System.Windows.Forms.PictureBox P_RemoveProfil
        {
            get
            {
                return withEventsField_P_RemoveProfil;
            }
            set
            {
                if (withEventsField_P_RemoveProfil != null)
                {
                    withEventsField_P_RemoveProfil.Click -= P_RemoveProfil_Click;
                }
                withEventsField_P_RemoveProfil = value;
                if (withEventsField_P_RemoveProfil != null)
                {
                    withEventsField_P_RemoveProfil.Click += P_RemoveProfil_Click;
                }
            }
        }
        private System.Windows.Forms.PictureBox withEventsField_P_RemoveProfil;
        internal virtual System.Windows.Forms.PictureBox P_AddProfil
        {
            get
            {
                return withEventsField_P_AddProfil;
            }
            set
            {
                if (withEventsField_P_AddProfil != null)
                {
                    withEventsField_P_AddProfil.Click -= P_AddProfil_Click;
                }
                withEventsField_P_AddProfil = value;
                if (withEventsField_P_AddProfil != null)
                {
                    withEventsField_P_AddProfil.Click += P_AddProfil_Click;
                }
            }
        }
        private System.Windows.Forms.PictureBox withEventsField_P_AddProfil;
        /// <summary>
        /// Two handlers are wired here: GotFocus saves the profile being left, and
        /// SelectedIndexChanged loads the newly chosen one.
        /// </summary>
        internal virtual System.Windows.Forms.ComboBox CB_Profil
        {
            get
            {
                return withEventsField_CB_Profil;
            }
            set
            {
                if (withEventsField_CB_Profil != null)
                {
                    withEventsField_CB_Profil.SelectedIndexChanged -= C_Profil_SelectedIndexChanged;
                    withEventsField_CB_Profil.GotFocus -= CB_Profil_GotFocus;
                }
                withEventsField_CB_Profil = value;
                if (withEventsField_CB_Profil != null)
                {
                    withEventsField_CB_Profil.SelectedIndexChanged += C_Profil_SelectedIndexChanged;
                    withEventsField_CB_Profil.GotFocus += CB_Profil_GotFocus;
                }
            }
        }
        private System.Windows.Forms.ComboBox withEventsField_CB_Profil;
        internal virtual System.Windows.Forms.Label LB_Profile { get; set; }
        internal virtual System.Windows.Forms.TabControl TAB_Profile { get; set; }
        internal virtual System.Windows.Forms.TabPage TAB_Connections { get; set; }
        internal virtual System.Windows.Forms.TabPage TAB_Path { get; set; }
        internal virtual System.Windows.Forms.GroupBox GB_HTTP { get; set; }
        /// <summary>
        /// Toggling SSL rewrites the HTTP port through C_SSLActive_CheckedChanged.
        /// </summary>
        internal virtual System.Windows.Forms.CheckBox C_SSLActive
        {
            get
            {
                return withEventsField_C_SSLActive;
            }
            set
            {
                if (withEventsField_C_SSLActive != null)
                {
                    withEventsField_C_SSLActive.CheckedChanged -= C_SSLActive_CheckedChanged;
                }
                withEventsField_C_SSLActive = value;
                if (withEventsField_C_SSLActive != null)
                {
                    withEventsField_C_SSLActive.CheckedChanged += C_SSLActive_CheckedChanged;
                }
            }
        }
        private System.Windows.Forms.CheckBox withEventsField_C_SSLActive;
        internal virtual System.Windows.Forms.CheckBox C_ProtectedInterface { get; set; }
        internal virtual System.Windows.Forms.TextBox TB_HTTPIP { get; set; }
        /// <summary>
        /// The HTTP, FTP and Telnet port boxes all share TB_Port_LostFocus, which tells them apart
        /// only through the sender.
        /// </summary>
        internal virtual System.Windows.Forms.TextBox TB_HTTPPort
        {
            get
            {
                return withEventsField_TB_HTTPPort;
            }
            set
            {
                if (withEventsField_TB_HTTPPort != null)
                {
                    withEventsField_TB_HTTPPort.LostFocus -= TB_Port_LostFocus;
                }
                withEventsField_TB_HTTPPort = value;
                if (withEventsField_TB_HTTPPort != null)
                {
                    withEventsField_TB_HTTPPort.LostFocus += TB_Port_LostFocus;
                }
            }
        }
        private System.Windows.Forms.TextBox withEventsField_TB_HTTPPort;
        internal virtual System.Windows.Forms.Label LB_HTTPPort { get; set; }
        internal virtual System.Windows.Forms.Label LB_HTTPIP { get; set; }
        internal virtual System.Windows.Forms.Button B_Check
        {
            get
            {
                return withEventsField_B_Check;
            }
            set
            {
                if (withEventsField_B_Check != null)
                {
                    withEventsField_B_Check.Click -= B_Check_Click;
                }
                withEventsField_B_Check = value;
                if (withEventsField_B_Check != null)
                {
                    withEventsField_B_Check.Click += B_Check_Click;
                }
            }
        }
        private System.Windows.Forms.Button withEventsField_B_Check;
        internal virtual System.Windows.Forms.GroupBox GB_FTP { get; set; }
        internal virtual System.Windows.Forms.TextBox TB_FTPIP { get; set; }
        internal virtual System.Windows.Forms.GroupBox GB_NetworkType { get; set; }
        internal virtual System.Windows.Forms.RadioButton RB_Active { get; set; }
        internal virtual System.Windows.Forms.RadioButton RB_Passive { get; set; }
        internal virtual System.Windows.Forms.TextBox TB_FTPPort
        {
            get
            {
                return withEventsField_TB_FTPPort;
            }
            set
            {
                if (withEventsField_TB_FTPPort != null)
                {
                    withEventsField_TB_FTPPort.LostFocus -= TB_Port_LostFocus;
                }
                withEventsField_TB_FTPPort = value;
                if (withEventsField_TB_FTPPort != null)
                {
                    withEventsField_TB_FTPPort.LostFocus += TB_Port_LostFocus;
                }
            }
        }
        private System.Windows.Forms.TextBox withEventsField_TB_FTPPort;
        internal virtual System.Windows.Forms.Label LB_FTPPort { get; set; }
        internal virtual System.Windows.Forms.TextBox TB_FTPPassword { get; set; }
        internal virtual System.Windows.Forms.Label LB_FTPIP { get; set; }
        internal virtual System.Windows.Forms.Label LB_FTPPassword { get; set; }
        internal virtual System.Windows.Forms.Label LB_FTPUserName { get; set; }
        internal virtual System.Windows.Forms.TextBox TB_FTPUserName { get; set; }
        internal virtual System.Windows.Forms.GroupBox GB_Telnet { get; set; }
        internal virtual System.Windows.Forms.TextBox TB_TelnetPassword { get; set; }
        internal virtual System.Windows.Forms.Label LB_TelnetPassword { get; set; }
        internal virtual System.Windows.Forms.TextBox TB_TelnetUserName { get; set; }
        internal virtual System.Windows.Forms.Label LB_TelnetUserName { get; set; }
        internal virtual System.Windows.Forms.TextBox TB_TelnetPort
        {
            get
            {
                return withEventsField_TB_TelnetPort;
            }
            set
            {
                if (withEventsField_TB_TelnetPort != null)
                {
                    withEventsField_TB_TelnetPort.LostFocus -= TB_Port_LostFocus;
                }
                withEventsField_TB_TelnetPort = value;
                if (withEventsField_TB_TelnetPort != null)
                {
                    withEventsField_TB_TelnetPort.LostFocus += TB_Port_LostFocus;
                }
            }
        }
        private System.Windows.Forms.TextBox withEventsField_TB_TelnetPort;
        internal virtual System.Windows.Forms.Label LB_TelnetPort { get; set; }
        internal virtual System.Windows.Forms.GroupBox GB_NetworkPicons { get; set; }
        internal virtual System.Windows.Forms.ComboBox C_PiconsType
        {
            get
            {
                return withEventsField_C_PiconsType;
            }
            set
            {
                if (withEventsField_C_PiconsType != null)
                {
                    withEventsField_C_PiconsType.SelectedIndexChanged -= C_PiconsType_SelectedIndexChanged;
                }
                withEventsField_C_PiconsType = value;
                if (withEventsField_C_PiconsType != null)
                {
                    withEventsField_C_PiconsType.SelectedIndexChanged += C_PiconsType_SelectedIndexChanged;
                }
            }
        }
        private System.Windows.Forms.ComboBox withEventsField_C_PiconsType;
        internal virtual System.Windows.Forms.TextBox TB_PiconsPath { get; set; }
        internal virtual System.Windows.Forms.Label LB_PiconsType { get; set; }
        internal virtual System.Windows.Forms.Label LB_PiconsPath { get; set; }
        internal virtual System.Windows.Forms.GroupBox GB_NetworkDetails { get; set; }
        internal virtual System.Windows.Forms.ComboBox C_BoxTypeSoftware
        {
            get
            {
                return withEventsField_C_BoxTypeSoftware;
            }
            set
            {
                if (withEventsField_C_BoxTypeSoftware != null)
                {
                    withEventsField_C_BoxTypeSoftware.SelectedIndexChanged -= C_BoxTypeSoftware_SelectedIndexChanged;
                }
                withEventsField_C_BoxTypeSoftware = value;
                if (withEventsField_C_BoxTypeSoftware != null)
                {
                    withEventsField_C_BoxTypeSoftware.SelectedIndexChanged += C_BoxTypeSoftware_SelectedIndexChanged;
                }
            }
        }
        private System.Windows.Forms.ComboBox withEventsField_C_BoxTypeSoftware;
        internal virtual System.Windows.Forms.ComboBox C_BoxType
        {
            get
            {
                return withEventsField_C_BoxType;
            }
            set
            {
                if (withEventsField_C_BoxType != null)
                {
                    withEventsField_C_BoxType.SelectedIndexChanged -= C_BoxType_SelectedIndexChanged;
                }
                withEventsField_C_BoxType = value;
                if (withEventsField_C_BoxType != null)
                {
                    withEventsField_C_BoxType.SelectedIndexChanged += C_BoxType_SelectedIndexChanged;
                }
            }
        }
        private System.Windows.Forms.ComboBox withEventsField_C_BoxType;
        internal virtual System.Windows.Forms.Label LB_BoxType { get; set; }
        internal virtual System.Windows.Forms.Label LB_ServicesPath { get; set; }
        internal virtual System.Windows.Forms.TextBox TB_ServicesPath { get; set; }
        internal virtual System.Windows.Forms.Label LB_BonquetPath { get; set; }
        internal virtual System.Windows.Forms.TextBox TB_BonquetPath { get; set; }
        internal virtual System.Windows.Forms.ComboBox ComboBox1 { get; set; }
        internal virtual System.Windows.Forms.TextBox TextBox1 { get; set; }
        internal virtual System.Windows.Forms.Label Label1 { get; set; }
        internal virtual System.Windows.Forms.Label Label2 { get; set; }
        internal virtual System.Windows.Forms.ComboBox ComboBox2 { get; set; }
        internal virtual System.Windows.Forms.ComboBox ComboBox3 { get; set; }
        internal virtual System.Windows.Forms.Label Label3 { get; set; }
        internal virtual System.Windows.Forms.Label Label5 { get; set; }
        internal virtual System.Windows.Forms.TextBox TextBox2 { get; set; }
        internal virtual System.Windows.Forms.Label Label7 { get; set; }
        internal virtual System.Windows.Forms.TextBox TextBox3 { get; set; }
        /// <summary>
        /// The worker raises DoWork on a pool thread, and ProgressChanged and RunWorkerCompleted on
        /// the thread that started it. Because of that, only the two latter handlers touch other
        /// forms' controls.
        /// </summary>
        internal virtual System.ComponentModel.BackgroundWorker BW_TestConnection
        {
            get
            {
                return withEventsField_BW_TestConnection;
            }
            set
            {
                if (withEventsField_BW_TestConnection != null)
                {
                    withEventsField_BW_TestConnection.RunWorkerCompleted -= BW_TestConnection_RunWorkerCompleted;
                    withEventsField_BW_TestConnection.ProgressChanged -= BW_TestConnection_ProgressChanged;
                    withEventsField_BW_TestConnection.DoWork -= BW_TestConnection_DoWork;
                }
                withEventsField_BW_TestConnection = value;
                if (withEventsField_BW_TestConnection != null)
                {
                    withEventsField_BW_TestConnection.RunWorkerCompleted += BW_TestConnection_RunWorkerCompleted;
                    withEventsField_BW_TestConnection.ProgressChanged += BW_TestConnection_ProgressChanged;
                    withEventsField_BW_TestConnection.DoWork += BW_TestConnection_DoWork;
                }
            }
        }
        private System.ComponentModel.BackgroundWorker withEventsField_BW_TestConnection;
        internal virtual System.Windows.Forms.TextBox T_SatXML { get; set; }
        internal virtual System.Windows.Forms.Label LB_SatXML { get; set; }
        internal virtual System.Windows.Forms.CheckBox CB_Multituner { get; set; }
        /// <summary>
        /// Opens the separate profile-creation dialog modally. Any new profile is added by that
        /// form, not here.
        /// </summary>
        private void P_AddProfil_Click(object sender, System.EventArgs e)
        {
            My.MyProject.Forms.FormProfil.ShowDialog();
        }

        /// <summary>
        /// Deletes the selected profile after an OK/Cancel confirmation. The matching settings
        /// entry is found by comparing the text before the first '†' of each stored entry with the
        /// combo box text. That profile's item is then removed from the eight open, save, export
        /// and import menus of FormMain, from the settings and from the combo box. Any exception is
        /// logged through FormMain.ErrorLog and reported with a localized message.
        /// </summary>
        private void P_RemoveProfil_Click(object sender, System.EventArgs e)
        {

            try
            {
                // "%P" in the localized prompt is replaced by the profile name, so a profile
                // called "Living" produces a prompt naming "Living".
                if (Interaction.MsgBox(My.MyProject.Forms.FormMain.Language.GetString("ProfilDelete").Replace("%P", CB_Profil.Text), MsgBoxStyle.OkCancel, My.MyProject.Forms.FormMain.Language.GetString("Delete")) == MsgBoxResult.Ok)
                {
                    for (int ni = 0; ni <= My.MySettingsProperty.Settings.networkprofiles.Count - 1; ni++)
                    {
                        // The check for the "Default" profile sits inside the loop, so when it
                        // applies it shows its notice on the first pass and leaves the loop
                        // without removing anything.
                        if (!Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(CB_Profil.SelectedItem, "Default", false))
                        {
                            if (My.MySettingsProperty.Settings.networkprofiles[ni].Split('†')[0] == Conversions.ToString(CB_Profil.SelectedItem))
                            {
                                // FormMain's menus are searched by item text. The index found in
                                // MI_OpenFile is then used to remove an item from seven other
                                // menus, which relies on all eight listing the profiles in the
                                // same order.
                                for (int i = 0; i <= My.MyProject.Forms.FormMain.MI_OpenFile.DropDownItems.Count - 1; i++)
                                {
                                    if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(My.MyProject.Forms.FormMain.MI_OpenFile.DropDownItems[i].Text, CB_Profil.SelectedItem, false))
                                    {
                                        My.MyProject.Forms.FormMain.MI_OpenFile.DropDownItems.RemoveAt(i);
                                        My.MyProject.Forms.FormMain.MI_SaveAs.DropDownItems.RemoveAt(i);
                                        My.MyProject.Forms.FormMain.MI_ExportPicons.DropDownItems.RemoveAt(i);
                                        My.MyProject.Forms.FormMain.MI_ImportPicons.DropDownItems.RemoveAt(i);
                                        My.MyProject.Forms.FormMain.TS_OpenFile.DropDownItems.RemoveAt(i);
                                        My.MyProject.Forms.FormMain.TS_SaveAs.DropDownItems.RemoveAt(i);
                                        My.MyProject.Forms.FormMain.TS_ExportPicons.DropDownItems.RemoveAt(i);
                                        My.MyProject.Forms.FormMain.TS_ImportPicons.DropDownItems.RemoveAt(i);
                                        break;
                                    }
                                }
                                // Removing shifts the later entries down one place, so the loop
                                // stops right after the match instead of carrying on with stale
                                // indexes.
                                My.MySettingsProperty.Settings.networkprofiles.RemoveAt(ni);
                                CB_Profil.Items.RemoveAt(CB_Profil.SelectedIndex);
                                // Selecting index 0 raises SelectedIndexChanged, which loads that
                                // profile into the form through C_Profil_SelectedIndexChanged.
                                CB_Profil.SelectedIndex = 0;
                                break;
                            }
                        }
                        else
                        {
                            Interaction.MsgBox(My.MyProject.Forms.FormMain.Language.GetString("DefaultDelete"), MsgBoxStyle.OkOnly, My.MyProject.Forms.FormMain.Language.GetString("DefaultDeleteTitle"));
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                My.MyProject.Forms.FormMain.ErrorLog("DeleteProfilError", ex.ToString());
                Interaction.MsgBox(My.MyProject.Forms.FormMain.Language.GetString("DeleteProfilError"), MsgBoxStyle.Critical, My.MyProject.Forms.FormMain.Language.GetString("Error"));
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// A new box type changes the service settings, so FormOptions recalculates the profile's
        /// service paths.
        /// </summary>
        private void C_BoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            My.MyProject.Forms.FormOptions.ProfilServiceUpdate();
        }

        /// <summary>
        /// Maps the chosen picon location to a fixed path on the receiver. Entries are compared
        /// with the localized labels, so the combo box must hold the same strings that Language
        /// returns. The path box is read-only for the four fixed locations and becomes editable
        /// only for "Other".
        /// </summary>
        private void C_PiconsType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Read-only is set first so that every choice except "Other" leaves the box locked,
            // including a selection that matches none of the labels, which also keeps the previous
            // path text.
            TB_PiconsPath.ReadOnly = true;
            if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(C_PiconsType.SelectedItem, My.MyProject.Forms.FormMain.Language.GetString("FLASH"), false))
            {
                TB_PiconsPath.Text = "/var/etc/picon/";
            }
            else if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(C_PiconsType.SelectedItem, My.MyProject.Forms.FormMain.Language.GetString("USB"), false))
            {
                TB_PiconsPath.Text = "/media/usb/picon/";
            }
            else if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(C_PiconsType.SelectedItem, My.MyProject.Forms.FormMain.Language.GetString("CF"), false))
            {
                TB_PiconsPath.Text = "/media/cf/picon/";
            }
            else if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(C_PiconsType.SelectedItem, My.MyProject.Forms.FormMain.Language.GetString("HDD"), false))
            {
                TB_PiconsPath.Text = "/media/hdd/picon/";
            }
            else if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(C_PiconsType.SelectedItem, My.MyProject.Forms.FormMain.Language.GetString("Other"), false))
            {
                TB_PiconsPath.ReadOnly = false;
                // "Other" restores the custom path kept by FormOptions instead of a fixed one.
                TB_PiconsPath.Text = My.MyProject.Forms.FormOptions.PiconPath;
            }
        }

        private void C_BoxTypeSoftware_SelectedIndexChanged(object sender, EventArgs e)
        {
            My.MyProject.Forms.FormOptions.ProfilServiceUpdate();
        }

        /// <summary>
        /// Saves the current profile as soon as the picker gets focus, before the user can pick
        /// another entry and the SelectedIndexChanged handler overwrites the fields.
        /// </summary>
        private void CB_Profil_GotFocus(object sender, EventArgs e)
        {
            My.MyProject.Forms.FormOptions.SaveProfil();
        }

        /// <summary>
        /// Loads the chosen profile into FormMain first and then has FormOptions copy it into the
        /// controls. SetProfil depends on LoadProfil having run.
        /// </summary>
        private void C_Profil_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            My.MyProject.Forms.FormMain.LoadProfil(Conversions.ToString(CB_Profil.SelectedItem));
            My.MyProject.Forms.FormOptions.SetProfil();
        }

        public bool RegexIP(string IP)
        {
            // Define Regular Expression for IP Adresses 0.0.0.0 - 999.999.999.999
            string strRegex = @"[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}";

            // Match IP Adress with Regular Expression
            if (Regex.IsMatch(IP, strRegex))
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// True only for a non-empty string made entirely of digits: "8080" gives true, while ""
        /// and "80a" give false. The empty case is tested separately because "^\d*$" by itself
        /// would match an empty string.
        /// </summary>
        public bool RegexNumber(string Number)
        {
            // Define Regular Expression for Number
            string strRegex = @"^\d*$";

            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Number, "", false) == 0)
            {
                return false;
            }

            // Match Number with Regular Expression
            if (Regex.IsMatch(Number, strRegex))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Validates any port box when it loses focus. A non-numeric value turns the box red and
        /// records its name in FormOptions.TBErrorName with TBError set. A later valid value clears
        /// that error only if the same box recorded it, so an error left by another box stays in
        /// place.
        /// </summary>
        private void TB_Port_LostFocus(object sender, EventArgs e)
        {
            if (RegexNumber(((TextBox)sender).Text))
            {
                ((TextBox)sender).BackColor = System.Drawing.Color.White;
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(My.MyProject.Forms.FormOptions.TBErrorName, ((TextBox)sender).Name, false) == 0)
                {
                    My.MyProject.Forms.FormOptions.TBError = false;
                    My.MyProject.Forms.FormOptions.TBErrorName = "";
                }
            }
            else
            {
                ((TextBox)sender).BackColor = System.Drawing.Color.Red;
                My.MyProject.Forms.FormOptions.TBError = true;
                My.MyProject.Forms.FormOptions.TBErrorName = ((TextBox)sender).Name;
                // The format message appears only when the Connections tab is already showing. The
                // handler then always switches to that tab and gives the bad box its focus back.
                if (TAB_Profile.SelectedIndex == 0)
                {
                    Interaction.MsgBox(My.MyProject.Forms.FormMain.Language.GetString("PortFormatError"), MsgBoxStyle.Information, My.MyProject.Forms.FormMain.Language.GetString("FormatError"));
                }
                TAB_Profile.SelectedIndex = 0;
                ((TextBox)sender).Focus();
            }
        }

        private void TB_Delay_LostFocus(object sender, EventArgs e)
        {
            if (RegexNumber(((TextBox)sender).Text))
            {
                ((TextBox)sender).BackColor = System.Drawing.Color.White;
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(My.MyProject.Forms.FormOptions.TBErrorName, ((TextBox)sender).Name, false) == 0)
                {
                    My.MyProject.Forms.FormOptions.TBError = false;
                    My.MyProject.Forms.FormOptions.TBErrorName = "";
                }
            }
            else
            {
                ((TextBox)sender).BackColor = System.Drawing.Color.Red;
                My.MyProject.Forms.FormOptions.TBError = true;
                My.MyProject.Forms.FormOptions.TBErrorName = ((TextBox)sender).Name;
                if (TAB_Profile.SelectedIndex == 0)
                {
                    Interaction.MsgBox(My.MyProject.Forms.FormMain.Language.GetString("PortFormatError"), MsgBoxStyle.Information, My.MyProject.Forms.FormMain.Language.GetString("FormatError"));
                }
                TAB_Profile.SelectedIndex = 0;
                ((TextBox)sender).Focus();
            }
        }

        /// <summary>
        /// Copies the form into Profile in the fixed slot order that TestConnection and SendCommand
        /// read by index, starts the worker, and opens the progress dialog modally.
        /// </summary>
        private void B_Check_Click(object sender, EventArgs e)
        {
            telnetError = false;
            Profile.Clear();

            Profile.Add(TB_FTPIP.Text);
            Profile.Add(TB_FTPPort.Text);
            // Slot 2 is passed to FtpClient.PassiveMode, so "Aktiv" maps to "false" and "Passive"
            // to "true".
            if (RB_Active.Checked)
            {
                Profile.Add("false");
            }
            else
            {
                Profile.Add("true");
            }
            Profile.Add(TB_FTPUserName.Text);
            Profile.Add(TB_FTPPassword.Text);

            Profile.Add(TB_HTTPIP.Text);
            Profile.Add(TB_HTTPPort.Text);

            if (C_SSLActive.Checked)
            {
                Profile.Add("https");
            }
            else
            {
                Profile.Add("http");
            }

            Profile.Add(TB_TelnetPort.Text);

            Profile.Add("1");
            // Slot 10 becomes "0" only when the software is E2 and the Telnet password is still
            // the designer's default text. Every other case gives "1".
            if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(C_BoxTypeSoftware.SelectedItem, Language.GetString("E2"), false))
            {
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(TB_TelnetPassword.Text, "dreambox", false) != 0)
                {
                    Profile.Add("1");
                }
                else
                {
                    Profile.Add("0");
                }
            }
            else
            {
                Profile.Add("1");
            }

            Profile.Add(TB_TelnetPassword.Text);
            Profile.Add(TB_TelnetUserName.Text);

            // Slot 13 is compared with Language.GetString("E2") in TestConnection and SendCommand
            // to pick the web page and the shell prompt.
            Profile.Add(Conversions.ToString(C_BoxTypeSoftware.SelectedItem));

            // Slot 14 is "1" for a password-protected web interface. TestConnection then sends
            // credentials with the HTTP request.
            if (C_ProtectedInterface.Checked)
            {
                Profile.Add("1");
            }
            else
            {
                Profile.Add("0");
            }

            // Test Connection
            BW_TestConnection.RunWorkerAsync(Profile);
            // The worker is started before ShowDialog because ShowDialog blocks. Its completion
            // event is queued to this UI thread, so it runs inside the dialog's message loop and
            // closes the dialog from there.
            My.MyProject.Forms.FormProgress.ProgressType = "TestConnection";
            My.MyProject.Forms.FormProgress.ShowDialog();

        }

        /// <summary>
        /// Opens the Telnet socket and reads until the login prompt arrives. A numeric address is
        /// parsed directly, anything else is resolved through DNS, and the first returned address
        /// is used. All received text is appended to Telnetlog.txt. Any failure shows the exception
        /// message and sets TelnetStatus: "LoginError" when telnetError was set because no "login"
        /// text arrived, otherwise "ConnectionError".
        /// </summary>
        public void TelnetConnect(string IP, int Port)
        {
            try
            {
                TelnetLog = null;
                TelnetStream = null;
                IPEndPoint ipepServer;
                if (RegexIP(IP))
                {
                    ipepServer = new IPEndPoint(IPAddress.Parse(IP), Port);
                }
                else
                {
                    // Use DNS to resolve the adress
                    IPHostEntry ihe = Dns.GetHostEntry(IP);
                    ipepServer = new IPEndPoint(ihe.AddressList[0], Port);
                }

                // Create a byte array to store received data
                byte[] buffer = new byte[256];
                RecvString = string.Empty;
                int size = 0;

                // Create Telnetlog
                TelnetStream = new FileStream(My.MySettingsProperty.Settings.bouqueteditorpath + @"/Logs/Telnetlog.txt", FileMode.Append);
                TelnetLog = new StreamWriter(TelnetStream);
                // Initialize connection
                Telnet = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // A blocking Receive throws after 10,000 ms without data. That exception is how
                // the read loop below ends when the expected prompt never arrives.
                Telnet.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 10000);
                // Connect
                Telnet.Connect(ipepServer);
                // Receive Hello Message
                size = Telnet.Receive(buffer);
                size = 0;
                try
                {
                    // Appends chunks until the peer closes (Receive returns 0) or the text ends
                    // with "login: ". The inner catch swallows the timeout so that the prompt
                    // check below still runs on whatever arrived.
                    while (true)
                    {
                        size = Telnet.Receive(buffer, buffer.Length, SocketFlags.None);
                        if (size == 0)
                        {
                            break;
                        }
                        RecvString = RecvString + Encoding.Default.GetString(buffer, 0, size);
                        if (RecvString.EndsWith(@"login: "))
                        {
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    var exTimeOut = ex;
                    ProjectData.ClearProjectError();
                }

                // An empty or unrelated reply marks a login failure and jumps to the outer catch,
                // which logs the text and sets the status.
                if (!RecvString.Contains("login"))
                {
                    telnetError = true;
                    throw new Exception();
                }
                // Write log file
                TelnetLog.Write(RecvString.Replace(" \b", ""));
                TelnetLog.Close();
                TelnetStream.Close();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                // Show all error
                Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly, null);

                // Write log file
                if (TelnetLog != null)
                {
                    TelnetLog.Write(RecvString.Replace(" \b", ""));
                    TelnetLog.Close();
                }
                if (TelnetStream != null)
                {
                    TelnetStream.Close();
                }

                // Set status to error
                if (telnetError)
                {
                    TelnetStatus = Language.GetString("LoginError");
                }
                else
                {
                    TelnetStatus = Language.GetString("ConnectionError");
                }
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Sends one line (Command followed by CRLF) over the open Telnet socket and, for the
        /// "username" and "password" steps, reads until the expected prompt. The default "command"
        /// type only sends. Received text is appended to the Telnet log. Any exception, including
        /// the ones thrown here on a missing prompt, sets TelnetStatus to "LoginError".
        /// </summary>
        public void SendCommand(string Command, string type = "command")
        {
            try
            {
                // Define byte array with command
                byte[] buffer = Encoding.Default.GetBytes(Command + "\r\n");
                // Create a byte array to store received data
                byte[] buf = new byte[256];
                int size = 0;
                int timeout = 0;
                RecvString = string.Empty;
                TelnetLog = null;
                TelnetStream = null;

                TelnetStream = new FileStream(My.MySettingsProperty.Settings.bouqueteditorpath + @"/Logs/Telnetlog.txt", FileMode.Append);
                TelnetLog = new StreamWriter(TelnetStream);



                // When the socket is not connected nothing is sent or read, and only an empty line
                // is written to the log.
                if (Telnet.Connected)
                {
                    // Send username or password or command
                    Telnet.Send(buffer, buffer.Length, SocketFlags.None);

                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(type, "username", false) == 0)
                    {

                        // E2 boxes end with a "# " shell prompt and others with "> ". Either way,
                        // reading stops at the prompt or at a "Password: " request.
                        if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Profile[13], Language.GetString("E2"), false) == 0)
                        {
                            try
                            {

                                while (true)
                                {
                                    size = Telnet.Receive(buf);
                                    if (size == 0)
                                    {
                                        break;
                                    }
                                    RecvString = RecvString + Encoding.Default.GetString(buf, 0, size);
                                    if (RecvString.EndsWith(@"Password: ") | RecvString.EndsWith(@"# "))
                                    {
                                        break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                var exRecvPassUser = ex;
                                ProjectData.ClearProjectError();
                            }
                            // A password request in the reply means the caller must send the
                            // password step next. A prompt without one means the user name alone
                            // was enough.
                            if (RecvString.Contains("Password"))
                            {
                                SendPassword = true;
                            }
                            else
                            {
                                SendPassword = false;
                            }
                        }
                        else
                        {
                            try
                            {
                                while (true)
                                {
                                    size = Telnet.Receive(buf);
                                    if (size == 0)
                                    {
                                        break;
                                    }
                                    RecvString = RecvString + Encoding.Default.GetString(buf, 0, size);
                                    if (RecvString.EndsWith(@"Password: ") | RecvString.EndsWith(@"> "))
                                    {
                                        break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                var exRecvNotE2 = ex;
                                ProjectData.ClearProjectError();
                            }

                            if (RecvString.Contains("Password"))
                            {
                                SendPassword = true;
                            }
                            else
                            {
                                SendPassword = false;
                            }
                        }
                    }
                    else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(type, "password", false) == 0)
                    {
                        // Reading stops at the shell prompt or at an "incorrect" reply. If the
                        // text has no prompt character ("#" for E2, ">" otherwise), the login is
                        // treated as failed.
                        if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Profile[13], Language.GetString("E2"), false) == 0)
                        {
                            try
                            {
                                while (true)
                                {
                                    timeout++;
                                    size = Telnet.Receive(buf);
                                    if (size == 0)
                                    {
                                        break;
                                    }
                                    RecvString = RecvString + Encoding.Default.GetString(buf, 0, size);
                                    if (RecvString.EndsWith(@"# ") | RecvString.Contains("incorrect"))
                                    {
                                        break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                var exRecvPassE2 = ex;
                                ProjectData.ClearProjectError();
                            }
                            if (!RecvString.Contains("#"))
                            {
                                telnetError = true;
                                // Throwing sends control to the outer catch, which writes the log
                                // and sets TelnetStatus to "LoginError". telnetError also keeps
                                // TestConnection from reporting "OK".
                                throw new Exception();
                            }
                        }
                        else
                        {
                            try
                            {
                                while (true)
                                {
                                    timeout++;
                                    size = Telnet.Receive(buf);
                                    if (size == 0)
                                    {
                                        break;
                                    }
                                    RecvString = RecvString + Encoding.Default.GetString(buf, 0, size);
                                    if (RecvString.EndsWith(@"> ") | RecvString.Contains("incorrect"))
                                    {
                                        break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                var exRecvPassNotE2 = ex;
                                ProjectData.ClearProjectError();
                            }
                            if (!RecvString.Contains(">"))
                            {
                                telnetError = true;
                                throw new Exception();
                            }
                        }
                    }

                }

                // After each call closes the writer and stream, the next call can open the same
                // file again in append mode.
                TelnetLog.Write(RecvString.Replace(" \b", "") + "\r\n");
                TelnetLog.Close();
                TelnetStream.Close();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (TelnetLog != null)
                {
                    TelnetLog.Write(RecvString.Replace(" \b", "") + "\r\n");
                    TelnetLog.Close();
                }
                if (TelnetStream != null)
                {
                    TelnetStream.Close();
                }
                TelnetStatus = Language.GetString("LoginError");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Runs on the worker thread and checks the three protocols in turn, updating the progress
        /// text before each one. The FTP and HTTP checks catch their own exceptions and set
        /// "ConnectionError". The Telnet step logs in with slot 12 and, if asked, slot 11, then
        /// disconnects. A failure in any check leaves the other checks running.
        /// </summary>
        public void TestConnection(List<string> profile)
        {
            // Delete Telnetlog
            if (System.IO.File.Exists(My.MySettingsProperty.Settings.bouqueteditorpath + @"/Logs/Telnetlog.txt"))
            {
                // The Telnet log is deleted first, so after the test it holds only this run's
                // conversation.
                System.IO.File.Delete(My.MySettingsProperty.Settings.bouqueteditorpath + @"/Logs/Telnetlog.txt");
            }

            // Check FTP Connection
            BW_TestConnection.ReportProgress(0, Language.GetString("CheckFTPConnection"));
            try
            {
                FtpClient ftpClient1 = new FtpClient();
                ftpClient1.PassiveMode = Conversions.ToBoolean(profile[2]);
                // The ftptimeout setting is passed both to Connect and to Login here, and again
                // below as the HTTP request timeout.
                ftpClient1.Connect(Conversions.ToInteger(My.MySettingsProperty.Settings.ftptimeout), profile[0], Conversions.ToInteger(profile[1]));
                ftpClient1.Login(Conversions.ToInteger(My.MySettingsProperty.Settings.ftptimeout), profile[3], profile[4]);
                if (ftpClient1.IsConnected == true)
                {
                    FTPStatus = Language.GetString("OK");
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                FTPStatus = Language.GetString("ConnectionError");
                ProjectData.ClearProjectError();
            }

            // Check HTTP Connection
            BW_TestConnection.ReportProgress(0, Language.GetString("CheckHTTPConnection"));
            try
            {
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(profile[13], Language.GetString("E2"), false) == 0)
                {
                    CertificateOverride certOverride = new CertificateOverride();
                    // Override certificate
                    ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(certOverride.RemoteCertificateValidationCallback);

                    HttpWebRequest request = (HttpWebRequest)System.Net.WebRequest.Create(profile[7] + "://" + profile[5] + ":" + profile[6] + "/web/subservices");
                    if (Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(profile[14]) == 1)
                    {
                        request.Credentials = new System.Net.NetworkCredential(profile[3], profile[4]);
                    }
                    request.Timeout = Conversions.ToInteger(My.MySettingsProperty.Settings.ftptimeout);

                    System.IO.Stream Stream1 = request.GetResponse().GetResponseStream();


                    System.IO.StreamReader Stream = new System.IO.StreamReader(Stream1, System.Text.Encoding.UTF8);

                    XmlDocument Document = new XmlDocument();
                    Document.LoadXml(Stream.ReadToEnd());

                    XmlNode BouquetNode = null;
                    // If the reply has no e2servicelist/e2service node, BouquetNode is null and
                    // the next line throws. The catch below then reports "ConnectionError".
                    BouquetNode = Document.SelectSingleNode("e2servicelist/e2service");

                    string Supported = BouquetNode["e2servicename"].InnerXml;
                    // Only a non-empty first service name counts as success. An empty name leaves
                    // HTTPStatus untouched.
                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Supported, "", false) != 0)
                    {
                        HTTPStatus = Language.GetString("OK");
                    }
                }
                else
                {
                    CertificateOverride certOverride = new CertificateOverride();
                    // Override certificate
                    ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(certOverride.RemoteCertificateValidationCallback);

                    HttpWebRequest request = (HttpWebRequest)System.Net.WebRequest.Create(profile[7] + "://" + profile[5] + ":" + profile[6] + "/cgi-bin/streaminfo");
                    if (Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(profile[14]) == 1)
                    {
                        request.Credentials = new System.Net.NetworkCredential(profile[3], profile[4]);
                    }
                    request.Timeout = Conversions.ToInteger(My.MySettingsProperty.Settings.ftptimeout);

                    System.IO.Stream Stream1 = request.GetResponse().GetResponseStream();


                    System.IO.StreamReader Stream = new System.IO.StreamReader(Stream1, System.Text.Encoding.UTF8);
                    string line = "";

                    // ReadLine returns null on an empty body. The VB string compare treats null as
                    // "", so an empty body does not count as "OK".
                    line = Stream.ReadLine();
                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(line, "", false) != 0)
                    {
                        HTTPStatus = Language.GetString("OK");
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                HTTPStatus = Language.GetString("ConnectionError");
                ProjectData.ClearProjectError();
            }

            // Check Telnet Connection
            BW_TestConnection.ReportProgress(0, Language.GetString("CheckTelnetConnection"));
            // Telnet uses the FTP host from slot 0 and the Telnet port from slot 8. The user name
            // in slot 12 is sent first. The password in slot 11 follows only if the box asked for
            // one.
            TelnetConnect(profile[0], Conversions.ToInteger(profile[8]));
            SendCommand(profile[12], "username");
            if (SendPassword == true)
            {
                SendCommand(profile[11], "password");
            }
            // "OK" is set only after both Telnet steps passed and the socket is still open. On
            // failure, the error status set inside TelnetConnect or SendCommand stays in place.
            if ((!telnetError) && (Telnet != null) && (Telnet.Connected == true))
            {
                TelnetStatus = Language.GetString("OK");
            }
            if ((Telnet != null) && (Telnet.Connected == true))
            {
                Telnet.Disconnect(false);
            }
        }

        /// <summary>
        /// Passes the Profile list from RunWorkerAsync to TestConnection on the worker thread. An
        /// uncaught exception reaches RunWorkerCompleted as e.Error.
        /// </summary>
        private void BW_TestConnection_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            TestConnection((List<string>)e.Argument);
        }

        /// <summary>
        /// Runs on the UI thread, so it can update the progress dialog's label with the message
        /// passed to ReportProgress.
        /// </summary>
        private void BW_TestConnection_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            My.MyProject.Forms.FormProgress.LB_Details.Text = Conversions.ToString(e.UserState);
        }

        /// <summary>
        /// Closes the progress dialog first, then shows either the worker's unhandled error or the
        /// three status lines.
        /// </summary>
        private void BW_TestConnection_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            My.MyProject.Forms.FormProgress.Close();
            if (e.Error != null)
            {
                Interaction.MsgBox(e.Error.Message, MsgBoxStyle.Critical, null);
                return;
            }
            var statusMsg = "FTP Connection: " + FTPStatus + "\r\nHTTP Connection: " + HTTPStatus + "\r\nTelnet Connection: " + TelnetStatus + "\r\n";
            Interaction.MsgBox(statusMsg, MsgBoxStyle.Information, null);
        }

        /// <summary>
        /// Language can only be taken from FormMain here, once FormMain exists, which is why it is
        /// not set in the constructor.
        /// </summary>
        private void FormOProfil_Load(object sender, EventArgs e)
        {
            Language = My.MyProject.Forms.FormMain.Language;
        }

        /// <summary>
        /// Switches the HTTP port to the standard port for the chosen scheme, 443 with SSL and 80
        /// without, replacing any custom port typed before.
        /// </summary>
        private void C_SSLActive_CheckedChanged(object sender, EventArgs e)
        {
            if (C_SSLActive.Checked)
            {
                TB_HTTPPort.Text = (443).ToString();
            }
            else
            {
                TB_HTTPPort.Text = (80).ToString();
            }
        }
        #endregion

    }
}
