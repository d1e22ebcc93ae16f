// Stand-in for the three AjaxControlToolkit extenders that the page uses (the toolkit is not
// served by NuGet). They hold the properties the markup sets and render nothing: dates are
// typed as dd/MM/yyyy, the check-box lists stay open and text boxes are not filtered.
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class CalendarExtender : Control
    {
        public string CssClass { get; set; }
        public string Format { get; set; }
        public string TargetControlID { get; set; }
    }

    public class PopupControlExtender : Control
    {
        public string PopupControlID { get; set; }
        public string TargetControlID { get; set; }
        public string Position { get; set; }
    }

    public class FilteredTextBoxExtender : Control
    {
        public string TargetControlID { get; set; }
        public string FilterType { get; set; }
        public string FilterMode { get; set; }
        public string ValidChars { get; set; }
    }
}
