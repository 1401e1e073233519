/*
 * A single bar segment that holds its value and index and docks to its parent's left edge.
 */
using System.Windows.Forms;
namespace BlockedProgressbar
{
    public partial class ProgressbarBlock : UserControl
    {
        public int IndexAt;
        public int Value;

        public ProgressbarBlock()
        {
            InitializeComponent();
            this.Dock = DockStyle.Left;
        }
    }
}
