/*
 * UI tests of the settings dialog, its menu item and the endpoint choice, driven through real
 * WinForms controls looked up by name. Each test writes the registry values it depends on before
 * building frmSettings, because the registry and the static Settings.Default are shared by every
 * test, and the assembly attribute below runs all tests of this assembly one at a time. Saving and
 * cancelling are checked through the form's visibility and then through what the registry and the
 * reloaded settings hold.
 */
using KeePass.Plugins;
using SelbeNor.Helper;
using System.Linq;
using System.Windows.Forms;
using TellaLix;
using TellaLix.Helper;
using Xunit;
using Settings = SelbeNor.Properties.Settings;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelbeNor.Tests
{
    public class SettingsDialogTests
    {
        /// <summary>
        /// The EndPoint setting's declared default, expected when the registry holds a non-http
        /// address even though the setting holds a valid one.
        /// </summary>
        private const string DefaultEndPoint = "https://www.safe-courier.example/_API/0216/0216.asmx";

        // Under Mono, the first-use branch of frmSettings_Load cannot open a browser: the dialog starts registered.
        private static frmSettings OpenDialog()
        {
            LicenceHelper.SaveToRegistry(LicenceHelper.IsAlreayRegistred, true);
            frmSettings form = new frmSettings();
            // Shown, so whatever Load does has run before a test reads or clicks the fields.
            form.Show();
            return form;
        }

        private static T Field<T>(Form form, string name) where T : Control
        {
            // Looks only at the form's direct children; an unknown name gives null, and the cast
            // passes the null through.
            return (T)form.Controls[name];
        }

        [Fact]
        public void ToolsMenuItemOpensTheSettingsDialog()
        {
            LicenceHelper.SaveToRegistry(LicenceHelper.IsAlreayRegistred, true);
            SelbeNorExt plugin = new SelbeNorExt();
            // Any menu type other than Main gets no item.
            Assert.Null(plugin.GetMenuItem(PluginMenuType.Entry));
            ToolStripMenuItem item = plugin.GetMenuItem(PluginMenuType.Main);
            Assert.Equal("Safe Courier settings", item.Text);

            item.PerformClick();

            // The dialog is not modal, so it is found in Application.OpenForms; Single also
            // asserts that exactly one is open.
            using (frmSettings form = Application.OpenForms.OfType<frmSettings>().Single())
                Assert.True(form.Visible);
        }

        [Fact]
        public void OpeningShowsTheRegistryValuesInTheUiLanguage()
        {
            LicenceHelper.SaveToRegistry(LicenceHelper.UserKey, "user-1");
            LicenceHelper.SaveToRegistry(LicenceHelper.APIKey, "password-1");
            LicenceHelper.SaveToRegistry(LicenceHelper.SerialKey, "serial-1");
            LicenceHelper.SaveToRegistry(LicenceHelper.GetNotifyKey, true);
            LicenceHelper.SaveToRegistry(LicenceHelper.UILanguage, "fr-CA");
            LicenceHelper.SaveToRegistry(LicenceHelper.EndPoint, "https://localhost/api.asmx");

            using (frmSettings form = OpenDialog())
            {
                Assert.Equal("user-1", Field<TextBox>(form, "txtApiUser").Text);
                Assert.Equal("password-1", Field<TextBox>(form, "txtApiPassword").Text);
                Assert.Equal("serial-1", Field<TextBox>(form, "txtSerial").Text);
                Assert.True(Field<CheckBox>(form, "chkGetNotify").Checked);
                Assert.Equal("https://localhost/api.asmx", Field<TextBox>(form, "txtEndpoint").Text);
                // The registry's fr-CA UI language gives the French caption.
                Assert.Equal("Annuler", Field<Button>(form, "btnCancel").Text);
            }
        }

        [Theory]
        [InlineData("en-CA", "fr-CA", "Cancel")]
        [InlineData("", "fr-CA", "Annuler")]
        public void UiLanguageComesFromTheRegistryElseFromTheSetting(string registry, string setting, string cancel)
        {
            // The registry value wins when it is not empty; only the empty row falls back to
            // Settings.Default.Culture.
            LicenceHelper.SaveToRegistry(LicenceHelper.UILanguage, registry);
            Settings.Default.Culture = setting;

            // Never shown, so the language is already applied when the form is built.
            using (frmSettings form = new frmSettings())
                Assert.Equal(cancel, Field<Button>(form, "btnCancel").Text);
        }

        [Theory]
        [InlineData("https://localhost/registry.asmx", "http://localhost/setting.asmx", "https://localhost/registry.asmx")]
        [InlineData("", "http://localhost/setting.asmx", "http://localhost/setting.asmx")]
        [InlineData("ftp://localhost/registry", "http://localhost/setting.asmx", DefaultEndPoint)]
        public void EndPointIsAnHttpAddressElseTheDefault(string registry, string setting, string expected)
        {
            LicenceHelper.SaveToRegistry(LicenceHelper.EndPoint, registry);
            Settings.Default.EndPoint = setting;

            // Rows: a valid https registry value wins, an empty one keeps the http setting, and
            // ftp is replaced by the default.
            EndPointHelper.UpdateAndValidateEndPoint();

            Assert.Equal(expected, Settings.Default.EndPoint);
        }

        [Fact]
        public void SaveWritesRegistryAndSettingsThenHides()
        {
            using (frmSettings form = OpenDialog())
            {
                Field<TextBox>(form, "txtApiUser").Text = "user-2";
                Field<TextBox>(form, "txtApiPassword").Text = "password-2";
                Field<TextBox>(form, "txtSerial").Text = "serial-2";
                Field<CheckBox>(form, "chkGetNotify").Checked = false;
                Field<CheckBox>(form, "chkSetPassword").Checked = true;
                Field<ComboBox>(form, "cmbCulture").SelectedItem = "en-CA";

                Field<Button>(form, "btnSave").PerformClick();

                Assert.False(form.Visible);
            }
            Assert.Equal("user-2", LicenceHelper.GetFromRegistry(LicenceHelper.UserKey));
            Assert.Equal("password-2", LicenceHelper.GetFromRegistry(LicenceHelper.APIKey));
            Assert.Equal("serial-2", LicenceHelper.GetFromRegistry(LicenceHelper.SerialKey));
            Assert.False(LicenceHelper.GetFromRegistryBool(LicenceHelper.GetNotifyKey));
            Assert.True(LicenceHelper.GetFromRegistryBool(LicenceHelper.SetPassword));
            Assert.Equal("en-CA", LicenceHelper.GetFromRegistry(LicenceHelper.UILanguage));
            // Reload rereads the persisted settings, so these checks pass only if Save wrote them,
            // not just set them in memory.
            Settings.Default.Reload();
            Assert.Equal("user-2", Settings.Default.UserKey);
            Assert.Equal("password-2", Settings.Default.APIKey);
            Assert.Equal("serial-2", Settings.Default.Serial);
            Assert.True(Settings.Default.SetPassword);
            Assert.Equal("en-CA", Settings.Default.Culture);
        }

        [Fact]
        public void SaveWithoutAKnownLanguageFallsBackToFrench()
        {
            LicenceHelper.SaveToRegistry(LicenceHelper.UILanguage, "en-CA");
            using (frmSettings form = OpenDialog())
            {
                // Leaves no language chosen in the combo box.
                Field<ComboBox>(form, "cmbCulture").SelectedIndex = -1;

                Field<Button>(form, "btnSave").PerformClick();
            }
            // With no choice the setting falls back to fr-CA, while the registry keeps its earlier
            // en-CA value.
            Assert.Equal("fr-CA", Settings.Default.Culture);
            Assert.Equal("en-CA", LicenceHelper.GetFromRegistry(LicenceHelper.UILanguage));
        }

        [Fact]
        public void CancelHidesAndSavesNothing()
        {
            LicenceHelper.SaveToRegistry(LicenceHelper.UserKey, "user-3");
            using (frmSettings form = OpenDialog())
            {
                Field<TextBox>(form, "txtApiUser").Text = "changed";

                Field<Button>(form, "btnCancel").PerformClick();

                Assert.False(form.Visible);
            }
            // The setting also still holds user-3, so the typed value reached neither store.
            Assert.Equal("user-3", LicenceHelper.GetFromRegistry(LicenceHelper.UserKey));
            Assert.Equal("user-3", Settings.Default.UserKey);
        }
    }
}
