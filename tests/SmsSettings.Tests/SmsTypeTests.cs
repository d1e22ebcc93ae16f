/*
 * Drives the SMS settings page through a Browser helper, one test per SMS type picked in the
 * ddltype list. Each test sets the fields for its type, saves, and reads them back to check they
 * were kept. Type opens a fresh page on a type. SaveAndReload saves and then reloads by switching
 * to another type and back. Refused clicks save and checks the alert text for a broken rule. Two
 * tests walk through each validation message in turn, making the earlier rules pass so that only
 * the next one fails.
 */
using Xunit;

public class SmsTypeTests
{
    /// <summary>
    /// Each test gets its own Browser, so no page state is carried between tests.
    /// </summary>
    static async Task<Browser> Type(string type)
    {
        var b = await Browser.Open();
        await b.Choose("ddltype", type);
        return b;
    }

    static async Task SaveAndReload(Browser b, string type)
    {
        // The alert must read the success text; otherwise the reload below would only show the
        // unsaved form.
        await b.Click("btnsave");
        Assert.Equal("Saved successfully", b.Alert);
        // Moves to a different type so the form is rebuilt from saved data when the original type
        // is chosen again. For "0" that is "1", and for any other type it is "0": type "6" goes to
        // "0" and back to "6".
        await b.Choose("ddltype", type == "0" ? "1" : "0");
        await b.Choose("ddltype", type);
    }

    /// <summary>
    /// Only checks the alert text, so the caller must set up the form so that just one rule fails.
    /// </summary>
    static async Task Refused(Browser b, string message)
    {
        await b.Click("btnsave");
        Assert.Equal(message, b.Alert);
    }

    [Fact]
    public async Task StudentAttendanceGroupsByHostellerAndLongAbsentees()
    {
        var b = await Type("1");
        // The student and staff boxes are expected to be disabled for type 1, so the test ticks
        // only the other options.
        Assert.False(b.Enabled("chkstudent") || b.Enabled("chkstaff"));
        b.Tick("chkhod");
        b.Tick("chkgrphos");
        b.Tick("chkinclongabs");
        b.Set("txtgreater", "5");
        await SaveAndReload(b, "1");
        Assert.True(b.Checked("chkhod") && b.Checked("chkgrphos") && b.Checked("chkinclongabs"));
        Assert.Equal("5", b.Value("txtgreater"));
    }

    [Fact]
    public async Task CamMarksKeepsTheTestAndSendingDate()
    {
        var b = await Type("2");
        Assert.True(b.Enabled("txtsenddt"));
        b.Tick("chkstudent");
        b.Set("ddltest", "CAM II");
        b.Set("txtsenddt", "20/01/2027");
        await SaveAndReload(b, "2");
        Assert.True(b.Checked("chkstudent"));
        Assert.Equal("CAM II", b.Value("ddltest"));
        Assert.Equal("20/01/2027", b.Value("txtsenddt"));
    }

    [Fact]
    public async Task HostelAttendanceKeepsTheSessionAndHostels()
    {
        var b = await Type("6");
        // Ticking the select-all box and posting should tick every hostel; the count of two
        // assumes the page lists exactly two.
        await b.TickAndPost("cbhosname");
        Assert.Equal("Hostels (2)", b.Value("txthosname"));
        // Unticks the first hostel without posting. Posting the second item then recounts the list
        // and clears select-all, because not every hostel is ticked any more.
        b.Tick("cblhosname_0", false);
        await b.Post("cblhosname_1");
        Assert.False(b.Checked("cbhosname"));
        Assert.Equal("Hostels (1)", b.Value("txthosname"));
        b.Set("ddlsession", "1");
        await SaveAndReload(b, "6");
        Assert.True(!b.Checked("cblhosname_0") && b.Checked("cblhosname_1"));
        Assert.Equal("Hostels (1)", b.Value("txthosname"));
        Assert.Equal("1", b.Value("ddlsession"));
    }

    [Fact]
    public async Task RenewalKeepsTheDaysBeforeRemind()
    {
        var b = await Type("10");
        b.Tick("chkstaff");
        b.Set("txtdaysRemind", "3");
        await SaveAndReload(b, "10");
        Assert.True(b.Checked("chkstaff"));
        Assert.Equal("3", b.Value("txtdaysRemind"));
    }

    [Fact]
    public async Task CumulativeAttendanceKeepsParentsDaysAndTime()
    {
        var b = await Type("13");
        // Type 13 hides the old-settings table, the date cell and the mobile-number table.
        Assert.False(b.Shown("tblOld") || b.Shown("tdldate") || b.Shown("tblMobileno"));
        b.Tick("chkfatsms");
        b.Tick("chkmotsms");
        b.Tick("cksendsms");
        b.Set("txtdays", "2");
        b.Set("ddlhr", "8");
        b.Set("ddlmin", "15");
        await SaveAndReload(b, "13");
        Assert.True(b.Checked("chkfatsms") && b.Checked("chkmotsms") && !b.Checked("chkstudsms") && b.Checked("cksendsms"));
        Assert.Equal("2", b.Value("txtdays"));
        // ddlmer is never set, so it is expected to keep "0" through save and reload.
        Assert.Equal(new[] { "8", "15", "0" }, new[] { b.Value("ddlhr"), b.Value("ddlmin"), b.Value("ddlmer") });
    }

    [Fact]
    public async Task ReceiptCancelKeepsMobilesAndEmails()
    {
        var b = await Type("14");
        // Type 14 hides the time cell and the old-settings table, leaving only the mobile and
        // email fields to check.
        Assert.False(b.Shown("tdltime") || b.Shown("tblOld"));
        b.Set("txtmobilno", "9876543210");
        b.Set("txtsendmail", "office@college.edu");
        await SaveAndReload(b, "14");
        Assert.Equal("9876543210", b.Value("txtmobilno"));
        Assert.Equal("office@college.edu", b.Value("txtsendmail"));
    }

    [Fact]
    public async Task SmsTypeRulesRefuseTheSave()
    {
        var b = await Type("1");
        b.Tick("chkinclongabs");
        // Ticking long absentees with no day count is enough to refuse the save.
        await Refused(b, "Please enter the long absent days");
        await b.Choose("ddltype", "2");
        await Refused(b, "Please select the test name");
        b.Set("ddltest", "CAM I");
        // February has no 31st, so the test name is now valid and only the date rule fails.
        b.Set("txtsenddt", "31/02/2027");
        await Refused(b, "Please enter a valid sending date");
        await b.Choose("ddltype", "6");
        await Refused(b, "Please select the hostel name");
        await b.Choose("ddltype", "10");
        await Refused(b, "Please enter the days before remind");
        // Zero is refused with the same message as an empty field.
        b.Set("txtdaysRemind", "0");
        await Refused(b, "Please enter the days before remind");
        await b.Choose("ddltype", "13");
        b.Set("txtdays", "1");
        // The day count is valid here, so only the missing recipient causes the refusal.
        await Refused(b, "Please select the student, father or mother");
        b.Tick("chkstudsms");
        b.Set("txtdays", "0");
        await Refused(b, "Please enter the days");
        await b.Choose("ddltype", "14");
        b.Set("txtsendmail", "office@college.edu");
        // With an email but no mobile, the mobile rule fails. Setting the mobile and clearing the
        // email then isolates the email rule.
        await Refused(b, "Please enter the Higher Officials mobile numbers");
        b.Set("txtmobilno", "9876543210");
        b.Set("txtsendmail", "");
        await Refused(b, "Please enter the Higher Officials email ids");
    }

    [Fact]
    public async Task StaffAttendanceGroupsByStaffType()
    {
        var b = await Type("3");
        // The with-leave fieldset is hidden until higher officials is ticked and posted.
        Assert.False(b.Shown("fldwithlev"));
        await b.TickAndPost("chkhigheroff");
        b.Set("txtmobilno", "9876543210");
        b.Tick("chkwithlev");
        await b.TickAndPost("chkgrpby");
        // Turning on grouping defaults to staff type, and its list stays hidden until the
        // select-list box is ticked.
        Assert.True(b.Checked("rdb_stftype") && !b.Shown("updstftyp"));
        await b.TickAndPost("chksellst");
        b.Tick("cblstftype_0");
        await b.TickAndPost("cblstftype_1");
        Assert.Equal("Staff Types (2)", b.Value("txtstftype"));
        // Ticking the third type should tick select-all, so the page is expected to list three
        // staff types.
        await b.TickAndPost("cblstftype_2");
        Assert.True(b.Checked("cbstftype"));
        // Unticks the third type again and posts, so the save stores only types 0 and 1.
        b.Tick("cblstftype_2", false);
        await b.Post("cblstftype_2");
        await SaveAndReload(b, "3");
        Assert.True(b.Checked("chkwithlev") && b.Checked("chkgrpby") && b.Checked("chksellst") && b.Checked("rdb_stftype"));
        Assert.True(b.Checked("cblstftype_0") && b.Checked("cblstftype_1") && !b.Checked("cblstftype_2") && !b.Shown("updstfcat"));
        Assert.Equal("Staff Types (2)", b.Value("txtstftype"));
    }

    [Fact]
    public async Task StaffAttendanceGroupsByCategoryAndNeedsAListItem()
    {
        var b = await Type("3");
        await b.TickAndPost("chkhigheroff");
        b.Set("txtmobilno", "9876543210");
        await b.TickAndPost("chkgrpby");
        await b.TickAndPost("chksellst");
        await b.TickAndPost("rdb_stfcat");
        Assert.True(b.Shown("updstfcat") && !b.Shown("updstftyp"));
        // Category grouping with an empty list is refused before any category is ticked.
        await Refused(b, "Please select one item of the list at least");
        await b.TickAndPost("cbstfcat");
        // Select-all ticks every category, giving three, and the reload below checks the third one
        // is ticked.
        Assert.Equal("Staff Categories (3)", b.Value("txtstfcat"));
        await SaveAndReload(b, "3");
        Assert.True(b.Checked("rdb_stfcat") && b.Checked("cbstfcat") && b.Checked("cblstfcat_2") && !b.Shown("updstftyp"));
    }

    /// <summary>
    /// Both dates use dd/MM/yyyy, the format the page's date fields take, and are worked out once
    /// when the class is loaded.
    /// </summary>
    static readonly string Past = DateTime.Today.AddDays(-10).ToString("dd/MM/yyyy");
    static readonly string Yesterday = DateTime.Today.AddDays(-1).ToString("dd/MM/yyyy");

    [Fact]
    public async Task MarkTimeAttendanceKeepsDevicesDatesStaffAndAlternateTimes()
    {
        var b = await Type("8");
        Assert.False(b.Shown("fldstftypcat") || b.Shown("tblaltrow1"));
        b.Tick("cbldevname_0");
        await b.TickAndPost("cbldevname_1");
        Assert.Equal("Devices (2)", b.Value("txtdevname"));
        b.Set("txtfrmdt", Past);
        b.Set("txttodt", Yesterday);
        b.Tick("chkmorabs");
        b.Tick("chkeveabs");
        await b.TickAndPost("chkstaff");
        // Ticking staff shows the staff-type dropdown but not the category one.
        Assert.True(b.Shown("ddlstftypedown") && !b.Shown("ddlstfcatdown"));
        await b.Choose("ddlstftypcat", "1");
        b.Set("ddlstfcatdown", "ASST");
        b.Set("ddldeptdown", "CS");
        b.Set("ddlshiftdown", "Morning");
        // Adding alternate times turns the button into "Remove".
        await b.Click("btnaddtime");
        Assert.Equal("Remove", b.Value("btnaddtime"));
        // The times rise from 8 to 9 to 10:30, which keeps the order rule checked in the next
        // test.
        b.Set("ddlhr", "8");
        b.Set("ddlhr1", "9");
        b.Set("ddlhr2", "10");
        b.Set("ddlmin2", "30");
        await SaveAndReload(b, "8");
        Assert.True(b.Checked("cbldevname_0") && b.Checked("cbldevname_1") && !b.Checked("cbldevname_2"));
        Assert.Equal(new[] { Past, Yesterday }, new[] { b.Value("txtfrmdt"), b.Value("txttodt") });
        Assert.True(b.Checked("chkmorabs") && b.Checked("chkeveabs") && b.Checked("chkstaff"));
        Assert.Equal(new[] { "1", "ASST", "CS", "Morning" },
            new[] { b.Value("ddlstftypcat"), b.Value("ddlstfcatdown"), b.Value("ddldeptdown"), b.Value("ddlshiftdown") });
        Assert.Equal(new[] { "8", "9", "10", "30", "Remove" },
            new[] { b.Value("ddlhr"), b.Value("ddlhr1"), b.Value("ddlhr2"), b.Value("ddlmin2"), b.Value("btnaddtime") });

        // A second click removes the alternate rows, and after the reload the button reads "Add"
        // again.
        await b.Click("btnaddtime");
        Assert.False(b.Shown("tblaltrow1") || b.Shown("tblaltrow2"));
        await SaveAndReload(b, "8");
        Assert.False(b.Shown("tblaltrow1"));
        Assert.Equal("Add", b.Value("btnaddtime"));
    }

    [Fact]
    public async Task MarkTimeAttendanceRulesRefuseTheSave()
    {
        var b = await Type("8");
        await Refused(b, "Please select the device name");
        await b.TickAndPost("cbdevname");
        b.Set("txtfrmdt", Yesterday);
        b.Set("txttodt", Past);
        // Yesterday as the from date and ten days ago as the to date puts from after to.
        await Refused(b, "From date must not be after to date");
        b.Set("txtfrmdt", Past);
        // Tomorrow as the to date keeps the order valid but fails the no-future rule.
        b.Set("txttodt", DateTime.Today.AddDays(1).ToString("dd/MM/yyyy"));
        await Refused(b, "Dates must not be in the future");
        b.Set("txttodt", Yesterday);
        await b.Click("btnaddtime");
        b.Set("ddlhr", "9");
        b.Set("ddlhr1", "8");
        b.Set("ddlhr2", "10");
        // The sending time 9 comes after alternate time 1 at 8, so the order rule refuses the
        // save.
        await Refused(b, "The sending time must come before alternate time 1, and that before alternate time 2");
    }
}
