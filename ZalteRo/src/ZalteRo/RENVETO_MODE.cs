namespace ZalteRo
{
    /// <summary>
    /// 按键模式号(RENVETOButton.Mode，语言文件 [keyMode] 里 "000"+两位模式号 是它的文字)。
    /// 代码里知道的只有每个模式能有几个目标(frmDLP 的粘贴与按键表格各有一份)和少数几个号：0 不用，1 单个目标，
    /// 4、5 有 99 个目标，10 有两组目标(开关单/双)，18、19 有四组 24 个目标，21 组合(开/关各 49 个)。
    /// 两份表格里目标个数相同的一组名字按它们的次序配给这一组的号，组里的先后是推定的；
    /// TIMER(99 个目标)不在粘贴的表格里，它的号代码里没有，取了一个没有别的模式用的号(12)
    /// </summary>
    public enum RENVETO_MODE
    {
        MODE_UNABLE = 0,
        MODE_PROGRAMMABLE = 1,
        MODE_PAIR_DIMMER_CONTROL = 2,
        MODE_PAIR_CURTAIN_CONTROL = 3,
        MODE_DIMMER = 4,
        MODE_CURTAIN = 5,
        MODE_MDDEL_SPECILA = 6,
        MODE_LIVOLO_CURTAIN = 7,
        MODE_TEMP = 8,
        MODE_DOUBLE = 9,
        MODE_SWITCH_SINGLE = 10,
        MODE_SWITCH_DOUBLE = 11,
        MODE_TIMER = 12,
        MODE_RGB_CONTROL = 15,
        MODE_LIGHTING_SCENE = 16,
        MODE_HVAC_CAR = 17,
        MODE_SWITCH_DOUBLE_SENCE = 18,
        MODE_TIMER_SCENE = 19,
        MODE_COMBINATION_SIMULATION = 21,
    }

    /// <summary>
    /// 编辑方式(CsConst.MyEditMode)：1 连着设备编辑(读写都发到设备)
    /// </summary>
    public enum MODE
    {
        MODE_COMM = 1,
    }

    /// <summary>
    /// 比较用的常数
    /// </summary>
    public enum COMMON
    {
        NUMBER_ZERO = 0,
    }
}
