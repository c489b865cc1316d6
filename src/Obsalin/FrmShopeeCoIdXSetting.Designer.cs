using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmShopeeCoIdXSetting : UIEditForm
    {
        public static string Marker01() => "x0509044b82x15f1dxe1ab6044af672d";
        public static string Marker02() => "x7804ef730b35ax39fe7bfd1c888befc";
        public static string Marker03() => "x00e36x41294ba2b6aea59345346xe6c";
        public static string Marker04() => "aae3bcc11dcb7ecaa7580ccbd6f9a2dc";
        public static string Marker05() => "d1112835314cbd6b1ba49b8c7990f55b";
        public static string Marker06() => "xd59c76deebd0d4df98bf347fb1c3e44";
        public static string Marker07() => "xb2a2350c92c75eece997c71xaxa1cx6";
        public static string Marker08() => "x17ac50f317b5add9x3cf26fb951d16f";
        public static string Marker09() => "x9a8e60xc9x7c44228d883960d5d9b6e";
        public static string Marker10() => "x287aedad0be292282a4d2d7bf76d703";
        public static string Marker11() => "xaaa937ddx159f8ad3decax5aa1c2bf3";
        public static string Marker12() => "df0b59795881cf4ea1a8389636f84323";
        public static string Marker13() => "x4f48e90a7exdfaxf3xea8eabx1x4411";
        public static string Marker14() => "xbed38a8e160709e238910110axa86d7";
        public static string Marker15() => "xd7fd971914dxb4b9ade771ac784x72x";
        public static string Marker16() => "xb40b0806fa9e569bd90454xxedf560e";
        public static string Marker17() => "bd22e224e885f8de829cd284823fc6f1";
        public static string Marker18() => "x205x590x6bafd6be75bcxae0266b3da";

        internal readonly TextBox txtUsername = new TextBox();
        internal readonly TextBox txtPassword = new TextBox { UseSystemPasswordChar = true };
        internal readonly TextBox txtPhoneFormat = new TextBox();
        internal readonly TextBox txtFilterPhoneInitial = new TextBox();
        internal readonly CheckBox chkIsSaveOnlyHasPhone = new CheckBox();
        internal readonly NumericUpDown numIntervalListMin = new NumericUpDown();
        internal readonly NumericUpDown numIntervalListMax = new NumericUpDown();
        internal readonly NumericUpDown numIntervalNextPageMin = new NumericUpDown();
        internal readonly NumericUpDown numIntervalNextPageMax = new NumericUpDown();
        internal readonly NumericUpDown numIntervalDetailMin = new NumericUpDown();
        internal readonly NumericUpDown numIntervalDetailMax = new NumericUpDown();
        internal readonly TextBox txtFilterUrls = new TextBox { Multiline = true, Height = 120, ScrollBars = ScrollBars.Both, WordWrap = false };

        private void InitializeComponent()
        {
            Text = "Setting";
            ClientSize = new System.Drawing.Size(520, 520);
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            var inputs = new (string Label, Control Input)[]
            {
                ("Username", txtUsername), ("Password", txtPassword), ("Phone format", txtPhoneFormat),
                ("Phone initials (a,b)", txtFilterPhoneInitial), ("Save only with phone", chkIsSaveOnlyHasPhone),
                ("List interval min (s)", numIntervalListMin), ("List interval max (s)", numIntervalListMax),
                ("Next page interval min (s)", numIntervalNextPageMin), ("Next page interval max (s)", numIntervalNextPageMax),
                ("Detail interval min (s)", numIntervalDetailMin), ("Detail interval max (s)", numIntervalDetailMax),
                ("Filter URLs (one a line)", txtFilterUrls)
            };
            foreach (var (label, input) in inputs)
            {
                input.Dock = DockStyle.Fill;
                if (input is NumericUpDown number)
                    number.Maximum = int.MaxValue;
                table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
                table.Controls.Add(input);
            }
            Controls.Add(table);
            table.BringToFront();
        }
    }
}
