/*
 * Drives the settings dialog through its OK and Cancel buttons on a fresh AppSettings and checks
 * which inputs reach the object. The asserted defaults, such as 1 and 5, come from AppSettings.
 */
using System.Windows.Forms;
using Obsalin;
using Xunit;

public class SettingTests
{
    private static AppSettings Edit(DialogResult button)
    {
        var cfg = new AppSettings();
        using (var dialog = new FrmShopeeCoIdXSetting(cfg))
        {
            // Show creates the live controls, and PerformClick does nothing on a button that can't
            // be selected, as on a form never shown.
            dialog.Show();
            dialog.txtFilterUrls.Text = "http://a/items\r\nhttp://b/items";
            dialog.numIntervalDetailMax.Value = 9;
            dialog.chkIsSaveOnlyHasPhone.Checked = true;
            ((Button)(button == DialogResult.OK ? dialog.AcceptButton : dialog.CancelButton)).PerformClick();
        }
        return cfg;
    }

    [Fact]
    public void OkKeepsTheInputsInTheSettings()
    {
        var cfg = Edit(DialogResult.OK);
        Assert.Equal("http://a/items\r\nhttp://b/items", cfg.FilterUrls);
        Assert.Equal(9, cfg.IntervalDetailMax);
        Assert.True(cfg.IsSaveOnlyHasPhone);
        Assert.Equal(1, cfg.IntervalListMin);
    }

    [Fact]
    public void CancelLeavesTheSettingsAsTheyWere()
    {
        var cfg = Edit(DialogResult.Cancel);
        Assert.Equal("", cfg.FilterUrls);
        Assert.Equal(5, cfg.IntervalDetailMax);
        Assert.False(cfg.IsSaveOnlyHasPhone);
    }
}
