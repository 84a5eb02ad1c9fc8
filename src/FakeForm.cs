using Infragistics.Win.UltraWinGrid;

namespace DalroTix
{
    /// <summary>
    /// A hidden window holding the grid that the Excel export fills.
    /// </summary>
    public class FakeForm : System.Windows.Forms.Form
    {
        public UltraGrid grid;

        public FakeForm()
        {
            this.grid = new UltraGrid();
            this.Controls.Add(this.grid);
        }
    }
}
