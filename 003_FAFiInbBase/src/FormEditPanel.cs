using System.Collections.ObjectModel;
using System.Data;
using System.Windows.Forms;
using Common;

namespace FA.FiInb
{
    /// <summary>
    /// Base of the form edit panels: a view row of the form's panels, the edit items by name, and their value changes.
    /// </summary>
    public class FormEditPanel : UserControl
    {
        protected DataTable comboBoxTable;
        protected readonly AyPanel Panel0 = new AyPanel();
        protected readonly Panel PanelViewRow = new Panel { Dock = DockStyle.Fill };

        /// <summary>
        /// InitializeComponent is virtual and runs from this constructor, before any derived
        /// constructor body; an override should call the base so the view row is still added and
        /// laid out.
        /// </summary>
        public FormEditPanel()
        {
            InitializeComponent();
        }

        /// <summary>The edit items, by name.</summary>
        public ItemCollection Items { get; } = new ItemCollection();

        /// <summary>Title of the form.</summary>
        public string Title { get; set; }

        /// <summary>Raised when the value of an edit item changed; the sender is the item.</summary>
        public event ConvertEventHandler ValueChanged;

        protected virtual void InitializeComponent()
        {
            PanelViewRow.Layout += OnViewRowLayout;
            Controls.Add(PanelViewRow);
        }

        protected virtual void OnValueChanged(object sender, ConvertEventArgs e)
        {
            ValueChanged?.Invoke(sender, e);
        }

        /// <summary>Puts the row's panels side by side, each as wide as its share (Ratio) of the row.</summary>
        private void OnViewRowLayout(object sender, LayoutEventArgs e)
        {
            int x = 0;
            foreach (AyPanel panel in PanelViewRow.Controls)
            {
                // Widths are truncated shares of the row, e.g. 501 px with ratios 0.4 and 0.6
                // gives 200 and 300.
                panel.SetBounds(x, 0, (int)(PanelViewRow.ClientSize.Width * panel.Ratio), panel.Height);
                x += panel.Width;
            }
        }

        public class ItemCollection : KeyedCollection<string, AyEditItem>
        {
            /// <summary>
            /// Keyed by name: adding a second item with the same name throws.
            /// </summary>
            protected override string GetKeyForItem(AyEditItem item)
            {
                return item.Name;
            }
        }
    }
}
