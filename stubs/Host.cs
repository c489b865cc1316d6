/*
 * Stand-in for the host program's plug-in contract (the host is not here): only the members that
 * the plug-in calls.
 */
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin.Shared
{
    public interface IPlugin2
    {
        string Name();
        FrmTemplate PluginForm();
        Task Start();
        void Stop();
        void ResetCount();
    }

    public class Account
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }

    /// <summary>The host's frame around a plug-in: shows the plug-in's form docked inside it.</summary>
    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, dynamic frmMenu, Form plugin)
        {
            Text = account.Name;
            ClientSize = plugin.Size;
            StartPosition = FormStartPosition.CenterScreen;
            plugin.TopLevel = false;
            plugin.FormBorderStyle = FormBorderStyle.None;
            plugin.Dock = DockStyle.Fill;
            Controls.Add(plugin);
            plugin.Show();
        }
    }
}
