/*
 * Sends control requests to the receiver's web interface and opens the stream window. BoxRequest
 * builds the URL from the profile fields httpType, HTTPIP and HTTPPort. It takes the E2 path when
 * BoxType is "E2" and the E1 path otherwise. The power items, ReloadAfterUpload and Zap differ
 * only in the paths they pass. The grid zap and stream items read the current row's reference
 * through RowReference and do nothing when no row is current.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using BouquetEditorSuite.My;

namespace BouquetEditorSuite
{
    public partial class FormMain
    {
        // ================================================================
        // Receiver web interface: box control, zap, reload after upload
        // ================================================================

        /// <summary>
        /// Sends one request to the profile's web interface (httpType://HTTPIP:HTTPPort), E2's path
        /// or, for E1, E1's path; a failure goes to the error log and the ConnectionError message.
        /// </summary>
        public bool BoxRequest(string E2Path, string E1Path)
        {
            try
            {
                // The certificate callback is set on ServicePointManager, which applies
                // process-wide, before the request is created. An https profile therefore goes
                // through CertificateOverride's check.
                var co = new CertificateOverride();
                ServicePointManager.ServerCertificateValidationCallback = co.RemoteCertificateValidationCallback;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(httpType + "://" + HTTPIP + ":" + HTTPPort + (Operators.CompareString(BoxType, "E2", false) == 0 ? E2Path : E1Path));
                // HTTPAuth "1" sends the FTP user name and password as credentials, and any other
                // number sends none. A non-numeric value throws into the catch.
                if (Conversions.ToDouble(HTTPAuth) == 1)
                {
                    request.Credentials = new NetworkCredential(FTPUserName, FTPPassword);
                }
                // The ftptimeout setting is used as the request timeout in milliseconds.
                request.Timeout = Conversions.ToInteger(MySettingsProperty.Settings.ftptimeout);
                // The response body is not read. Success only means GetResponse returned; an error
                // status or a timeout raises an exception and yields false.
                request.GetResponse().Close();
                return true;
            }
            catch (Exception ex)
            {
                ErrorLog("BoxControlError", ex.ToString());
                Interaction.MsgBox(Language.GetString("ConnectionError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                return false;
            }
        }

        private void MI_Restart_Click(object sender, EventArgs e)
        {
            BoxRequest("/web/powerstate?newstate=2", "/cgi-bin/admin?command=reboot");
        }

        private void MI_GuiRestart_Click(object sender, EventArgs e)
        {
            BoxRequest("/web/powerstate?newstate=3", "/cgi-bin/admin?command=restart");
        }

        private void MI_Standby_Click(object sender, EventArgs e)
        {
            BoxRequest("/web/powerstate?newstate=5", "/cgi-bin/admin?command=standby");
        }

        private void MI_DeepStandby_Click(object sender, EventArgs e)
        {
            BoxRequest("/web/powerstate?newstate=1", "/cgi-bin/admin?command=shutdown");
        }

        /// <summary>After an upload (FormOService): reload the lists, or restart the GUI with CB_HardReset.</summary>
        public void ReloadAfterUpload()
        {
            if (MyProject.Forms.FormOService.C_AutoReload.Checked)
            {
                if (MyProject.Forms.FormOService.CB_HardReset.Checked)
                {
                    BoxRequest("/web/powerstate?newstate=3", "/cgi-bin/admin?command=restart");
                }
                else
                {
                    BoxRequest("/web/servicelistreload?mode=0", "/cgi-bin/reloadSettings");
                }
            }
        }

        /// <summary>The selected row's service reference ("1_0_19_..."), as MakeReference builds it.</summary>
        private string RowReference(DataGridView View)
        {
            // Requires a current, data-bound row; the callers check CurrentRow for null first.
            DataRow row = ((DataRowView)View.CurrentRow.DataBoundItem).Row;
            return MakeReference((row["servicetype"] + ":" + row["serviceid"] + ":" + row["transponderid"] + ":" + row["networkid"] + ":" + row["namespace"]).Split(':'));
        }

        private void Zap(string Reference)
        {
            // Converts the stored reference to the receiver's form, so "1_0_19_..." becomes
            // "1:0:19:...:" with a trailing colon.
            string Ref = Reference.Replace("_", ":") + ":";
            BoxRequest("/web/zap?sRef=" + Ref, "/cgi-bin/zapTo?path=" + Ref);
        }

        private void MI_ServiceZapChannel_Click(object sender, EventArgs e)
        {
            if (ViewService.CurrentRow != null)
                Zap(RowReference(ViewService));
        }

        private void MI_BouquetZap_Click(object sender, EventArgs e)
        {
            if (ViewBouquet.CurrentRow != null)
                Zap(RowReference(ViewBouquet));
        }

        // ================================================================
        // Stream
        // ================================================================

        private void Stream(string Reference, string ChannelName)
        {
            // An open stream window is closed first, so Show runs with the new Reference and
            // ChannelName.
            if (Application.OpenForms["FormStream"] != null)
                MyProject.Forms.FormStream.Close();
            MyProject.Forms.FormStream.Reference = Reference;
            MyProject.Forms.FormStream.ChannelName = ChannelName;
            MyProject.Forms.FormStream.Show();
        }

        private void MI_ServiceStream_Click(object sender, EventArgs e)
        {
            // The service grid passes its name column, the bouquet grid its channelname column.
            if (ViewService.CurrentRow != null)
                Stream(RowReference(ViewService), Conversions.ToString(((DataRowView)ViewService.CurrentRow.DataBoundItem)["name"]));
        }

        private void MI_BouquetStream_Click(object sender, EventArgs e)
        {
            if (ViewBouquet.CurrentRow != null)
                Stream(RowReference(ViewBouquet), Conversions.ToString(((DataRowView)ViewBouquet.CurrentRow.DataBoundItem)["channelname"]));
        }

        // ================================================================
        // Tray
        // ================================================================

        private void NI_Tray_MouseClick(object sender, MouseEventArgs e)
        {
            // A left click brings the shown window to the front; a double click hides or shows it.
            if (e.Button == MouseButtons.Left && Visible)
                Activate();
        }
    }
}
