/*
 * Checks the mail channel: each mail type keeps its own saved row, switching back to SMS resets
 * the layout, and saving needs higher officials and then email ids.
 */
using Xunit;

public class MailTests
{
    /// <summary>
    /// Switches to mail and checks the mail layout, where only the higher-officials box is enabled.
    /// </summary>
    static async Task<Browser> Mail()
    {
        var b = await Browser.Open();
        await b.TickAndPost("rdb_Mail");
        Assert.True(b.Shown("ddltype1") && !b.Shown("ddltype") && b.Shown("tblemail") && !b.Shown("tblMobileno"));
        Assert.True(b.Enabled("chkhigheroff") && !b.Enabled("chkstudent") && !b.Enabled("chkhod"));
        return b;
    }

    [Fact]
    public async Task ReportMailsAreSavedWithAndWithoutSession()
    {
        var b = await Mail();
        Assert.True(b.Shown("ddlsession"));
        await b.TickAndPost("chkhigheroff");
        Assert.True(b.Enabled("txtsendmail"));
        b.Set("txtsendmail", "office@college.edu,hr@college.edu");
        b.Set("ddlsession", "1");
        b.Set("ddlhr", "6");
        b.Set("ddlmer", "1");
        await b.Click("btnsave");
        Assert.Equal("Saved successfully", b.Alert);

        // A different mail type starts from reset defaults and does not show the session list.
        await b.Choose("ddltype1", "2");
        Assert.False(b.Shown("ddlsession") || b.Checked("chkhigheroff"));
        await b.TickAndPost("chkhigheroff");
        b.Set("txtsendmail", "stores@college.edu");
        await b.Click("btnsave");
        Assert.Equal("Saved successfully", b.Alert);

        // Going back reloads each type's own row, including the session and the sending time.
        await b.Choose("ddltype1", "0");
        Assert.Equal("office@college.edu,hr@college.edu", b.Value("txtsendmail"));
        Assert.Equal(new[] { "1", "6", "1" }, new[] { b.Value("ddlsession"), b.Value("ddlhr"), b.Value("ddlmer") });
        await b.Choose("ddltype1", "2");
        Assert.Equal("stores@college.edu", b.Value("txtsendmail"));

        await b.TickAndPost("rdb_Sms");
        Assert.True(b.Shown("ddltype") && !b.Shown("ddltype1") && b.Shown("tblMobileno") && !b.Checked("chkhigheroff"));
    }

    [Fact]
    public async Task ReportMailNeedsHigherOfficialsAndEmailIds()
    {
        var b = await Mail();
        await b.Click("btnsave");
        // Without higher officials, this rule fails before the email ids are ever checked.
        Assert.Equal("Please select Higher Officials", b.Alert);
        await b.TickAndPost("chkhigheroff");
        await b.Click("btnsave");
        Assert.Equal("Please enter the Higher Officials email ids", b.Alert);
    }
}
