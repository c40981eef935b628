using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using SYJForm;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs under Xvfb with the stand-ins that ../run.sh starts: the server on 127.0.0.1:8091, the browser
// engine (MONO_BROWSER_ENGINE, MONO_PATH) and IEXPLORE.EXE on PATH.
public class FormTests : IDisposable
{
    private const string Server = "http://127.0.0.1:8091/";
    /// <summary>
    /// Field names of the category picture boxes, the video one last.
    /// </summary>
    private static readonly string[] Categories = { "pbxfushi", "pbxmeirong", "pbxpeishi", "pbxjiaju", "pbxmuying", "pbxshipin", "pbxshuma", "pbxwenti", "pbxshiping" };
    /// <summary>
    /// Field names of the four WebBrowser controls, in the order their calls are written.
    /// </summary>
    private static readonly string[] Pages = { "webBrowser1", "wbsPropety", "wbSeller", "wbsYear" };
    private readonly StringWriter output = new StringWriter();
    private readonly Form1 form;

    public FormTests()
    {
        // The test host reads no SYJForm.exe.config: every server is pointed at this machine here.
        var settings = (ApplicationSettingsBase)typeof(Form1).Assembly.GetType("SYJForm.Properties.Settings").GetProperty("Default").GetValue(null);
        // Set before the form is created, so its start-up loads already use this server.
        settings["ServerUrl"] = Server;
        settings["SoftListUrl"] = Server;
        settings["SYJForm_WebSYJ_WebService1"] = Server + "WebService1.asmx";
        // Captured before the form exists so that the stub engine's InvokeScript lines land here;
        // tests compare this text exactly.
        Console.SetOut(this.output);
        this.form = new Form1();
        this.form.Show();
        // Clicks push to the pages only once all four documents exist; an earlier click skips
        // them.
        Until(() => Pages.All(p => Get<WebBrowser>(p).Document != null));
    }

    public void Dispose()
    {
        this.form.Dispose();
    }

    [Fact]
    public void StartShowsTheTabsAndCategoriesAndLoadsTheFourPagesFromTheServerSetting()
    {
        Assert.Equal("青禾淘宝市场魔方", this.form.Text);
        Assert.Equal(new[] { "市场行情", "属性细节全年竞争度", "卖家商圈", "行业年度对比" }, Get<TabControl>("tabControl1").TabPages.Cast<TabPage>().Select(t => t.Text));
        Assert.Equal("选择子行业", Get<GroupBox>("groupBox1").Text);
        Assert.All(Categories, c => Assert.False(Selected(c)));
        Assert.Equal(new[] { "HyInfo.aspx", "Property.aspx", "Seller.aspx", "CompareYear.aspx" }.Select(p => Server + p), Pages.Select(p => Get<WebBrowser>(p).Url.AbsoluteUri));
    }

    [Fact]
    public void CategoryClickLoadsItsSubCategoriesAndPushesTheFirstToTheFourPages()
    {
        Call("pbxmeirong_Click");
        Assert.Equal("美容", Get<Label>("lblTitle").Text);
        var list = Get<ComboBox>("cbxChildHy");
        Assert.Equal(new[] { "-1 --请选择--", "301 彩妆", "302 护肤", "303 香水" }, ((DataTable)list.DataSource).Rows.Cast<DataRow>().Select(r => r["id"] + " " + r["name"]));
        Assert.Equal(1, list.SelectedIndex);
        Assert.Equal(new[] { "pbxmeirong" }, Categories.Where(Selected));
        // Exact match: the first sub-category, 301, goes to each page once, in page order.
        Assert.Equal(PageCalls(301), this.output.ToString());

        Call("pbxshuma_Click");
        Assert.Equal(new[] { "pbxshuma" }, Categories.Where(Selected));
        // The 301 calls are still at the front, so only the end is checked.
        Assert.EndsWith(PageCalls(201), this.output.ToString());

        // A click before the pages have loaded selects the category and skips the pages.
        using (var early = new Form1())
        {
            early.Show();
            Call("pbxfushi_Click", early);
            Assert.Equal("服饰", Get<Label>("lblTitle", early).Text);
            // Waiting here keeps the stub engine's pending BeginInvoke from reaching a disposed
            // control.
            Until(() => Pages.All(p => Get<WebBrowser>(p, early).Document != null));
        }
    }

    [Fact]
    public void ChoosingAnotherSubCategoryPushesItsIdToTheFourPages()
    {
        Call("pbxjiaju_Click");
        Get<ComboBox>("cbxChildHy").SelectedIndex = 3;
        // Index 3 is 603: the click pushes 601, then the change pushes 603.
        Assert.Equal(PageCalls(601) + PageCalls(603), this.output.ToString());
    }

    [Fact]
    public void MouseLeaveKeepsTheCurrentCategorySelectedAndResetsTheOthers()
    {
        Call("pbxwenti_Click");
        Call("pbxwenti_MouseLeave");
        Assert.True(Selected("pbxwenti"));
        Call("pbxfushi_MouseEnter");
        Assert.True(Selected("pbxfushi"));
        Call("pbxfushi_MouseLeave");
        Assert.False(Selected("pbxfushi"));
    }

    [Fact]
    public void VideoIsSelectedWithoutReloadingTheListAndSaysItIsInDevelopment()
    {
        Call("pbxmuying_Click");
        var list = Get<ComboBox>("cbxChildHy");
        object rows = list.DataSource;
        string message = null;
        // The message box is modal and Call does not return until it closes, so a timer on the
        // same thread finds it, reads its text through a private field and closes it.
        var timer = new System.Windows.Forms.Timer { Interval = 50, Enabled = true };
        timer.Tick += (s, e) =>
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            if (box != null)
            {
                // Disposed first so that no further tick runs while the box is closing.
                timer.Dispose();
                message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            }
        };
        Call("pbxshiping_Click");
        Assert.Equal("视频正在开发中...", message);
        Assert.Equal(new[] { "pbxshiping" }, Categories.Where(Selected));
        // The same object means the list was not reloaded.
        Assert.Same(rows, list.DataSource);
        Assert.Equal(1, list.SelectedIndex);
    }

    [Fact]
    public void NoticeListFromTheServerShowsBothAdLinks()
    {
        // The notice list arrives after start-up, so the test waits for the second link to appear.
        Until(() => Get<LinkLabel>("linkLabel2").Visible);
        Assert.Equal("软件使用帮助", Get<LinkLabel>("linkLabel1").Text);
        Assert.Equal("最新版本下载", Get<LinkLabel>("linkLabel2").Text);
    }

    [Fact]
    public void NoticeListWithIsRunOtherThanTrueEndsTheProgram()
    {
        // A separate process is used, since ending the program would end the test host.
        string dir = Path.Combine(Path.GetTempPath(), "syjform-exit");
        string list = "<GetSoftResult><Soft><IsShowMsg/><Msg/><IsOpenUrl/><OpenUrl/><IsRun>False</IsRun><IsShowAd/><WebTitle1/><WebUrl1/><WebTitle2/><WebUrl2/></Soft></GetSoftResult>";
        Directory.CreateDirectory(Path.Combine(dir, "GetSoftList"));
        Directory.CreateDirectory(Path.Combine(dir, "GetSoftListXML"));
        File.WriteAllText(Path.Combine(dir, "GetSoftList", "SYJForm.aspx"), "");
        File.WriteAllText(Path.Combine(dir, "GetSoftListXML", "SYJForm.xml"), list);
        string home = AppDomain.CurrentDomain.BaseDirectory;
        File.Copy(Path.Combine(home, "SYJForm.exe"), Path.Combine(dir, "SYJForm.exe"), true);
        string config = File.ReadAllText(Path.Combine(home, "SYJForm.exe.config"));
        // The program reads the config beside its own exe. Singleline lets the lazy match run from
        // the setting's name across lines to its value. The trailing slash makes GetSoftList/…
        // resolve inside dir.
        File.WriteAllText(Path.Combine(dir, "SYJForm.exe.config"), Regex.Replace(config, "(\"SoftListUrl\".*?<value>)[^<]*", "${1}" + new Uri(dir + "/").AbsoluteUri, RegexOptions.Singleline));
        var start = new ProcessStartInfo("mono", Path.Combine(dir, "SYJForm.exe")) { UseShellExecute = false };
        // Lets the copied exe resolve its assemblies from the test folder.
        start.EnvironmentVariables["MONO_PATH"] = home + ":" + Environment.GetEnvironmentVariable("MONO_PATH");
        using (Process program = Process.Start(start))
        {
            bool ended = program.WaitForExit(60000);
            if (!ended)
            {
                // Killed so that a hung program does not outlive the run.
                program.Kill();
            }
            Assert.True(ended);
            Assert.Equal(0, program.ExitCode);
        }
    }

    [Fact]
    public void AdLinkOpensOnlyAbsoluteHttpAddressesInTheBrowser()
    {
        string log = Path.GetTempFileName();
        // Set before the clicks so that the launched browser inherits it.
        Environment.SetEnvironmentVariable("IEXPLORE_LOG", log);
        typeof(Form1).GetField("WebUrl1", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this.form, "ftp://www.softlist.example/a");
        typeof(Form1).GetField("WebUrl2", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this.form, "HTTP://WWW.Softlist.Example/b c");
        Call("linkLabel1_LinkClicked");
        Call("linkLabel2_LinkClicked");
        Until(() => File.ReadAllText(log) != "");
        // Gives a second launch time to write, so that the log proves only one address was opened.
        Thread.Sleep(500);
        Assert.Equal("http://www.softlist.example/b%20c\n", File.ReadAllText(log));
    }

    private static string PageCalls(int id)
    {
        return string.Format("HyInfo.aspx: SetContent({0})\nProperty.aspx: SetChildHy({0})\nSeller.aspx: SetSeller({0})\nCompareYear.aspx: SetHy({0})\n", id);
    }

    private bool Selected(string category)
    {
        // A category counts as selected when its top-left pixel is RGB (240, 160, 48).
        return ((Bitmap)Get<PictureBox>(category).Image).GetPixel(0, 0).ToArgb() == Color.FromArgb(0xf0, 0xa0, 0x30).ToArgb();
    }

    private T Get<T>(string field, Form1 target = null)
    {
        return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target ?? this.form);
    }

    private void Call(string handler, Form1 target = null)
    {
        // Handlers take two arguments; both are passed as null.
        typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target ?? this.form, new object[2]);
    }

    private static void Until(Func<bool> done)
    {
        var clock = Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(clock.Elapsed < TimeSpan.FromSeconds(30), "timed out");
            // Pumps messages so that the stub engine's BeginInvoke callbacks run on this thread.
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }
}
