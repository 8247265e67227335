using System;

namespace Shared
{
    /// <summary>
    /// Kind of a device or loop kept in Common.Type. The high byte is the big class and the low
    /// byte the small class (Common.BigClass / Common.MinClass); a DALI dimmer reports small class
    /// 0x07 under the dimming class, giving 0x0107.
    /// Where a kind also stands in the function list the RCU and wall app talk in
    /// (DeviceCommon CommonEnum.FunctionList), it takes that code, because callers hand a
    /// DeviceType on as a function type. Kinds the function list lacks take free codes in their
    /// class, from 0x20 of the small class on. The names are written into file names
    /// (Equipment_Type_Subnet_Device), so every kind keeps a value of its own.
    /// </summary>
    public enum DeviceType
    {
        UnKown = 0xFFFF,

        // lights
        LightDimming = 0x0100,
        LightSwitch = 0x0101,
        LightRGB = 0x0103,
        LightDALI = 0x0107,
        LightMixDimming = 0x0120,
        LightMixSwitch = 0x0121,
        LightEnergySwitch = 0x0122,
        LightSwitchSocket = 0x0123,
        LightLogic = 0x0124,
        DMX48 = 0x0125,
        BasicDimmingLight = 0x0126,
        BasicSwitchingLight = 0x0127,
        BasicSocket = 0x0128,
        BasicCCTLigh = 0x0129,
        InThatWayLogic = 0x012A,
        SingleLightLogic = 0x012B,

        // curtains
        CurtainTrietex = 0x0200,
        CurtainRoller = 0x0201,
        CurtainModel = 0x0202,
        SingleCurtain = 0x0220,

        // infrared remote
        InfraredMode = 0x0300,

        // dry contacts and panels
        DryContact = 0x0400,
        ButtonPanel = 0x0401,
        CommonSwitch = 0x0420,

        // sensors, in the order of the sensor classes
        Sensor = 0x0500,
        SensorMobileDetection = 0x0501,
        SensorTemperature = 0x0502,
        SensorHumidity = 0x0503,
        SensorIllumination = 0x0504,
        SensorTVOC = 0x0505,
        SensorPM25 = 0x0506,
        SensorCO2 = 0x0507,
        SensorLPG = 0x0508,
        SensorCOH2 = 0x0509,
        SensorCH4 = 0x050A,
        SensorSmoke = 0x050B,
        SensorWindSpeed = 0x050C,
        SensorWindPressure = 0x050D,
        SensorLiquidFlow = 0x050E,
        SensorLiquidPressure = 0x050F,
        SensorLiquidDepth = 0x0510,
        SensorRainfall = 0x0511,
        SensorWeight = 0x0512,
        SensorHeightLength = 0x0513,
        SensorVelocity = 0x0514,
        SensorVibration = 0x0515,
        SensorVoltage = 0x0516,
        SensorCurrent = 0x0517,
        SensorPower = 0x0518,

        // air conditioning
        HVAC = 0x0700,
        ACInfrared = 0x0702,
        ACPanel = 0x0703,
        ACMerrill = 0x0720,
        LongXiAC = 0x0721,
        CooperationHVCA = 0x0722,
        Louverless = 0x0723,
        UblightACPannel = 0x0724,

        // floor heating
        FoolHeat = 0x0800,
        FoolHeatPanel = 0x0801,
        JMFoolHeat = 0x0820,
        ThermostaticMixer = 0x0821,
        BasicFanCoil = 0x0822,
        UblightACPannel_FanCoil = 0x0823,

        // music
        MusicModel = 0x0900,
        MusicPanel = 0x0902,
        MusicA31 = 0x0920,
        MusicModule = 0x0921,

        // security
        SecurityModule = 0x0A00,

        // door locks
        DoorLock = 0x0E04,
        DoorLockYale = 0x0E06,
        DoorLockRelay = 0x0E20,

        // fans
        FanControl = 0x1000,
        FanModule = 0x1020,

        // scenes and sequences
        Scene = 0x1100,
        Series = 0x1120,

        // fresh air
        FreshAir = 0x1300,
        FreshAirThirdParty = 0x1320,

        // modules
        UniversalDevice = 0x2000,
        LogicModule = 0x2001,
        RCU = 0x2002,
        OnePortBus = 0x2003,
        OnePortWirelessFR = 0x2004,

        UV = 0x6400,
    }
}
