using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// An edit item of a form: its label beside its editing control; an edit in the control raises <see cref="ValueChanged"/>.
    /// </summary>
    public class AyEditItem : AyUserControl
    {
        private Label mLabel;
        private Control mControl;

        /// <summary>Title of the field.</summary>
        public string Title { get; set; }

        public Label Label
        {
            get { return mLabel; }
            set
            {
                mLabel = value;
                Height = value.Height;
                Controls.Add(value);
            }
        }

        public Control Control
        {
            get { return mControl; }
            set
            {
                mControl = value;
                value.TextChanged += (s, e) => ValueChanged?.Invoke(this, new ConvertEventArgs(value.Text, typeof(string)));
                Controls.Add(value);
                value.BringToFront(); // docked last: fills what the label leaves
            }
        }

        /// <summary>Raised with the control's new value; the sender is this item.</summary>
        public event ConvertEventHandler ValueChanged;
    }
}
