/*
 * Drives the default SMS type end to end: the first page, saving and reloading boxes, times and
 * numbers, the validation messages, per-college rows, and Exit discarding unsaved edits.
 */
using Xunit;

public class PageTests
{
    /// <summary>
    /// Saves the smallest form that passes, with only higher officials and their numbers, then
    /// closes the popup so later assertions start clean.
    /// </summary>
    static async Task<Browser> BirthdayWishes(string mobiles)
    {
        var b = await Browser.Open();
        await b.TickAndPost("chkhigheroff");
        b.Set("txtmobilno", mobiles);
        await b.Click("btnsave");
        Assert.Equal("Saved successfully", b.Alert);
        await b.Click("btnerrclose");
        return b;
    }

    [Fact]
    public async Task OpensWithTheCollegesAndBirthdayWishes()
    {
        var b = await Browser.Open();
        Assert.Contains(">Arts and Science College</option>", b.Html);
        Assert.Contains(">Engineering College</option>", b.Html);
        Assert.Equal("0", b.Value("ddltype"));
        Assert.True(b.Enabled("chkstudent") && b.Enabled("chkstaff") && b.Enabled("chkhod") && b.Enabled("chkhigheroff"));
        Assert.False(b.Enabled("txtmobilno"));
        Assert.False(b.Shown("ddltype1") || b.Shown("alertpopwindow"));
        // The sending date is filled with today even though this type keeps it disabled.
        Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), b.Value("txtsenddt"));
    }

    [Fact]
    public async Task BirthdayWishesAreSavedAndShownAgain()
    {
        var b = await Browser.Open();
        await b.TickAndPost("chkstudent");
        // Ticked without posting: the wish boxes only need to be in the form when save posts it.
        b.Tick("chkfatwish");
        await b.TickAndPost("chkhod");
        b.Tick("chkstafcount");
        await b.TickAndPost("chkhigheroff");
        b.Set("txtmobilno", "9876543210,9123456780");
        b.Set("ddlhr", "7");
        b.Set("ddlmin", "30");
        b.Set("ddlmer", "1");
        await b.Click("btnsave");
        Assert.Equal("Saved successfully", b.Alert);

        // Switching type and back proves the values come from the database, not from the posted
        // form.
        await b.Choose("ddltype", "1");
        Assert.False(b.Checked("chkstudent") || b.Shown("fldsendwish"));
        await b.Choose("ddltype", "0");
        Assert.True(b.Checked("chkstudent") && b.Checked("chkfatwish") && !b.Checked("chkstudwish") && !b.Checked("chkmotwish"));
        Assert.True(b.Checked("chkhod") && b.Checked("chkstafcount") && !b.Checked("chkstudcount"));
        Assert.True(b.Checked("chkhigheroff") && b.Enabled("txtmobilno") && !b.Checked("chkstaff"));
        Assert.Equal("9876543210,9123456780", b.Value("txtmobilno"));
        Assert.Equal(new[] { "7", "30", "1" }, new[] { b.Value("ddlhr"), b.Value("ddlmin"), b.Value("ddlmer") });
    }

    [Fact]
    public async Task BirthdayWishRulesRefuseTheSave()
    {
        var b = await Browser.Open();
        await b.TickAndPost("chkhigheroff");
        await b.Click("btnsave");
        Assert.Equal("Please enter the Higher Officials mobile numbers", b.Alert);
        await b.Click("btnerrclose");
        Assert.False(b.Shown("alertpopwindow"));

        b.Set("txtmobilno", "9876543210");
        await b.TickAndPost("chkstudent");
        await b.Click("btnsave");
        Assert.Equal("Please select the student, father or mother mobile for the student wish", b.Alert);
        // Unticked without its own post. The next postback carries the change, so the student wish
        // rule no longer fails first and the HOD rule does.
        b.Tick("chkstudent", false);
        await b.TickAndPost("chkhod");
        await b.Click("btnsave");
        Assert.Equal("Please select the student or staff wish for the HOD", b.Alert);

        // Nothing was saved, so reloading this type gives the reset defaults.
        await b.Choose("ddltype", "1");
        await b.Choose("ddltype", "0");
        Assert.False(b.Checked("chkhigheroff"));
        Assert.Equal("", b.Value("txtmobilno"));
    }

    [Fact]
    public async Task EachCollegeShowsItsOwnSettings()
    {
        var b = await BirthdayWishes("9876543210");
        // Changing college reloads through showtype, so the other college starts without a saved
        // row.
        await b.Choose("ddlcollege", "14");
        Assert.False(b.Checked("chkhigheroff"));
        await b.TickAndPost("chkhigheroff");
        b.Set("txtmobilno", "9123456780");
        await b.Click("btnsave");
        await b.Choose("ddlcollege", "13");
        Assert.Equal("9876543210", b.Value("txtmobilno"));
        await b.Choose("ddlcollege", "14");
        Assert.Equal("9123456780", b.Value("txtmobilno"));
    }

    [Fact]
    public async Task ExitDropsAnUnsavedEdit()
    {
        var b = await BirthdayWishes("9876543210");
        // These edits exist only in the form; Exit reloads the saved row and they disappear.
        b.Set("txtmobilno", "9000000000");
        b.Tick("chkstaff");
        await b.Click("btnexit");
        Assert.Equal("9876543210", b.Value("txtmobilno"));
        Assert.False(b.Checked("chkstaff"));
    }
}
