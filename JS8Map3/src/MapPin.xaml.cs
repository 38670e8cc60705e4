using System.Windows.Controls;

namespace JS8Map3
{
    /// <summary>
    /// One station's marker on the map canvas; its Information shows as the tooltip.
    /// </summary>
    public partial class MapPin : UserControl
    {
        public MapPin()
        {
            InitializeComponent();
        }

        public string Information
        {
            get { return (string)ToolTip; }
            set { ToolTip = value; }
        }
    }
}
