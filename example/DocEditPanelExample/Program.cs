using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using FA.FiInb.Base;

namespace DocEditPanelExample
{
    /// <summary>
    /// Shows a DocEditPanel in a form and prints each value change: the field's name and its new value.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            var panel = new DocEditPanel { Dock = DockStyle.Fill };
            panel.ValueChanged += (sender, e) => Console.WriteLine(((AyEditItem)sender).Name + " = " + e.Value);
            var form = new Form { Text = panel.Title, ClientSize = new Size(1000, 340) };
            form.Controls.Add(panel);
            Application.Run(form);
        }
    }
}
