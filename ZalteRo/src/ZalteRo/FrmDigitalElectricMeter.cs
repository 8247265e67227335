/*
 * Declares the meter setup form; its constructor builds the tabbed controls and wires their event
 * handlers, which live in the other partial file.
 */
using System.Windows.Forms;
using RENVETO_Buspro_Setup_RenvetoComm;
using ValdaRix;
using ValdaRix.Entity;
using ValdaRix.Enum;
using ValdaRix.Enum.IntEnum;

namespace ZalteRo
{
    /// <summary>
    /// Electricity meter
    /// </summary>
    public partial class FrmDigitalElectricMeter : Form
    {
        public FrmDigitalElectricMeter()
        {
            // Must run first, since the Load and Shown handlers read controls created here, such
            // as lbWeek and pnlNet.
            InitializeComponent();
        }
    }
}
