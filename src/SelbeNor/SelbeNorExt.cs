/*
 * A KeePass plug-in that adds a settings item only to the main plug-in menu; each click opens a
 * new, modeless frmSettings window.
 */
using KeePass.Plugins;
using System.Windows.Forms;
using TellaLix;

namespace SelbeNor
{
    public sealed class SelbeNorExt : Plugin
    {
        public override ToolStripMenuItem GetMenuItem(PluginMenuType t)
        {
            if (t != PluginMenuType.Main)
                return null;
            ToolStripMenuItem settings = new ToolStripMenuItem("Safe Courier settings");
            settings.Click += (sender, e) => new frmSettings().Show();
            return settings;
        }
    }
}
