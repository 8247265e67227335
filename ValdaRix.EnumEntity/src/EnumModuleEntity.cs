namespace ValdaRix.EnumEntity
{
    // Kinds a module of a monitoring project is filed under (ModuleInfo). The numbers the server
    // gives them are not known here: the members keep the order they were found in.

    /// <summary>
    /// The class of a module (relay, dimmer, curtain motor, sensor, ...).
    /// </summary>
    public enum EnumDeviceBigClass
    {
        renveto_relay_,
        renveto_dimmer_,
        renveto_motor__0D_14__A_11_8_,
        renveto_button_,
        renveto_Sensor_,
        renveto_Electricity_Measurement_Module_,
        renveto_Air_Conditioner_Control_Module,
        renveto_FloorHeating_,
        renveto_Logic_Controller_,
        renveto_scene_,
        renveto_Timer_LinkageMudule,
        renveto_Hotel_Mixed_Module,
        renveto_OtherModule_,
    }

    /// <summary>
    /// How the module is reached.
    /// </summary>
    public enum EnumDeviceConnectWay
    {
        USB_,
        WIFI_,
        热点网络,
        UART,
    }

    /// <summary>
    /// The bus protocol the module speaks.
    /// </summary>
    public enum EnumProtocolStyle
    {
        renveto_buspro_,
        KNX_,
        MODBUS_TCP_,
    }

    /// <summary>
    /// Whom the module belongs to.
    /// </summary>
    public enum EnumDeviceBelonging
    {
        EntityDeviceBelonging,
    }
}
