/*
 * Wraps one Account as a host plugin and routes the host's start, stop and counter-reset calls to
 * the account's working form.
 */
using System.Threading.Tasks;
using Obsalin.Shared;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;
        public readonly FrmTemplate FrmTemplate;
        public readonly FrmShopeeCoIdX FrmPlugin;

        public AppPlugin(Account account, dynamic frmMenu)
        {
            Account = account;
            // Built before FrmTemplate because the template receives it.
            FrmPlugin = new FrmShopeeCoIdX(account, frmMenu);
            FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
        }

        public string Name()
        {
            var separator = Module1.ALLEBEX("뽓", 1697169274);
            // Joins Code, a fixed separator from ALLEBEX, then Id.
            return Account.Code + separator + Account.Id;
        }

        public FrmTemplate PluginForm()
        {
            return FrmTemplate;
        }

        public void Stop()
        {
            FrmPlugin.Close();
        }

        public void ResetCount()
        {
            FrmPlugin.ResetCount();
        }

        public async Task Start()
        {
            // Runs synchronously, so the returned task is already complete.
            FrmPlugin.Start();
        }
    }
}
