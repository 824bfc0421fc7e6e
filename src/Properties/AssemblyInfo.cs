using System.Web.UI;

// WebResource.axd and ScriptResource.axd serve only the embedded resources registered here.
[assembly: WebResource("QualeNex.ExtendedListBox.ListBoxExtenderBehavior.js", "text/javascript")]
[assembly: WebResource("QualeNex.ExtendedListBox.Resources.ExtendedListBoxDefaultStyle.css", "text/css")]
[assembly: WebResource("QualeNex.ExtendedListBox.Resources.RightArrowHS.png", "image/png")]
[assembly: WebResource("QualeNex.ExtendedListBox.Resources.LeftArrowHS.png", "image/png")]
[assembly: WebResource("QualeNex.ExtendedListBox.Resources.DoubleRightArrowHS.png", "image/png")]
[assembly: WebResource("QualeNex.ExtendedListBox.Resources.DoubleLeftArrowHS.png", "image/png")]
