using System.Windows.Forms;

namespace VelroVel
{
    /// <summary>
    /// Dialog that moves and sizes one overlay.
    /// </summary>
    public partial class LocationAdjust : Form
    {
        public LocationAdjust()
        {
        }
    }
}
