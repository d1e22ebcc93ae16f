/*
 * Plays a browser without script against the running page. It parses each HTML response into the
 * fields a form post would carry, lets tests edit them, and posts them back with __EVENTTARGET
 * naming the control whose change caused the postback. Open empties sms_settings directly in the
 * database, and parallel runs are switched off because every test shares that table.
 */
using System.Net;
using System.Text.RegularExpressions;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The running page, driven over HTTP as a browser without script would drive it.
public class Browser
{
    const string Url = "http://127.0.0.1:8088/SMS_ManagerSettings.aspx";
    /// <summary>
    /// Prefix on the rendered client ids, so tests can pass bare ids such as "txtmobilno".
    /// </summary>
    const string Prefix = "ctl00_MainContent_";
    static readonly HttpClient http = new HttpClient();
    readonly Dictionary<string, string> fields = new Dictionary<string, string>();
    public string Html;

    // Opens the page on an empty sms_settings table.
    public static async Task<Browser> Open()
    {
        using (var con = new MySqlConnection("Server=127.0.0.1;Port=3388;Database=erp;User ID=erp;Password=erp;"))
        {
            con.Open();
            new MySqlCommand("delete from sms_settings", con).ExecuteNonQuery();
        }
        var b = new Browser();
        b.Load(await http.GetStringAsync(Url));
        return b;
    }

    /// <summary>
    /// Reads only name="value" pairs from a tag's opening part, HTML-decoded; attributes written
    /// without a value are not picked up.
    /// </summary>
    static Dictionary<string, string> Attrs(string tag)
    {
        var a = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(Regex.Match(tag, "^<[^>]*>").Value, "([\\w-]+)=\"([^\"]*)\""))
            a[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
        return a;
    }

    /// <summary>
    /// Returns the option marked selected, else the first one, as a browser submits; null when the
    /// select has no options.
    /// </summary>
    static string Selected(string select)
    {
        var options = Regex.Matches(select, "<option [^>]*>").Select(m => Attrs(m.Value)).ToList();
        return (options.FirstOrDefault(o => o.ContainsKey("selected")) ?? options.FirstOrDefault())?["value"];
    }

    void Load(string html)
    {
        Html = html;
        fields.Clear();
        // Leaves out unnamed, disabled and submit inputs and unchecked boxes or radios. A text
        // input without a value sends "", and a checked box without a value sends "on".
        foreach (Match m in Regex.Matches(html, "<input [^>]*>|<select [^>]*>.*?</select>", RegexOptions.Singleline))
        {
            var a = Attrs(m.Value);
            string type = a.GetValueOrDefault("type", "select");
            if (!a.ContainsKey("name") || a.ContainsKey("disabled") || type == "submit"
                || ((type == "checkbox" || type == "radio") && !a.ContainsKey("checked")))
                continue;
            fields[a["name"]] = type == "select" ? Selected(m.Value) : a.GetValueOrDefault("value", type == "text" ? "" : "on");
        }
    }

    string Tag(string id)
    {
        return Regex.Match(Html, "<(input|select) [^>]*id=\"" + Prefix + id + "\"[^>]*>(.*?</select>)?", RegexOptions.Singleline).Value;
    }

    /// <summary>
    /// WebForms renders nothing for a control whose Visible is false, so finding the id means it is
    /// shown.
    /// </summary>
    public bool Shown(string id) => Html.Contains("id=\"" + Prefix + id + "\"");
    public bool Checked(string id) => Attrs(Tag(id)).ContainsKey("checked");
    public bool Enabled(string id) => !Attrs(Tag(id)).ContainsKey("disabled");
    public string Value(string id) => Tag(id).StartsWith("<select") ? Selected(Tag(id)) : Attrs(Tag(id)).GetValueOrDefault("value", "");
    public string Alert => Shown("alertpopwindow") ? Regex.Match(Html, "id=\"" + Prefix + "lblalerterr\"[^>]*>([^<]*)<").Groups[1].Value : null;

    public void Set(string id, string value) => fields[Attrs(Tag(id))["name"]] = value;

    /// <summary>
    /// Unticking removes the field, because an unchecked box is not posted at all.
    /// </summary>
    public void Tick(string id, bool on = true)
    {
        var a = Attrs(Tag(id));
        if (on)
            fields[a["name"]] = a.GetValueOrDefault("value", "on");
        else
            fields.Remove(a["name"]);
    }

    /// <summary>
    /// The response is loaded before the status assertion, so a failure message carries the
    /// returned HTML.
    /// </summary>
    async Task Send(string target)
    {
        var form = new Dictionary<string, string>(fields) { ["__EVENTTARGET"] = target, ["__EVENTARGUMENT"] = "" };
        var response = await http.PostAsync(Url, new FormUrlEncodedContent(form));
        Load(await response.Content.ReadAsStringAsync());
        Assert.True(response.IsSuccessStatusCode, Html);
    }

    // An AutoPostBack control's change, as its onchange/onclick script would post it.
    public Task Post(string id)
    {
        // Radio buttons share a group name, so their event target is built from the id in name
        // form instead.
        var a = Attrs(Tag(id));
        return Send(a.GetValueOrDefault("type") == "radio" ? "ctl00$MainContent$" + id : a["name"]);
    }

    /// <summary>
    /// A submit button posts its own name and value with an empty event target.
    /// </summary>
    public Task Click(string id)
    {
        var a = Attrs(Tag(id));
        fields[a["name"]] = a["value"];
        return Send("");
    }

    public async Task TickAndPost(string id)
    {
        Tick(id);
        await Post(id);
    }

    public async Task Choose(string list, string value)
    {
        Set(list, value);
        await Post(list);
    }
}
