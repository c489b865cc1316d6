/*
 * The plug-in's working form: shows one AppSession and runs the lead collection in the background.
 * The run reads the listing pages of each FilterUrls line, reads each item's seller, filters and
 * formats the phone, and hands new lists to the session, which the form shows when they change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obsalin.Shared;

namespace Obsalin
{
    public class FrmShopeeCoIdX : Form
    {
        /// <summary>
        /// The background run and the UI share this object: the run writes lists and counters here,
        /// and the UI reads them on timer ticks.
        /// </summary>
        public readonly AppSession Session;
        private readonly Random random = new Random();
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true };
        private readonly TextBox logs = new TextBox { Dock = DockStyle.Bottom, Height = 150, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        private readonly Label status = new Label { AutoSize = true };
        private readonly NumericUpDown targetLimit = new NumericUpDown { Maximum = int.MaxValue };
        /// <summary>
        /// Ticks on the UI thread every 500 ms, and that is how the background run's changes reach
        /// the controls.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 500 };
        /// <summary>
        /// Holds the Session.LastUpdate stamp that the controls last showed.
        /// </summary>
        private DateTime shownUpdate;

        public FrmShopeeCoIdX(Account account, dynamic frmMenu)
        {
            Session = new AppSession(account.Code, account.Name, new AppSettings());
            Text = account.Name;
            Size = new System.Drawing.Size(800, 500);
            targetLimit.Value = Session.TargetLimit;
            targetLimit.ValueChanged += (s, e) => Session.TargetLimit = (int)targetLimit.Value;
            var setting = new Button { Text = "Setting", AutoSize = true };
            // The dialog edits Session.Cfg in place. A running collection reads the intervals and
            // filters again for each page and item, but it reads FilterUrls only when a run
            // starts.
            setting.Click += (s, e) => { using (var dialog = new FrmShopeeCoIdXSetting(Session.Cfg)) dialog.ShowDialog(); };
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            top.Controls.AddRange(new Control[] { setting, new Label { Text = "Target limit", AutoSize = true }, targetLimit, status });
            Controls.AddRange(new Control[] { grid, logs, top });
            timer.Tick += (s, e) => { if (Session.LastUpdate != shownUpdate) ShowSession(); };
            Disposed += (s, e) => timer.Dispose();
            timer.Start();
            ShowSession();
        }

        public void ResetCount()
        {
            Session.JmlInsert = 0;
            Session.JmlUpdate = 0;
            Session.JmlIgnored = 0;
            ShowSession();
        }

        /// <summary>Starts a run in the background and returns at once; does nothing while one runs.</summary>
        public void Start()
        {
            if (Session.IsProcessing)
                return;
            // Set on the caller's thread before the task starts, so a second Start right after
            // this already sees it; Run clears it in its finally block.
            Session.IsProcessing = true;
            Task.Run(() => Run());
        }

        private void ShowSession()
        {
            // Recorded before reading, so a change the run makes while the controls are drawn
            // carries a newer stamp and is redrawn on the next tick.
            shownUpdate = Session.LastUpdate;
            grid.DataSource = Session.Results;
            logs.Lines = Session.Logs.Select(l => l.Time.ToString("HH:mm:ss") + " " + l.Text).ToArray();
            status.Text = $"{Session.LastProcess}   Insert: {Session.JmlInsert}  Update: {Session.JmlUpdate}  Ignored: {Session.JmlIgnored}";
        }

        /// <summary>A closed form stops the run, and so does reaching the target limit.</summary>
        private bool IsDone() => IsDisposed || Session.Results.Count >= Session.TargetLimit;

        private void Run()
        {
            try
            {
                // Gives one target per non-blank line. Splitting on both CR and LF leaves empty
                // pieces for CRLF endings and blank lines, and the filter drops them, so a URL, an
                // empty line and another URL give two targets.
                Session.Targets = Session.Cfg.FilterUrls.Split('\r', '\n').Select(l => l.Trim()).Where(l => l != "")
                    .Select(l => new LeadTarget { Url = l }).ToList();
                if (Session.Targets.Count == 0)
                    AddLog("No FilterUrls in the settings");
                foreach (var target in Session.Targets.TakeWhile(t => !IsDone()))
                {
                    try
                    {
                        // An error inside one target, such as a refused connection or unreadable
                        // JSON, is logged and the next target runs.
                        RunTarget(target);
                    }
                    catch (Exception ex)
                    {
                        AddLog("Target " + target.Url + " failed: " + ex.Message);
                    }
                }
            }
            finally
            {
                AddLog("Finished: " + Session.Results.Count + " leads");
                // Cleared last, after the Finished log, so a caller waiting on this flag already
                // sees the final log and results.
                Session.IsProcessing = false;
            }
        }

        private void RunTarget(LeadTarget target)
        {
            var cfg = Session.Cfg;
            // Pages count from 1 for each target and stop when a page returns no items or IsDone
            // turns true.
            for (Session.Page = 1; !IsDone(); Session.Page++)
            {
                // Adds page as the first or a further query parameter: /items becomes
                // /items?page=2, and /items?q=motor becomes /items?q=motor&page=2.
                var url = target.Url + (target.Url.Contains("?") ? "&" : "?") + "page=" + Session.Page;
                AddLog("Reading page " + Session.Page + ": " + url);
                // The page must be a JSON object whose data is an array. A download, parse or cast
                // error leaves this method and ends the target in Run.
                var items = (JArray)JObject.Parse(Download(url))["data"];
                Wait(cfg.IntervalListMin, cfg.IntervalListMax);
                if (items.Count == 0)
                    return;
                foreach (var item in items.TakeWhile(i => !IsDone()))
                {
                    // The absolute path replaces the page URL's path and query but keeps its
                    // scheme, host and port, so user_id 101 read from /items?page=1 leads to
                    // /api/users/101 on the same host.
                    ReadItem(item, new Uri(new Uri(url), "/api/users/" + item["user_id"]));
                    Wait(cfg.IntervalDetailMin, cfg.IntervalDetailMax);
                }
                if (!IsDone())
                    Wait(cfg.IntervalNextPageMin, cfg.IntervalNextPageMax);
            }
        }

        private void ReadItem(JToken item, Uri userUrl)
        {
            AddLog("Reading seller " + item["user_id"] + " of " + item["title"]);
            OlxUserData user;
            string phone;
            try
            {
                // A failed download, bad JSON, or a null body or data object throws here, and the
                // item counts as ignored instead of ending the target.
                user = JsonConvert.DeserializeObject<OlxUser>(Download(userUrl.ToString())).data;
                phone = user.phone ?? "";
            }
            catch (Exception ex)
            {
                Ignore(item, "seller can't be read: " + ex.Message);
                return;
            }
            var digits = new string(phone.Where(char.IsDigit).ToArray());
            // Strips a leading country code 62 or trunk 0 from the digits. For example,
            // 0812-3456-7890 gives digits 081234567890 and national 81234567890, and +62 21
            // 5550123 gives 215550123.
            var national = digits.StartsWith("62") ? digits.Substring(2) : digits.StartsWith("0") ? digits.Substring(1) : digits;
            var cfg = Session.Cfg;
            // Prefixes are split on commas and semicolons, so "9, 8;" gives 9 and 8; an empty list
            // applies no prefix filter.
            var initials = cfg.FilterPhoneInitial.Split(',', ';').Select(i => i.Trim()).Where(i => i != "").ToList();
            // A missing phone is checked first, when IsSaveOnlyHasPhone is set, and then the
            // prefixes are checked against the national number, so 215550123 fails prefixes 9 and
            // 8. A saved lead keys on the seller id. Its phone is the raw text when PhoneFormat is
            // empty, or else PhoneFormat plus the national number, so +62 and 81234567890 give
            // +6281234567890.
            if (cfg.IsSaveOnlyHasPhone && phone == "")
                Ignore(item, "seller has no phone");
            else if (initials.Count > 0 && !initials.Any(national.StartsWith))
                Ignore(item, "phone " + phone + " starts with none of " + cfg.FilterPhoneInitial);
            else
                Save(new Lead
                {
                    Id = user.id.ToString(),
                    Name = user.name,
                    Phone = string.IsNullOrEmpty(cfg.PhoneFormat) ? phone : cfg.PhoneFormat + national,
                    Title = (string)item["title"],
                    Url = (string)item["url"]
                });
        }

        private void Ignore(JToken item, string why)
        {
            Session.JmlIgnored++;
            AddLog("Ignored " + item["title"] + ": " + why);
        }

        private void Save(Lead lead)
        {
            // Works on a copy so the list the grid is bound to isn't changed from this background
            // thread; SetData swaps the new list in, and the timer rebinds it.
            var results = new List<Lead>(Session.Results);
            // A second item from the same seller replaces the earlier lead at its position and
            // counts as an update.
            if (Session.ListIds.Contains(lead.Id))
            {
                results[results.FindIndex(l => l.Id == lead.Id)] = lead;
                Session.JmlUpdate++;
            }
            else
            {
                results.Add(lead);
                Session.ListIds.Add(lead.Id);
                Session.JmlInsert++;
            }
            Session.SetData(results, Session.Logs);
            AddLog("Saved " + lead.Name + " " + lead.Phone);
        }

        private void AddLog(string text)
        {
            Session.LastProcess = text;
            // Each log line builds a new list and stamps LastUpdate through SetData, so every log
            // also makes the next timer tick redraw.
            Session.SetData(Session.Results, new List<Log>(Session.Logs) { new Log { Time = DateTime.Now, Text = text } });
        }

        /// <summary>
        /// Sleeps a whole number of seconds from min to max inclusive, since Random.Next excludes
        /// its upper bound. Min 1 and max 3 give 1, 2 or 3 seconds, and a max below min gives min
        /// seconds.
        /// </summary>
        private void Wait(int min, int max) => Thread.Sleep(random.Next(min, Math.Max(min, max) + 1) * 1000);

        private static string Download(string url)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
                return client.DownloadString(url);
        }
    }
}
