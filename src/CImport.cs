/*
 * Lets the user pick a card-set archive and passes it, opened, to the import form. The file
 * extension searched for depends on the current card type. A file ending in that extension plus
 * ".pw" is a password-protected outer zip: its first entry is extracted into the work directory
 * with the entered password, and that extracted file becomes the zip to import. The import zip's
 * first entry must be a directory, whose name becomes the card set name given to CImportForm.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Ionic.Zip;

namespace ImageFlashProject
{
    class CImport
    {
		Form m_parent;

		public CImport(Form parent)
		{
			m_parent = parent;
		}

		public void import()
		{
			string searchExt;
			if (CSetting.Instance.m_cardType == CARD_TYPE.IMAGE)
			{
				searchExt = CCommon.GetImageCardSetZipExtention();
			}
			else
			{
				searchExt = CCommon.GetTextCardSetZipExtention();
			}

			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "カードセット(*" + searchExt + ",*" + searchExt +
							".pw)|*" + searchExt + ";*" + searchExt + ".pw";
			dialog.Multiselect = false;
			dialog.Title = "インポートするファイルを指定して下さい";

			if(dialog.ShowDialog() == DialogResult.OK)
			{
				// Repaints the parent window once the file dialog has closed.
				m_parent.Refresh();

				string strZipFileName = null;
				if (dialog.FileName.EndsWith(searchExt + ".pw"))
				{
					// The archive is closed on every way out, so its file is not left open.
					ZipFile encryptZip = null;
					try {
						encryptZip =
							ZipFile.Read(dialog.FileName, new ReadOptions { Encoding = System.Text.Encoding.GetEncoding("shift-jis") });

						CPasswordForm form = new CPasswordForm();
						form.ShowDialog();
						// An empty password ends the import without a message; the finally block
						// still disposes the outer archive.
						if (form.GetPassword() == "")
						{
							return;
						}

						encryptZip[0].ExtractWithPassword(
							CCommon.GetWorkDirFullPath(), form.GetPassword());

						// The inner zip is looked for in the work directory under the outer file
						// name minus its last extension, so a chosen "name.ext.pw" yields
						// "name.ext".
						strZipFileName = CCommon.GetWorkDirFullPath() + Path.DirectorySeparatorChar +
							Path.GetFileNameWithoutExtension(dialog.FileName);
					}
					catch (Exception)
					{
                        // Any failure here (reading the outer zip, the password form or
                        // extraction) is reported as a wrong password.
                        string error = Properties.Resources.StrIllegalPassword;
						CMessage.Error(error);
						return;
					}
					finally
					{
						if (encryptZip != null)
						{
							encryptZip.Dispose();
						}
					}
				}
				else
				{
					strZipFileName = dialog.FileName;
				}

				ZipFile zip = null;
				try {
					zip =
						ZipFile.Read(strZipFileName, new ReadOptions { Encoding = System.Text.Encoding.GetEncoding("shift-jis") });
					// A directory entry name ends in '/', e.g. "Animals/" gives the card set name
					// "Animals"; any other first entry is rejected as an import error.
					string entryName = zip[0].FileName;
					if (entryName[entryName.Length - 1] != '/')
					{
                        string error = Properties.Resources.StrImportFileError;
						CMessage.Error(error);
						return;
					}
					string cardSetName = entryName.Remove(entryName.Length - 1);

					// The archive stays open while the modal import form runs and is disposed only
					// after the form closes.
					CImportForm form = new CImportForm(cardSetName, zip);
					form.ShowDialog();
				}
				catch (Exception)
				{
					string error = Properties.Resources.StrImportFileError;
					CMessage.Error(error);
				}
				finally
				{
					if (zip != null)
					{
						zip.Dispose();
					}
				}
			}

		}



    }
}
