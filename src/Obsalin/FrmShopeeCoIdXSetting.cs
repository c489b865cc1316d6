/*
 * The constructor copies every setting into its input after the controls exist. The close handler
 * copies each input back, casting the numbers from decimal to int.
 */
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>
    /// Edits one AppSettings: its constructor shows the values, OK writes every input back into
    /// the same object, Cancel leaves it as it was.
    /// </summary>
    public partial class FrmShopeeCoIdXSetting
    {
        /// <summary>
        /// This is the caller's object, not a copy, so OK changes the settings the working form
        /// reads during a run.
        /// </summary>
        private readonly AppSettings cfg;

        public FrmShopeeCoIdXSetting(AppSettings cfg)
        {
            this.cfg = cfg;
            // Creates the inputs, so it must run before any value is copied into them.
            InitializeComponent();
            txtUsername.Text = cfg.Username;
            txtPassword.Text = cfg.Password;
            txtPhoneFormat.Text = cfg.PhoneFormat;
            txtFilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            chkIsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            // A NumericUpDown throws ArgumentOutOfRangeException for a value outside its Minimum
            // and Maximum.
            numIntervalListMin.Value = cfg.IntervalListMin;
            numIntervalListMax.Value = cfg.IntervalListMax;
            numIntervalNextPageMin.Value = cfg.IntervalNextPageMin;
            numIntervalNextPageMax.Value = cfg.IntervalNextPageMax;
            numIntervalDetailMin.Value = cfg.IntervalDetailMin;
            numIntervalDetailMax.Value = cfg.IntervalDetailMax;
            txtFilterUrls.Text = cfg.FilterUrls;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Closing in any other way, Cancel included, writes nothing.
            if (DialogResult == DialogResult.OK)
            {
                cfg.Username = txtUsername.Text;
                cfg.Password = txtPassword.Text;
                cfg.PhoneFormat = txtPhoneFormat.Text;
                cfg.FilterPhoneInitial = txtFilterPhoneInitial.Text;
                cfg.IsSaveOnlyHasPhone = chkIsSaveOnlyHasPhone.Checked;
                cfg.IntervalListMin = (int)numIntervalListMin.Value;
                cfg.IntervalListMax = (int)numIntervalListMax.Value;
                cfg.IntervalNextPageMin = (int)numIntervalNextPageMin.Value;
                cfg.IntervalNextPageMax = (int)numIntervalNextPageMax.Value;
                cfg.IntervalDetailMin = (int)numIntervalDetailMin.Value;
                cfg.IntervalDetailMax = (int)numIntervalDetailMax.Value;
                cfg.FilterUrls = txtFilterUrls.Text;
            }
            // Called after the write-back, so FormClosed handlers already see the new settings.
            base.OnFormClosed(e);
        }
    }
}
