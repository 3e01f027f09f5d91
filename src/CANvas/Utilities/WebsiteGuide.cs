using CANvas.Utilities.Enumerations;

namespace CANvas.Utilities
{
    /// <summary>
    /// One web guide: which it is, where it is, and the text of its link.
    /// </summary>
    public class WebsiteGuide
    {
        public UserGuide Name { get; private set; }

        public string Url { get; private set; }

        public string Title { get; private set; }

        public string ToolTip { get; private set; }

        public WebsiteGuide(UserGuide name, string url, string title, string toolTip)
        {
            Name = name;
            Url = url;
            Title = title;
            ToolTip = toolTip;
        }
    }
}
