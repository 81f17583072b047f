/*
 * Opens a hyperlink's target through Process.Start when the link is clicked.
 */
using System;
using System.Windows;
using System.Windows.Documents;

namespace Themes.Blue
{
    public partial class WindowHelper: ResourceDictionary
    {
        public void Hyperlink_Navigate(object sender, EventArgs e)
        {
            var link = sender as Hyperlink;
            if (link != null) {
                var target=link.NavigateUri.ToString();
                // A mailto link is rewritten to carry the tooltip as the display name, so
                // "mailto:x" with tooltip "Support" becomes "mailto:Support<x>".
                var match = System.Text.RegularExpressions.Regex.Match(target, "^mailto:(.*?)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                if (match.Success)
                    target=string.Format("mailto:{0}<{1}>", link.ToolTip, match.Groups[1].Value);
                System.Diagnostics.Process.Start(target);
            }
        }
    }
}
