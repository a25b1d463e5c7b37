using System;
using System.Drawing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using BouquetEditorSuite.My;

namespace BouquetEditorSuite
{
	public partial class FormVolumeBar
	{
		/// <summary>
		/// Reads Skins/&lt;infobarskin&gt;/HD|SD/skin.xml like LoadInfobar and LoadEPGBar: the images
		/// "VolumeBarBG" (image, size), "VolumeBar" and "Mute" (image, location, size) and
		/// skin/main@opacity.
		/// The SD skin is used when the player is narrower than the HD background.
		/// </summary>
		public void LoadVolumeBar()
		{
			try
			{
				string SkinPath = MySettingsProperty.Settings.bouqueteditorpath + "/Skins/" + MySettingsProperty.Settings.infobarskin + "/";
				var SkinXml = new System.Xml.XmlDocument();
				SkinXml.XmlResolver = null;
				SkinXml.Load(SkinPath + "HD/skin.xml");
				SkinType = "HD";
				System.Xml.XmlNode Node = SkinXml.SelectSingleNode("skin/image[@name='VolumeBarBG']");
				string[] Split = Node.Attributes.GetNamedItem("size").InnerText.Split(';');
				HDSize = Split[0];
				if (MyProject.Forms.FormStream.Width < Conversions.ToDouble(Split[0]))
				{
					SkinXml.Load(SkinPath + "SD/skin.xml");
					SkinType = "SD";
					Node = SkinXml.SelectSingleNode("skin/image[@name='VolumeBarBG']");
					SDSize = Node.Attributes.GetNamedItem("size").InnerText.Split(';')[0];
				}
				Node = SkinXml.SelectSingleNode("skin/main");
				MaxOpacity = Node.Attributes.GetNamedItem("opacity").InnerText;
				// The background sits at 0;0 like the InfoBar and EPGBar images, so it has no location.
				Node = SkinXml.SelectSingleNode("skin/image[@name='VolumeBarBG']");
				P_VolumeBarBG.Image = Image.FromFile(SkinPath + SkinType + "/" + Node.Attributes.GetNamedItem("image").InnerText);
				Split = Node.Attributes.GetNamedItem("size").InnerText.Split(';');
				P_VolumeBarBG.Size = new Size(Conversions.ToInteger(Split[0]), Conversions.ToInteger(Split[1]));
				P_VolumeBar.Parent = P_VolumeBarBG;
				SetSkinImage(P_VolumeBar, SkinXml.SelectSingleNode("skin/image[@name='VolumeBar']"), SkinPath);
				// MaxSize is the full bar (100%); the bar's own width can change to show the volume.
				MaxSize = P_VolumeBar.Size;
				SetSkinImage(P_Mute, SkinXml.SelectSingleNode("skin/image[@name='Mute']"), SkinPath);
				Size = new Size(Math.Max(P_VolumeBarBG.Right, P_Mute.Right), Math.Max(P_VolumeBarBG.Bottom, P_Mute.Bottom));
			}
			catch (Exception ex)
			{
				MyProject.Forms.FormMain.ErrorLog("InfoBarSkinError", ex.ToString());
				Interaction.MsgBox(MyProject.Forms.FormMain.Language.GetString("InfoBarSkinError"), MsgBoxStyle.Critical, MyProject.Forms.FormMain.Language.GetString("Error"));
			}
		}

		private void SetSkinImage(System.Windows.Forms.PictureBox Box, System.Xml.XmlNode Node, string SkinPath)
		{
			Box.Image = Image.FromFile(SkinPath + SkinType + "/" + Node.Attributes.GetNamedItem("image").InnerText);
			string[] Split = Node.Attributes.GetNamedItem("location").InnerText.Split(';');
			Box.Location = new Point(Conversions.ToInteger(Split[0]), Conversions.ToInteger(Split[1]));
			Split = Node.Attributes.GetNamedItem("size").InnerText.Split(';');
			Box.Size = new Size(Conversions.ToInteger(Split[0]), Conversions.ToInteger(Split[1]));
		}
	}
}
