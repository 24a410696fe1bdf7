/*
 * Shows an about dialog whose version label prefers an installed version recorded under the local
 * machine registry and otherwise falls back to Application.ProductVersion. It first reads the
 * default value of an InstalledVersion subkey with the standard registry API. If that yields
 * nothing, it asks RegistryHelper.GetRegKey32 for a value named InstalledVersion. An exception in
 * either attempt leaves the product version.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using QuoteSys.Helper_Classes;

namespace QuoteSys
{
	public partial class AboutForm : Form
	{
        public AboutForm()
		{
			InitializeComponent();

			mIconBox.Image = Icon.ToBitmap();

			string version = Application.ProductVersion;
			bool success = false;
			RegistryKey local = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software").OpenSubKey("HF_Technologies");
			try
			{
				if (local != null)
				{
					RegistryKey oqs = local.OpenSubKey("OQS 2.0");
					if (oqs != null)
					{
						RegistryKey ins = oqs.OpenSubKey("InstalledVersion");
						if (ins != null)
						{
							object o = ins.GetValue("");
							ins.Close();
							if (o != null)
							{
								version = o.ToString();
								success = true;
							}
						}
						oqs.Close();
					}
					local.Close();
				}
			}
			catch
			{
				version = Application.ProductVersion;
			}

			// Runs when any key was missing or the default value was null, as well as after an
			// exception in the first lookup.
			if (!success)
			{
				try
				{
					version = RegistryHelper.GetRegKey32(RegistryHelper.HKEY_LOCAL_MACHINE, @"SOFTWARE\HF_Technologies\OQS 2.0\", "InstalledVersion");
				}
				catch
				{
					version = Application.ProductVersion;
				}
			}

			mAppVersionLbl.Text = "v. " + version;
		}
		
		private void mCloseBtn_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
