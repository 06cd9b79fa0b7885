using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// A control placed by the layout of the panel that holds it (see <see cref="AyPanel"/>).
    /// </summary>
    public class AyUserControl : UserControl
    {
        public AyUserControl()
        {
            Engineer = new Engineer(this);
        }

        /// <summary>Where the control goes in its panel.</summary>
        public AyLayout AyLayout { get; } = new AyLayout();

        /// <summary>Holds off and redoes the layout of the control.</summary>
        public Engineer Engineer { get; }
    }

    /// <summary>
    /// Place of a control in its panel's grid.
    /// </summary>
    public class AyLayout
    {
        /// <summary>Cell bounds in grid units: X, Y -1 for the next free cell; Width the columns spanned.</summary>
        public Rectangle DefaultBounds { get; set; }
    }
}
