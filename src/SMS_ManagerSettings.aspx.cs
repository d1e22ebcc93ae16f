/*
 * Lets a user pick a college, a channel (SMS or mail) and a type, shows only the inputs that type
 * uses, and stores them as one sms_settings row per college, mode and type. showtype is the hub.
 * It resets every control, enables recipients and shows the sections for the type, binds the lists
 * the type needs, and then loadsettings overlays the saved row and replays the change handlers so
 * dependent sections match the loaded checks. btnsave runs check and shows the first failing rule
 * in the popup; otherwise savesettings upserts the row, writing null for each input the current
 * type hides. Exit reruns showtype, dropping unsaved edits.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySqlConnector;

public partial class SMS_ManagerSettings : System.Web.UI.Page
{
    /// <summary>
    /// Indexed by the selected type in SMS mode, and each letter enables one recipient box in
    /// showtype: s student, t staff, h HOD, o higher officials. Type 0 enables all four; types 13
    /// and 14 enable none.
    /// </summary>
    static readonly string[] recipients = { "stho", "ho", "so", "tho", "ho", "sho", "o", "ho", "to", "ho", "to", "o", "o", "", "", "s" };

    /// <summary>
    /// On the first request only, fills the colleges and the three minute lists, then builds the
    /// layout for the default type.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Mono asks the browser to refresh nested panels that it does not hold yet unless they are conditional.
        foreach (UpdatePanel panel in new UpdatePanel[] { upddevname, updhosname, updstftyp, updstfcat })
            panel.UpdateMode = UpdatePanelUpdateMode.Conditional;
        if (!IsPostBack)
        {
            bindcollege();
            // Values are two-digit, so settime's t.Minutes.ToString("00") always finds a match: 5
            // minutes selects "05".
            for (int i = 0; i < 60; i++)
            {
                ddlmin.Items.Add(i.ToString("00"));
                ddlmin1.Items.Add(i.ToString("00"));
                ddlmin2.Items.Add(i.ToString("00"));
            }
            showtype();
        }
    }

    DataTable query(string sql, params object[] values)
    {
        using (MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings["erp"].ConnectionString))
        using (MySqlCommand cmd = new MySqlCommand(sql, con))
        {
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            DataTable dt = new DataTable();
            new MySqlDataAdapter(cmd).Fill(dt);
            return dt;
        }
    }

    void bind(ListControl list, string sql, string first)
    {
        list.Items.Clear();
        foreach (DataRow r in query(sql, ddlcollege.SelectedValue).Rows)
            list.Items.Add(new ListItem(r[1].ToString(), r[0].ToString()));
        if (first != null)
            list.Items.Insert(0, first);
    }

    void bindcollege()
    {
        bind(ddlcollege, "select college_code, college_name from college order by college_name", null);
    }

    void bindtest()
    {
        bind(ddltest, "select test_name, test_name from cam_test where college_code=@p0 order by test_name", "Select");
    }

    void binddevice()
    {
        bind(cbldevname, "select device_id, device_name from attendance_device where college_code=@p0 order by device_name", null);
    }

    void bindhostel()
    {
        bind(cblhosname, "select hostel_id, hostel_name from hostel where college_code=@p0 order by hostel_name", null);
    }

    /// <summary>
    /// Both lists share one query: the check-box list for picking several types, the drop-down with
    /// "All" on top for picking one.
    /// </summary>
    void bindstafftype()
    {
        string sql = "select staff_type, staff_type from staff_type where college_code=@p0 order by staff_type";
        bind(cblstftype, sql, null);
        bind(ddlstftypedown, sql, "All");
    }

    void bindstaffcat()
    {
        string sql = "select category_code, category_name from staff_category where college_code=@p0 order by category_name";
        bind(cblstfcat, sql, null);
        bind(ddlstfcatdown, sql, "All");
    }

    void binddept()
    {
        bind(ddldeptdown, "select dept_code, dept_name from department where college_code=@p0 order by dept_name", "All");
    }

    void bindshift()
    {
        bind(ddlshiftdown, "select shift_name, shift_name from shift where college_code=@p0 order by shift_name", "All");
    }

    string mode()
    {
        return rdb_Mail.Checked ? "Mail" : "SMS";
    }

    /// <summary>
    /// Reads the mail list in mail mode and the SMS list otherwise. A settings row is found by mode
    /// and this number together, so mail type 2 and SMS type 2 are separate rows.
    /// </summary>
    int type()
    {
        return Convert.ToInt32((rdb_Mail.Checked ? ddltype1 : ddltype).SelectedValue);
    }

    /// <summary>
    /// True only in SMS mode with that type, so a mail type with the same number never shows
    /// SMS-only sections.
    /// </summary>
    bool issms(int t)
    {
        return !rdb_Mail.Checked && type() == t;
    }

    /// <summary>
    /// Returns every type-dependent control to its default before showtype decides what to show.
    /// Sections are hidden, boxes unchecked, recipient boxes and contact or date inputs disabled,
    /// time and session lists set to their first item, and the four check-box lists emptied.
    /// Without this, inputs from the previous type or college would remain and be saved under the
    /// new one. Dates default to today as dd/MM/yyyy, the form getdate parses.
    /// </summary>
    void reset()
    {
        foreach (Control c in new Control[] { tblOld, tblSms, fldsendwish, lblsendwish, fldcount, lblcount, lbltestname, ddltest,
            lbldevname, upddevname, lblhostelname, updhosname, tdldate, tdltime, lblsession, ddlsession, btnaddtime, tblaltrow1,
            tblaltrow2, tblemail, tblMobileno, tbldays, tblrow3, fldgrphos, fldfrmtodt, tblrow4, chkinclongabs, lblgreater,
            txtgreater, fldstftypcat, fldwithlev, divstftyp, divsellst, updstftyp, updstfcat, tblrow5 })
            c.Visible = false;
        foreach (CheckBox c in new CheckBox[] { chkstudent, chkstaff, chkhod, chkhigheroff, chkstudsms, chkfatsms, chkmotsms,
            chkstudwish, chkfatwish, chkmotwish, chkstudcount, chkstafcount, cksendsms, chkgrphos, chkmorabs, chkeveabs,
            chkinclongabs, chkwithlev, chkgrpby, chksellst, cbdevname, cbhosname, cbstftype, cbstfcat, rdb_stfcat })
            c.Checked = false;
        foreach (WebControl c in new WebControl[] { chkstudent, chkstaff, chkhod, chkhigheroff, txtmobilno, txtsendmail, txtsenddt })
            c.Enabled = false;
        foreach (DropDownList c in new DropDownList[] { ddlhr, ddlmin, ddlmer, ddlhr1, ddlmin1, ddlmer1, ddlhr2, ddlmin2, ddlmer2, ddlsession, ddlstftypcat })
            c.SelectedIndex = 0;
        foreach (CheckBoxList c in new CheckBoxList[] { cbldevname, cblhosname, cblstftype, cblstfcat })
            c.Items.Clear();
        txtmobilno.Text = txtsendmail.Text = txtgreater.Text = txtdays.Text = txtdaysRemind.Text = "";
        spnSmsError.Text = spnEmailError.Text = "";
        txtdevname.Text = txthosname.Text = txtstftype.Text = txtstfcat.Text = "--Select--";
        txtsenddt.Text = txtfrmdt.Text = txttodt.Text = DateTime.Today.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        // These defaults are what stays when no saved row exists: sending is on and staff grouping
        // starts by type.
        chksendsms.Checked = rdb_stftype.Checked = true;
        btnaddtime.Text = "Add";
    }

    /// <summary>
    /// Order matters. reset runs first, then recipients and sections, then the list binds, and
    /// loadsettings last, so setlist finds the items it selects and the visibility-based handlers
    /// see this type's layout.
    /// </summary>
    void showtype()
    {
        reset();
        int t = type();
        // In mail mode only higher officials can be chosen, whatever the type; SMS type 13 gives
        // "" and leaves all four disabled.
        string r = rdb_Mail.Checked ? "o" : recipients[t];
        chkstudent.Enabled = r.Contains("s");
        chkstaff.Enabled = r.Contains("t");
        chkhod.Enabled = r.Contains("h");
        chkhigheroff.Enabled = r.Contains("o");
        if (rdb_Mail.Checked)
        {
            tblOld.Visible = tdldate.Visible = tdltime.Visible = tblemail.Visible = true;
            // Here t is a mail-list value, so 0, 1 and 9 refer to mail types.
            lblsession.Visible = ddlsession.Visible = t == 0 || t == 1 || t == 9;
        }
        else if (t == 13)
            tblSms.Visible = tdltime.Visible = tbldays.Visible = true;
        else if (t == 14)
            tblMobileno.Visible = tblemail.Visible = txtmobilno.Enabled = txtsendmail.Enabled = true;
        else
        {
            tblOld.Visible = tdldate.Visible = tdltime.Visible = tblMobileno.Visible = true;
            // Only these types let the user edit the sending date; elsewhere it is disabled, so
            // check skips it and savesettings stores null.
            txtsenddt.Enabled = t == 2 || t == 5 || t == 9;
            lblsession.Visible = ddlsession.Visible = t == 3 || t == 6 || t == 7;
            tblrow3.Visible = fldgrphos.Visible = tblrow4.Visible = chkinclongabs.Visible = lblgreater.Visible = txtgreater.Visible = t == 1;
            lbltestname.Visible = ddltest.Visible = t == 2;
            lblhostelname.Visible = updhosname.Visible = t == 6;
            lbldevname.Visible = upddevname.Visible = btnaddtime.Visible = fldfrmtodt.Visible = t == 8;
            // One type may switch on several sections: type 8 shows the device picker, the time
            // button and the date range, and below also tblrow3.
            tblrow5.Visible = t >= 10 && t <= 12;
            if (t == 2)
                bindtest();
            if (t == 3 || t == 8)
            {
                bindstafftype();
                bindstaffcat();
            }
            if (t == 6)
                bindhostel();
            if (t == 8)
            {
                // The type-1 rule above hid tblrow3 for type 8, so it is shown again here.
                tblrow3.Visible = true;
                binddevice();
                binddept();
                bindshift();
            }
        }
        loadsettings();
    }

    /// <summary>
    /// Maps each boolean sms_settings column to the box holding it. Load and save both iterate this
    /// one map, so a column added here is read and written alike. In SMS type 13, four columns come
    /// from that type's own boxes instead; to_father_mobile, for example, reads chkfatsms rather
    /// than chkfatwish.
    /// </summary>
    Dictionary<string, CheckBox> flags()
    {
        bool t13 = issms(13);
        return new Dictionary<string, CheckBox> {
            { "send_sms", t13 ? cksendsms : chksendsms }, { "to_student", chkstudent }, { "to_staff", chkstaff },
            { "to_hod", chkhod }, { "to_higher_officials", chkhigheroff }, { "to_student_mobile", t13 ? chkstudsms : chkstudwish },
            { "to_father_mobile", t13 ? chkfatsms : chkfatwish }, { "to_mother_mobile", t13 ? chkmotsms : chkmotwish },
            { "hod_student_wish", chkstudcount }, { "hod_staff_wish", chkstafcount }, { "group_by_hosteller", chkgrphos },
            { "include_long_absentees", chkinclongabs }, { "with_leave_type", chkwithlev }, { "group_by", chkgrpby },
            { "select_list", chksellst }, { "mark_absent_morning", chkmorabs }, { "mark_absent_evening", chkeveabs } };
    }

    /// <summary>
    /// Builds a time of day from the hour plus 12 times the meridian value: hour 7, minute 30 and
    /// meridian 1 give 19:30. All three lists must hold numeric values.
    /// </summary>
    static TimeSpan gettime(DropDownList hr, DropDownList min, DropDownList mer)
    {
        return new TimeSpan(int.Parse(hr.SelectedValue) + 12 * int.Parse(mer.SelectedValue), int.Parse(min.SelectedValue), 0);
    }

    /// <summary>
    /// Inverse of gettime. Anything that is not a TimeSpan, such as a DBNull column, leaves the
    /// lists unchanged. 19:30 selects hour 7, minute "30" and meridian 1.
    /// </summary>
    static void settime(object value, DropDownList hr, DropDownList min, DropDownList mer)
    {
        if (!(value is TimeSpan))
            return;
        TimeSpan t = (TimeSpan)value;
        hr.SelectedValue = (t.Hours % 12).ToString();
        min.SelectedValue = t.Minutes.ToString("00");
        mer.SelectedValue = (t.Hours / 12).ToString();
    }

    /// <summary>
    /// Accepts only the exact dd/MM/yyyy form. An empty box or an impossible day gives null, which
    /// check reports and savesettings stores as null.
    /// </summary>
    static DateTime? getdate(TextBox txt)
    {
        DateTime d;
        if (DateTime.TryParseExact(txt.Text.Trim(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
            return d;
        return null;
    }

    static void setdate(object value, TextBox txt)
    {
        if (value is DateTime)
            txt.Text = ((DateTime)value).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Gives 0 for empty or non-numeric text, so check's "&lt;= 0" tests also catch bad input.
    /// </summary>
    static int number(TextBox txt)
    {
        int n;
        return int.TryParse(txt.Text.Trim(), out n) ? n : 0;
    }

    /// <summary>
    /// Comma-joined values of the selected items, or "" when none is selected.
    /// </summary>
    static string getlist(ListControl list)
    {
        return string.Join(",", list.Items.Cast<ListItem>().Where(i => i.Selected).Select(i => i.Value));
    }

    /// <summary>
    /// Selects each item whose value is in the comma list and clears the rest. A DBNull column
    /// becomes "" here, so only an item with an empty value could end up selected.
    /// </summary>
    static void setlist(ListControl list, object value)
    {
        string[] values = value.ToString().Split(',');
        foreach (ListItem i in list.Items)
            i.Selected = values.Contains(i.Value);
    }

    /// <summary>
    /// Finds the row for the selected college, mode and type and copies it into the controls; with
    /// no row the reset defaults remain.
    /// </summary>
    void loadsettings()
    {
        DataTable dt = query("select * from sms_settings where college_code=@p0 and mode=@p1 and type=@p2", ddlcollege.SelectedValue, mode(), type());
        if (dt.Rows.Count == 0)
            return;
        DataRow r = dt.Rows[0];
        foreach (KeyValuePair<string, CheckBox> f in flags())
            f.Value.Checked = r[f.Key] != DBNull.Value && Convert.ToBoolean(r[f.Key]);
        txtmobilno.Text = r["mobile_nos"].ToString();
        txtsendmail.Text = r["email_ids"].ToString();
        txtgreater.Text = r["long_absent_days"].ToString();
        txtdays.Text = r["day_once"].ToString();
        txtdaysRemind.Text = r["days_before_remind"].ToString();
        settime(r["sending_time"], ddlhr, ddlmin, ddlmer);
        settime(r["alternate_time1"], ddlhr1, ddlmin1, ddlmer1);
        settime(r["alternate_time2"], ddlhr2, ddlmin2, ddlmer2);
        setdate(r["sending_date"], txtsenddt);
        setdate(r["from_date"], txtfrmdt);
        setdate(r["to_date"], txttodt);
        setlist(ddltest, r["test_name"]);
        setlist(ddlsession, r["session"]);
        setlist(cblhosname, r["hostel_ids"]);
        setlist(cbldevname, r["device_ids"]);
        // staff_group "1" means the category side. The same staff_list is then applied to the
        // category list and drop-down; otherwise it goes to the type ones.
        bool cat = r["staff_group"].ToString() == "1";
        rdb_stfcat.Checked = cat;
        rdb_stftype.Checked = !cat;
        setlist(ddlstftypcat, r["staff_group"]);
        setlist(cat ? cblstfcat : cblstftype, r["staff_list"]);
        setlist(cat ? ddlstfcatdown : ddlstftypedown, r["staff_list"]);
        setlist(ddldeptdown, r["dept_code"]);
        setlist(ddlshiftdown, r["shift_name"]);
        // A stored first alternate time means alternate times were added, so both rows and the
        // Remove label come back.
        if (r["alternate_time1"] != DBNull.Value)
            showalt(true);
        // Setting Checked in code raises no change event, so the handlers are replayed to rebuild
        // the summaries and the sections that depend on the loaded boxes. chkgrpby_Change runs
        // after the staff radios are set above, since it reads them.
        cbldevname_selectedchanged(null, null);
        cblhosname_selectedchanged(null, null);
        cblstftype_selectedchanged(null, null);
        cblstfcat_selectedchanged(null, null);
        chkstudent_change(null, null);
        chkhodoff_Change(null, null);
        chkhigheroff_Change(null, null);
        chkstaff_change(null, null);
        chkgrpby_Change(null, null);
    }

    /// <summary>
    /// Collects one value per column. Inputs the current type hides or disables are stored as null,
    /// so a row carries only what its type shows. Hostel and device ids are always written, as ""
    /// when nothing is picked.
    /// </summary>
    void savesettings()
    {
        Dictionary<string, object> v = new Dictionary<string, object>();
        v["college_code"] = ddlcollege.SelectedValue;
        v["mode"] = mode();
        v["type"] = type();
        foreach (KeyValuePair<string, CheckBox> f in flags())
            v[f.Key] = f.Value.Checked;
        v["sending_time"] = tdltime.Visible ? (object)gettime(ddlhr, ddlmin, ddlmer) : null;
        v["sending_date"] = txtsenddt.Enabled ? getdate(txtsenddt) : null;
        v["mobile_nos"] = txtmobilno.Text.Trim();
        v["email_ids"] = txtsendmail.Text.Trim();
        v["long_absent_days"] = chkinclongabs.Checked ? (object)number(txtgreater) : null;
        v["test_name"] = ddltest.Visible ? ddltest.SelectedValue : null;
        v["session"] = ddlsession.Visible ? ddlsession.SelectedValue : null;
        // Staff grouping comes from the higher-officials radio pair ("1" for category) when that
        // section shows, otherwise from the type-or-category drop-down. For example, with
        // fldstftypcat visible and "0" chosen, staff_list becomes the single value of
        // ddlstftypedown.
        v["staff_group"] = fldwithlev.Visible ? (rdb_stfcat.Checked ? "1" : "0") : fldstftypcat.Visible ? ddlstftypcat.SelectedValue : null;
        v["staff_list"] = updstftyp.Visible ? getlist(cblstftype) : updstfcat.Visible ? getlist(cblstfcat)
            : fldstftypcat.Visible ? (ddlstftypcat.SelectedValue == "0" ? ddlstftypedown : ddlstfcatdown).SelectedValue : null;
        v["hostel_ids"] = getlist(cblhosname);
        v["device_ids"] = getlist(cbldevname);
        v["from_date"] = fldfrmtodt.Visible ? getdate(txtfrmdt) : null;
        v["to_date"] = fldfrmtodt.Visible ? getdate(txttodt) : null;
        v["dept_code"] = fldstftypcat.Visible ? ddldeptdown.SelectedValue : null;
        v["shift_name"] = fldstftypcat.Visible ? ddlshiftdown.SelectedValue : null;
        v["alternate_time1"] = tblaltrow1.Visible ? (object)gettime(ddlhr1, ddlmin1, ddlmer1) : null;
        v["alternate_time2"] = tblaltrow2.Visible ? (object)gettime(ddlhr2, ddlmin2, ddlmer2) : null;
        v["days_before_remind"] = tblrow5.Visible ? (object)number(txtdaysRemind) : null;
        v["day_once"] = tbldays.Visible ? (object)number(txtdays) : null;
        // Column names, parameter names and values all come from one dictionary, whose Keys and
        // Values enumerate in matching order, so @p3 carries the fourth column's value. When the
        // insert collides with an existing unique key, every column is overwritten with the new
        // values.
        List<string> cols = v.Keys.ToList();
        query("insert into sms_settings (" + string.Join(",", cols) + ") values (" + string.Join(",", cols.Select((c, i) => "@p" + i))
            + ") on duplicate key update " + string.Join(",", cols.Select(c => c + "=values(" + c + ")")), v.Values.ToArray());
    }

    /// <summary>
    /// True when no box is checked, including when no boxes are passed.
    /// </summary>
    static bool none(params CheckBox[] boxes)
    {
        return !boxes.Any(b => b.Checked);
    }

    /// <summary>
    /// Returns the first failing rule's message, or null when all pass. Each rule applies only
    /// while its control is shown or enabled, so the rules follow the selected type, and their
    /// order decides which message appears when several fail.
    /// </summary>
    string check()
    {
        if (rdb_Mail.Checked && !chkhigheroff.Checked)
            return "Please select Higher Officials";
        if (txtmobilno.Enabled && txtmobilno.Text.Trim() == "")
            return "Please enter the Higher Officials mobile numbers";
        if (txtsendmail.Enabled && txtsendmail.Text.Trim() == "")
            return "Please enter the Higher Officials email ids";
        if (fldsendwish.Visible && none(chkstudwish, chkfatwish, chkmotwish))
            return "Please select the student, father or mother mobile for the student wish";
        if (fldcount.Visible && none(chkstudcount, chkstafcount))
            return "Please select the student or staff wish for the HOD";
        if (chkinclongabs.Checked && number(txtgreater) <= 0)
            return "Please enter the long absent days";
        if (ddltest.Visible && ddltest.SelectedIndex <= 0)
            return "Please select the test name";
        if (txtsenddt.Enabled && getdate(txtsenddt) == null)
            return "Please enter a valid sending date";
        if ((updstftyp.Visible && getlist(cblstftype) == "") || (updstfcat.Visible && getlist(cblstfcat) == ""))
            return "Please select one item of the list at least";
        if (updhosname.Visible && getlist(cblhosname) == "")
            return "Please select the hostel name";
        if (upddevname.Visible && getlist(cbldevname) == "")
            return "Please select the device name";
        // Both dates must parse and satisfy from <= to <= today; equal dates pass.
        if (fldfrmtodt.Visible)
        {
            DateTime? from = getdate(txtfrmdt), to = getdate(txttodt);
            if (from == null || to == null)
                return "Please enter valid from and to dates";
            if (from > to)
                return "From date must not be after to date";
            if (to > DateTime.Today)
                return "Dates must not be in the future";
        }
        // Times must strictly increase: 18:00 with alternate 1 at 18:00 fails, while 18:00, 18:30,
        // 19:00 passes.
        if (tblaltrow1.Visible && !(gettime(ddlhr, ddlmin, ddlmer) < gettime(ddlhr1, ddlmin1, ddlmer1)
            && gettime(ddlhr1, ddlmin1, ddlmer1) < gettime(ddlhr2, ddlmin2, ddlmer2)))
            return "The sending time must come before alternate time 1, and that before alternate time 2";
        if (tblrow5.Visible && number(txtdaysRemind) <= 0)
            return "Please enter the days before remind";
        if (tblSms.Visible && none(chkstudsms, chkfatsms, chkmotsms))
            return "Please select the student, father or mother";
        if (tbldays.Visible && number(txtdays) <= 0)
            return "Please enter the days";
        return null;
    }

    /// <summary>
    /// The popup stays visible until btnerrclose hides it.
    /// </summary>
    void alert(string message)
    {
        lblalerterr.Text = message;
        alertpopwindow.Visible = true;
    }

    void showalt(bool show)
    {
        tblaltrow1.Visible = tblaltrow2.Visible = show;
        btnaddtime.Text = show ? "Remove" : "Add";
    }

    /// <summary>
    /// Copies the "all" box onto every item, then refreshes the summary text.
    /// </summary>
    void selectall(CheckBox all, CheckBoxList list, TextBox txt, string name)
    {
        foreach (ListItem i in list.Items)
            i.Selected = all.Checked;
        summary(all, list, txt, name);
    }

    /// <summary>
    /// The "all" box ends up checked only when the list is non-empty and every item is selected.
    /// With two of three hostels picked, the text reads "Hostels (2)" and "all" is unchecked.
    /// </summary>
    void summary(CheckBox all, CheckBoxList list, TextBox txt, string name)
    {
        int n = list.Items.Cast<ListItem>().Count(i => i.Selected);
        all.Checked = n > 0 && n == list.Items.Count;
        txt.Text = n == 0 ? "--Select--" : name + " (" + n + ")";
    }

    protected void ddlcollege_change(object sender, EventArgs e)
    {
        showtype();
    }

    /// <summary>
    /// Shared by both radio buttons. It shows the type list for the chosen channel and rebuilds the
    /// page, which also loads that mode's saved row.
    /// </summary>
    protected void rdb_Sms_Check(object sender, EventArgs e)
    {
        ddltype.Visible = rdb_Sms.Checked;
        ddltype1.Visible = rdb_Mail.Checked;
        showtype();
    }

    protected void rdb_Mail_Click(object sender, EventArgs e)
    {
        rdb_Sms_Check(sender, e);
    }

    protected void ddltype_change(object sender, EventArgs e)
    {
        showtype();
    }

    protected void ddltype1_change(object sender, EventArgs e)
    {
        showtype();
    }

    protected void chkstudent_change(object sender, EventArgs e)
    {
        lblsendwish.Visible = fldsendwish.Visible = chkstudent.Checked && issms(0);
    }

    protected void chkhodoff_Change(object sender, EventArgs e)
    {
        lblcount.Visible = fldcount.Visible = chkhod.Checked && issms(0);
    }

    /// <summary>
    /// Acts only while tblOld shows, that is, in mail mode and SMS types other than 13 and 14; type
    /// 14 enables its inputs directly and must not be undone here. The channel's contact box then
    /// follows the higher-officials box.
    /// </summary>
    protected void chkhigheroff_Change(object sender, EventArgs e)
    {
        if (!tblOld.Visible)
            return;
        txtmobilno.Enabled = chkhigheroff.Checked && !rdb_Mail.Checked;
        txtsendmail.Enabled = chkhigheroff.Checked && rdb_Mail.Checked;
        fldwithlev.Visible = chkhigheroff.Checked && issms(3);
    }

    /// <summary>
    /// Only SMS type 8 has this staff filter. The drop-down handler is called so the visible type
    /// or category list matches its current value.
    /// </summary>
    protected void chkstaff_change(object sender, EventArgs e)
    {
        if (!issms(8))
            return;
        tblrow4.Visible = fldstftypcat.Visible = chkstaff.Checked;
        ddlstftypcat_change(sender, e);
    }

    protected void ddlstftypcat_change(object sender, EventArgs e)
    {
        bool cat = ddlstftypcat.SelectedValue == "1";
        ddlstftypedown.Visible = !cat;
        ddlstfcatdown.Visible = cat;
    }

    /// <summary>
    /// The button text is the state: Add shows both alternate rows, and Remove hides them.
    /// </summary>
    protected void btnaddtime_click(object sender, EventArgs e)
    {
        showalt(btnaddtime.Text == "Add");
    }

    protected void chkgrpby_Change(object sender, EventArgs e)
    {
        divstftyp.Visible = divsellst.Visible = chkgrpby.Checked;
        chksellst_change(sender, e);
    }

    protected void chksellst_change(object sender, EventArgs e)
    {
        updstftyp.Visible = chksellst.Checked && rdb_stftype.Checked;
        updstfcat.Visible = chksellst.Checked && rdb_stfcat.Checked;
    }

    protected void rdb_stftype_change(object sender, EventArgs e)
    {
        chksellst_change(sender, e);
    }

    protected void rdb_stfcat_change(object sender, EventArgs e)
    {
        chksellst_change(sender, e);
    }

    protected void cbdevname_CheckedChanged(object sender, EventArgs e)
    {
        selectall(cbdevname, cbldevname, txtdevname, "Devices");
    }

    protected void cbldevname_selectedchanged(object sender, EventArgs e)
    {
        summary(cbdevname, cbldevname, txtdevname, "Devices");
    }

    protected void cbhosname_CheckedChanged(object sender, EventArgs e)
    {
        selectall(cbhosname, cblhosname, txthosname, "Hostels");
    }

    protected void cblhosname_selectedchanged(object sender, EventArgs e)
    {
        summary(cbhosname, cblhosname, txthosname, "Hostels");
    }

    protected void cbstftype_CheckedChanged(object sender, EventArgs e)
    {
        selectall(cbstftype, cblstftype, txtstftype, "Staff Types");
    }

    protected void cblstftype_selectedchanged(object sender, EventArgs e)
    {
        summary(cbstftype, cblstftype, txtstftype, "Staff Types");
    }

    protected void cbstfcat_CheckedChanged(object sender, EventArgs e)
    {
        selectall(cbstfcat, cblstfcat, txtstfcat, "Staff Categories");
    }

    protected void cblstfcat_selectedchanged(object sender, EventArgs e)
    {
        summary(cbstfcat, cblstfcat, txtstfcat, "Staff Categories");
    }

    /// <summary>
    /// Only a form that passes check is saved; either way the popup reports the outcome.
    /// </summary>
    protected void btnsave_Click(object sender, EventArgs e)
    {
        string error = check();
        if (error == null)
        {
            savesettings();
            error = "Saved successfully";
        }
        alert(error);
    }

    protected void btnerrclose_Click(object sender, EventArgs e)
    {
        alertpopwindow.Visible = false;
    }

    /// <summary>
    /// Rebuilds from the database, discarding edits not yet saved.
    /// </summary>
    protected void btnexit_click(object sender, EventArgs e)
    {
        showtype();
    }
}
