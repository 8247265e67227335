using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// The project device table: one row per project device in the column order of the rows
    /// FrmEcexlEditor adds (select, floor, room, device type, model, description, subnet, device,
    /// channel, name, device type number, data index, model, description, remark, two flags,
    /// offline control type). The index fields name the columns callers show, hide or edit.
    /// </summary>
    public partial class UserProjectTable : UserControl
    {
        public int DeviceModelIndex = 4;
        public int DeviceDescripIndex = 5;
        public int DeviceTypeIndex = 10;
        public int OFFlineControlTypeIndex = 17;

        public UserProjectTable()
        {
            InitializeComponent();
        }
    }
}
