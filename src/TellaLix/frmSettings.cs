/*
 * Settings window that shows and edits the credentials, notification, password and language
 * options. Values move from the registry into Properties.Settings and on to the controls. Save
 * writes the edits back through LicenceHelper, which updates the registry and returns the value
 * for the setting. Loading a .sel file fills the three credential keys the same way. Saving first
 * clears the cached licence, so the next GetLicence call picks up the new keys.
 */
using KeePass.Resources;
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using TellaLix.Helper;
using System.Windows.Forms.VisualStyles;
using SelbeNor.Helper;
using System.Diagnostics;
using System.IO;
using SelbeNor.Model;
using SecureExchangesSDK.Helpers;
using SelbeNor.Resources;
using Properties = SelbeNor.Properties;

namespace TellaLix
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Sets the culture from the registry, or else from the default setting, and then relabels
        /// the controls. It must run after InitializeComponent has created them.
        /// </summary>
        public void InitializeCulture()
        {
            string cultString = LicenceHelper.GetFromRegistry(LicenceHelper.UILanguage);
            if (string.IsNullOrEmpty(cultString))
            {
                cultString = Properties.Settings.Default.Culture;
            }
            Language.Culture = new System.Globalization.CultureInfo(cultString);
            chkGetNotify.Text = Language.GetNotify;
            chkSetPassword.Text = Language.SetPassword;
            lblLanguage.Text = Language.UiLanguage;
            lblSerial.Text = Language.SerialNumber;
            lblApiUser.Text = Language.ApiUser;
            lblApiPassword.Text = Language.Api_password;
            btnCancel.Text = Language.Cancel;
            btnLoadSetting.Text = Language.LoadSettings;
            btnSave.Text = Language.SaveSettings;
           

        }
        public frmSettings()
        {
            InitializeComponent();
            InitializeCulture();
        }

        private void frmSettings_Load(object sender, EventArgs e)
        {
            RefreshData();

            // Opens the activation page in the default browser when the registry has not been
            // marked as registered.
            if (!LicenceHelper.IsRegistryAlreadySet())
                Process.Start("https://www.safe-courier.example/activate-safe-courier-and-keepass.aspx");
        }

        private void RefreshData()
        {
            EndPointHelper.UpdateAndValidateEndPoint();
            // Copies the registry into Properties.Settings before the controls below read those
            // settings; the returned flag is not needed here.
            LicenceHelper.IsRegistryAlreadySet();
            txtApiPassword.Text = Properties.Settings.Default.APIKey;
            txtApiUser.Text = Properties.Settings.Default.UserKey;
            txtSerial.Text = Properties.Settings.Default.Serial;
            chkGetNotify.Checked = Properties.Settings.Default.GetNotify;
            txtEndpoint.Text = Properties.Settings.Default.EndPoint;
            chkSetPassword.Checked = Properties.Settings.Default.SetPassword;
            // Selects the stored culture only if it is one of the two listed items; otherwise no
            // item is selected.
            cmbCulture.SelectedItem = Properties.Settings.Default.Culture;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Clears the cached licence first, so the credentials saved below replace it on the
            // next GetLicence call.
            LicenceHelper.ResetLicence();

            Properties.Settings.Default.APIKey = LicenceHelper.SaveToRegistry<string>(LicenceHelper.APIKey, txtApiPassword.Text);
            Properties.Settings.Default.UserKey = LicenceHelper.SaveToRegistry<string>(LicenceHelper.UserKey, txtApiUser.Text);
            Properties.Settings.Default.Serial = LicenceHelper.SaveToRegistry<string>(LicenceHelper.SerialKey, txtSerial.Text);
            Properties.Settings.Default.GetNotify = LicenceHelper.SaveToRegistry<bool>(LicenceHelper.GetNotifyKey, chkGetNotify.Checked);
            // The endpoint goes only to Properties.Settings, not to the registry.
            Properties.Settings.Default.EndPoint = txtEndpoint.Text;
            Properties.Settings.Default.SetPassword = LicenceHelper.SaveToRegistry<bool>(LicenceHelper.SetPassword, chkSetPassword.Checked);
            string newUi = (string)cmbCulture.SelectedItem;
            // Only the two listed cultures reach the registry. An empty selection or any other
            // text sets fr-CA in the settings and leaves the registry language unchanged.
            if (newUi == "fr-CA" || newUi == "en-CA")
            {
                Properties.Settings.Default.Culture = LicenceHelper.SaveToRegistry<string>(LicenceHelper.UILanguage, newUi);
            }
            else
            {
                Properties.Settings.Default.Culture = "fr-CA";
            }
            Properties.Settings.Default.Save();

            // Hiding keeps this form instance alive. New label text appears only when
            // InitializeCulture runs again in a new form.
            this.Hide();

        }

        private bool LoadSettingFile()
        {
            bool res = false;

            OpenFileDialog openFile = new OpenFileDialog();
            DialogResult dr = openFile.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // The extension comparison is case-sensitive, so ".SEL" is ignored.
                if (Path.GetExtension(openFile.FileName) == ".sel")
                {
                    // Expects base64 XML of TellaLix.Licence with GUID attributes. This differs
                    // from the encrypted JSON that LicenceHelper.LoadLicenceFile reads.
                    var licence = File.ReadAllText(openFile.FileName).XmlDeserializeFromBase64String<Licence>();
                    if (licence != null)
                    {
                        Properties.Settings.Default.APIKey = LicenceHelper.SaveToRegistry<string>(LicenceHelper.APIKey, licence.ApiKey.ToString());
                        Properties.Settings.Default.UserKey = LicenceHelper.SaveToRegistry<string>(LicenceHelper.UserKey, licence.UserKey.ToString());
                        Properties.Settings.Default.Serial = LicenceHelper.SaveToRegistry<string>(LicenceHelper.SerialKey, licence.Serial.ToString());
                        Properties.Settings.Default.Save();
                        res = true;
                        // Refreshes the text boxes so the newly stored keys show at once.
                        RefreshData();
                    }
                }
            }

            return res;


        }

        private void btnLoadSetting_Click(object sender, EventArgs e)
        {
            LoadSettingFile();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving; values already written by an earlier save stay in place.
            this.Hide();
        }
    }
}
