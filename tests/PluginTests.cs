/*
 * Runs the plug-in end to end against a local site script. One Site fixture serves every test in
 * PluginTests. Each test builds a fresh plug-in with all waits at zero, starts a run and waits for
 * IsProcessing to clear. It then checks the session's leads, counters and logs, with tests running
 * one at a time across the assembly.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Obsalin;
using Obsalin.Shared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the site stand-in (stubs/site.py) on a free loopback port.</summary>
public sealed class Site : IDisposable
{
    private readonly Process process;
    public readonly string Url;

    public Site()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // Binding to port 0 makes the system pick a free port, which is released again for the
        // script to take.
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        var stubs = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(stubs, "stubs")))
            stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
        stubs = Path.Combine(stubs, "stubs");
        process = Process.Start(new ProcessStartInfo("python3", $"site.py {port} site-data.json") { WorkingDirectory = stubs, UseShellExecute = false });
        Url = $"http://127.0.0.1:{port}/items";
        // Polls for up to 10 seconds until the script answers; a WebException means it isn't
        // listening yet.
        Assert.True(SpinWait.SpinUntil(() => { try { new WebClient().DownloadString(Url); return true; } catch (WebException) { return false; } }, 10000));
    }

    public void Dispose() => process.Kill();
}

public class PluginTests : IClassFixture<Site>
{
    private readonly Site site;

    public PluginTests(Site site) => this.site = site;

    private static AppPlugin NewPlugin(string filterUrls)
    {
        var plugin = new AppPlugin(new Account { Id = 7, Code = "shop", Name = "Test" }, null);
        var cfg = plugin.FrmPlugin.Session.Cfg;
        cfg.FilterUrls = filterUrls;
        cfg.FilterPhoneInitial = "";
        // Zero minimum and maximum make every Wait sleep zero seconds.
        cfg.IntervalListMin = cfg.IntervalListMax = cfg.IntervalDetailMin = cfg.IntervalDetailMax = cfg.IntervalNextPageMin = cfg.IntervalNextPageMax = 0;
        return plugin;
    }

    private static AppSession Run(AppPlugin plugin)
    {
        plugin.Start();
        // Start returns at once, so the run is over only when IsProcessing clears, within 20
        // seconds.
        Assert.True(SpinWait.SpinUntil(() => !plugin.FrmPlugin.Session.IsProcessing, 20000));
        return plugin.FrmPlugin.Session;
    }

    [Fact]
    public void StartCollectsFiltersAndFormatsLeadsFromTheSite()
    {
        var plugin = NewPlugin(site.Url);
        var cfg = plugin.FrmPlugin.Session.Cfg;
        cfg.IsSaveOnlyHasPhone = true;
        cfg.FilterPhoneInitial = "9, 8;";
        cfg.PhoneFormat = "+62";
        var session = Run(plugin);
        Assert.Equal(new[] { "101 Budi +6281234567890 Helm Motor", "104 Dewi +6285612345678 Kamera Mirrorless" },
            session.Results.Select(l => $"{l.Id} {l.Name} {l.Phone} {l.Title}"));
        // Two sellers are inserted, one is seen again and updated, and three items are ignored for
        // the reasons checked below.
        Assert.Equal((2, 1, 3), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
        var logs = string.Join("\n", session.Logs.Select(l => l.Text));
        Assert.Contains("Sepeda Lipat: seller has no phone", logs);
        // The national number 215550123 starts with 2, so prefixes 9 and 8 reject it; the log
        // shows the phone as received.
        Assert.Contains("Laptop Bekas: phone +62 21 5550123 starts with none of 9, 8;", logs);
        Assert.Contains("Meja Kayu: seller can't be read", logs);
    }

    [Fact]
    public void PhoneIsKeptAsReceivedWithoutFormatAndFilters()
    {
        var session = Run(NewPlugin(site.Url + "?q=motor"));
        Assert.Equal(new[] { "0812-3456-7890" }, session.Results.Select(l => l.Phone));
        Assert.Equal((1, 1, 0), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
    }

    [Fact]
    public void AFailingTargetIsLoggedAndTargetLimitEndsTheRun()
    {
        // The first target's download fails and is logged, the blank line is dropped, and the run
        // moves on to the site.
        var plugin = NewPlugin("http://127.0.0.1:1/items\n\n" + site.Url);
        plugin.FrmPlugin.Session.TargetLimit = 1;
        var session = Run(plugin);
        Assert.Equal(2, session.Targets.Count);
        Assert.Contains(session.Logs, l => l.Text.StartsWith("Target http://127.0.0.1:1/items failed"));
        Assert.Single(session.Results);
        Assert.Equal((1, 0), (session.JmlInsert, session.JmlIgnored));
    }

    [Fact]
    public void WithoutFilterUrlsTheRunEndsAtOnce()
    {
        var session = Run(NewPlugin(""));
        Assert.Contains(session.Logs, l => l.Text == "No FilterUrls in the settings");
        Assert.Empty(session.Results);
    }

    [Fact]
    public void StopEndsARunInProgressAndAnotherStartWaitsForIt()
    {
        var plugin = NewPlugin(site.Url);
        var session = plugin.FrmPlugin.Session;
        // Two-second pauses after each item keep the run going past its first lead, long enough to
        // send Start and Stop.
        session.Cfg.IntervalDetailMin = session.Cfg.IntervalDetailMax = 2;
        plugin.Start();
        Assert.True(SpinWait.SpinUntil(() => session.Results.Count == 1, 10000));
        // Ignored while the first run is in progress; the single Reading page 1 log shows that no
        // second run started.
        plugin.Start();
        plugin.Stop();
        Assert.True(SpinWait.SpinUntil(() => !session.IsProcessing, 5000));
        Assert.Single(session.Results);
        Assert.Single(session.Logs, l => l.Text.StartsWith("Reading page 1"));
    }

    [Fact]
    public void ResetCountZeroesTheCountersAndKeepsTheLeads()
    {
        var plugin = NewPlugin(site.Url);
        var session = Run(plugin);
        plugin.ResetCount();
        Assert.Equal((0, 0, 0), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
        Assert.Equal(4, session.Results.Count);
    }

    [Fact]
    public void NameIsCodeSeparatorAndId()
    {
        var name = NewPlugin("").Name();
        // The dot matches any one separator character between the account code and id.
        Assert.Matches("^shop.7$", name);
    }
}
