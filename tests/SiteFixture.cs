/*
 * Runs the site for the tests: it finds the folder holding start.sh by walking up from the test
 * binaries, starts that script with bash, and waits until the home page answers. Get and Post then
 * call the site synchronously, Page scrapes one list page into (UserName, ID) pairs, Rows gathers
 * every page, and Dispose sends SIGTERM and waits for the script to end.
 */
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace Com.Solderio.DrateLor.Tests;

/// <summary>Starts the site with the README's start.sh on 127.0.0.1:8080 and stops it afterwards.</summary>
public sealed class SiteFixture : IDisposable
{
    public static readonly string Root = FindRoot(AppContext.BaseDirectory);
    public static readonly string LogFile = Path.Combine(Root, "Com.Solderio.DrateLor.UI/App_Data/logs/app.log");
    private readonly HttpClient client = new() { BaseAddress = new Uri("http://127.0.0.1:8080/"), Timeout = TimeSpan.FromMinutes(2) };
    private readonly Process site;

    public SiteFixture()
    {
        site = Process.Start("bash", Path.Combine(Root, "start.sh"));
        // Retries once a second; the filter lets the exception through once i reaches 120, so
        // startup fails after 121 refused attempts.
        for (int i = 0; ; i++)
        {
            try { Get(""); return; }
            catch (HttpRequestException) when (i < 120) { Thread.Sleep(1000); }
        }
    }

    public string Get(string path) => client.GetStringAsync(path).GetAwaiter().GetResult();

    public string Post(string path, params string[] fields)
    {
        var form = fields.Select(f => f.Split('=', 2)).Select(f => new KeyValuePair<string, string>(f[0], f[1]));
        // Unlike Get, which throws on a non-success status, this returns the body whatever the
        // status; each field must contain '=' and only the first one splits it.
        return client.PostAsync(path, new FormUrlEncodedContent(form)).GetAwaiter().GetResult().Content.ReadAsStringAsync().GetAwaiter().GetResult();
    }

    /// <summary>Adds a user through the add form and returns its ID as the list shows it.</summary>
    public string AddUser(string name)
    {
        Post("UserInfo/AddUser", "UserName=" + name, "RealName=张三", "DepartName=研发部", "TelNO=123");
        return Rows().Single(r => r.Name == name).Id;
    }

    /// <summary>The (UserName, ID) rows of one list page.</summary>
    public List<(string Name, string Id)> Page(int index) =>
        Regex.Matches(Get("UserInfo/Index?pageindex=" + index), @"<tr>\s*<td>([^<]*)</td>.*?/UserInfo/Delete/([^""]*)""", RegexOptions.Singleline)
            .Select(m => (m.Groups[1].Value, m.Groups[2].Value)).ToList();

    public List<(string Name, string Id)> Rows()
    {
        var rows = new List<(string Name, string Id)>();
        // Stops at the first page with no rows, fetching each page once.
        for (int i = 1; Page(i) is { Count: > 0 } page; i++) rows.AddRange(page);
        return rows;
    }

    private static string FindRoot(string dir) => File.Exists(Path.Combine(dir, "start.sh")) ? dir : FindRoot(Path.GetDirectoryName(dir.TrimEnd('/'))!);

    public void Dispose()
    {
        Process.Start("kill", "-TERM " + site.Id).WaitForExit();
        site.WaitForExit();
    }
}
