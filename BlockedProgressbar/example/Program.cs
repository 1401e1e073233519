/*
 * Shows the segmented bar in a small window. Three green segments of 20, 30 and 25 are built at
 * start, adding up to 75 of the maximum 100. The button adds a red segment of 40, which takes the
 * sum to 115, and the label reports the bar's state.
 */
using System;
using System.Windows.Forms;
using BlockedProgressbar;

namespace BlockedProgressbarExample
{
    /// <summary>
    /// A window with the segmented bar: three green segments, then a red one that pushes the total
    /// past the maximum, which turns every segment red.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var form = new Form { Text = "BlockedProgressbar", ClientSize = new System.Drawing.Size(377, 110) };
            var bar = new ProgessbarProperties { Left = 10, Top = 10, Maximum_Value = 100 };
            var status = new Label { Left = 10, Top = 66, Width = 357 };
            var add = new Button { Left = 10, Top = 84, Width = 200, Text = "Add a red segment of 40" };
            int[] values = { 20, 30, 25 };
            for (int i = 0; i < values.Length; i++)
            {
                bar.Probar("Green");
                bar.SelectBarIndex = i;
                bar.Value = values[i];
            }
            Action show = () => status.Text = "Value " + bar.Value + ", total " + bar.TotalValue + " of " + bar.Maximum_Value + (bar.ValueOverSized ? ": oversized" : "");
            add.Click += (s, e) =>
            {
                bar.Probar("Red");
                // Bars - 1 is the index of the segment that Probar has just added.
                bar.SelectBarIndex = bar.Bars - 1;
                bar.Value = 40;
                show();
                // The button is disabled after one click, so only one red segment is ever added.
                add.Enabled = false;
            };
            show();
            form.Controls.AddRange(new Control[] { bar, status, add });
            Application.Run(form);
        }
    }
}
