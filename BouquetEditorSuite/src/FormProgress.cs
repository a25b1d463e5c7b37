using System;

namespace BouquetEditorSuite
{
	public partial class FormProgress
	{
		public FormProgress()
		{
			// The caller sets ProgressType before ShowDialog. A worker started by the caller closes
			// the form when it completes; only "DownloadFiles" starts its work here.
			Shown += FormProgress_Shown;
			InitializeComponent();
		}
		public string ProgressType;

		private void FormProgress_Shown(object sender, EventArgs e)
		{
			if (ProgressType == "DownloadFiles")
			{
				My.MyProject.Forms.FormMain.DownLoadData();
			}
		}
	}
}
