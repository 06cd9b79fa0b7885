/*
 * Checks that editing a field of a shown DocEditPanel raises ValueChanged, with the item as sender
 * and the new value in the event args.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using FA.FiInb.Base;
using Xunit;

namespace FA.FiInb.Base.Tests
{
    public class DocEditPanelTests
    {
        [Fact]
        public void EditInFieldReportsItsNameAndValue()
        {
            var changes = new List<string>();
            using (var form = new Form())
            {
                var panel = new DocEditPanel();
                panel.ValueChanged += (sender, e) => changes.Add(((AyEditItem)sender).Name + "=" + e.Value);
                form.Controls.Add(panel);
                // Showing the form creates the panel's controls, so setting Text below goes
                // through the real control.
                form.Show();
                panel.Items["B7"].Control.Text = "12.5";
            }
            // Exactly one change is expected for the single Text assignment.
            Assert.Equal(new[] { "B7=12.5" }, changes);
        }
    }
}
