// A short host example: does the host program's part for one account.
using System.Windows.Forms;
using Obsalin;
using Obsalin.Shared;

static class Program
{
    static void Main()
    {
        var menu = new FlowLayoutPanel { Dock = DockStyle.Fill };
        var frmMenu = new Form { Width = 400, Height = 100 };
        frmMenu.Controls.Add(menu);
        // The plug-in gets one account and the menu form, and its Name then titles the menu
        // window.
        var plugin = new AppPlugin(new Account { Id = 1, Code = "demo", Name = "Demo account" }, frmMenu);
        frmMenu.Text = plugin.Name();
        AddButton(menu, "Start", () => plugin.Start());
        AddButton(menu, "Stop", plugin.Stop);
        AddButton(menu, "Reset count", plugin.ResetCount);
        // The plug-in's form opens as a second window, while Application.Run ties the program's
        // lifetime to the menu form, so closing the menu ends the program.
        plugin.PluginForm().Show();
        Application.Run(frmMenu);
    }

    static void AddButton(Control menu, string text, System.Action click)
    {
        var button = new Button { Text = text, AutoSize = true };
        button.Click += (s, e) => click();
        menu.Controls.Add(button);
    }
}
