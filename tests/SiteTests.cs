/*
 * xUnit tests that drive the running site over HTTP through one shared SiteFixture, checking the
 * user list, add, edit, detail and delete pages by the messages and rows they return, and checking
 * that failures reach the log file. Each test makes its own users with unique names rather than
 * relying on existing data. Log checks compare counts before and after, not absolute totals,
 * because the log file keeps growing.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Com.Solderio.DrateLor.Tests;

public class SiteTests(SiteFixture site) : IClassFixture<SiteFixture>
{
    // Newer names sort first under UserName descending.
    private static string NewName() => "z" + DateTime.UtcNow.Ticks;

    /// <summary>
    /// Counts non-overlapping occurrences: text with two hits splits into three parts, giving 2.
    /// </summary>
    private static int LogCount(string text) => File.ReadAllText(SiteFixture.LogFile).Split(text).Length - 1;

    [Fact]
    public void HomePageLinksToTheList()
    {
        Assert.Contains(@"<a href=""/UserInfo/Index"">", site.Get(""));
    }

    [Fact]
    public void ListShowsEveryUserByUserNameDescendingTenAPage()
    {
        // Eleven new users guarantee at least two pages of ten.
        for (int i = 0; i < 11; i++) site.AddUser(NewName());
        string first = site.Get("UserInfo/Index");
        int total = int.Parse(Regex.Match(first, @"共 (\d+) 条").Groups[1].Value);
        var links = Regex.Matches(first, @"href=""/UserInfo/Index\?pageindex=(\d+)""").Select(m => int.Parse(m.Groups[1].Value));
        // Ceiling division: 23 users give 32 / 10 = 3, so the first page must link pages 1, 2 and
        // 3 in that order.
        Assert.Equal(Enumerable.Range(1, (total + 9) / 10), links);
        var pages = links.Select(site.Page).ToList();
        Assert.All(pages.SkipLast(1), page => Assert.Equal(10, page.Count));
        var names = pages.SelectMany(page => page.Select(r => r.Name)).ToList();
        Assert.Equal(total, names.Count);
        // Compares as ordinal ignoring case, so the site's order must agree with that comparison.
        Assert.Equal(names.OrderByDescending(n => n, StringComparer.OrdinalIgnoreCase), names);
    }

    [Fact]
    public void AddedUserShowsInTheListWithPassword111111()
    {
        string name = NewName();
        Assert.Contains("添加成功", site.Post("UserInfo/AddUser", "UserName=" + name, "RealName=张三", "DepartName=研发部", "TelNO=123"));
        string id = site.Rows().Single(r => r.Name == name).Id;
        // The add form sent no password, so the edit page's hidden field shows the value the site
        // assigned.
        Assert.Contains(@"name=""UserPwd"" type=""hidden"" value=""111111""", site.Get("UserInfo/UpdateUser/" + id));
    }

    [Fact]
    public void EditWritesEveryColumnAndUnknownIdFails()
    {
        string id = site.AddUser(NewName()), name = NewName();
        Assert.Contains("修改成功", site.Post("UserInfo/UpdateUser", "ID=" + id, "UserPwd=111111", "UserName=" + name, "RealName=李四", "DepartName=市场部", "TelNO=456"));
        string detail = site.Get("UserInfo/ViewUserDetail/" + id);
        Assert.Contains("用户名：" + name + "<", detail);
        Assert.Contains("真实姓名：李四<", detail);
        Assert.Contains("部门：市场部<", detail);
        Assert.Contains("电话：456<", detail);
        Assert.Contains(@"name=""UserPwd"" type=""hidden"" value=""111111""", site.Get("UserInfo/UpdateUser/" + id));
        // Only ID and UserName are posted here; the unknown ID alone must make the update fail.
        Assert.Contains("修改失败", site.Post("UserInfo/UpdateUser", "ID=no-such-id", "UserName=" + name));
    }

    [Fact]
    public void DetailShowsTheUserAndUnknownIdIsEmpty()
    {
        string name = NewName();
        string detail = site.Get("UserInfo/ViewUserDetail/" + site.AddUser(name));
        Assert.Contains("用户名：" + name + "<", detail);
        Assert.Contains("真实姓名：张三<", detail);
        Assert.Contains("部门：研发部<", detail);
        Assert.Contains("电话：123<", detail);
        // An unknown ID renders the detail page with empty fields instead of an error.
        Assert.Contains("<p>用户名：</p>", site.Get("UserInfo/ViewUserDetail/no-such-id"));
    }

    [Fact]
    public void DeleteRemovesTheUserAndUnknownIdFails()
    {
        string id = site.AddUser(NewName());
        Assert.Contains("删除成功", site.Get("UserInfo/Delete/" + id));
        Assert.DoesNotContain(site.Rows(), r => r.Id == id);
        Assert.Contains("删除失败", site.Get("UserInfo/Delete/no-such-id"));
    }

    [Fact]
    public void FailuresAreLogged()
    {
        int repository = LogCount("ERROR UserInfoRepository"), application = LogCount("ERROR MvcApplication");
        site.Get("UserInfo/Delete/no-such-id");
        Assert.Equal(repository + 1, LogCount("ERROR UserInfoRepository"));
        // An unknown action returns a non-success status, which makes GetStringAsync throw, and
        // must add exactly one application error line.
        Assert.ThrowsAny<HttpRequestException>(() => site.Get("UserInfo/NoSuchAction"));
        Assert.Equal(application + 1, LogCount("ERROR MvcApplication"));
    }

    [Fact]
    public void PageBelowOneShowsPageOne()
    {
        Assert.Equal(site.Get("UserInfo/Index?pageindex=1"), site.Get("UserInfo/Index?pageindex=0"));
    }

    [Fact]
    public void FailedDeleteOrUpdateDoesNotBreakLaterUpdates()
    {
        string id = site.AddUser(NewName());
        Assert.Contains("删除失败", site.Get("UserInfo/Delete/no-such-id"));
        Assert.Contains("修改失败", site.Post("UserInfo/UpdateUser", "ID=no-such-id", "UserName=" + NewName()));
        // Twenty updates with fresh names must all succeed after the two failures above.
        for (int i = 0; i < 20; i++)
            Assert.Contains("修改成功", site.Post("UserInfo/UpdateUser", "ID=" + id, "UserName=" + NewName()));
    }
}
