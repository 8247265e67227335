/*
 * A place-menu entry that carries what it selects: the whole project (isProjectNode), the
 * unassigned items (isUnAssignedNode), or one BuildingStruct. The constructor only passes the text
 * on to the base menu item.
 */
namespace DeviceCommon
{
    /// <summary>
    /// 楼层/房间菜单的一项(CommonFunctionControl 的场所菜单，defined nowhere，按调用写)：整个项目、未分配，或一个楼层/房间
    /// </summary>
    public class DeviceCommonCustomMenuStripMenuItem : CommonUserControl.CustomMenuStripMenuItem
    {
        public bool isProjectNode { get; set; }
        public bool isUnAssignedNode { get; set; }
        public BuildingStruct BuildingStructTmp { get; set; }

        public DeviceCommonCustomMenuStripMenuItem(string text) : base(text)
        {
        }
    }
}
