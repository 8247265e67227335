/*
 * Defines fixed sets of integer dimmer model codes, one static array per product family or
 * feature, such as 0-10V output, DALI generations, dimming curves, colour temperature, scene
 * counts, sequences and temperature. The class has no methods or other state, so a caller learns
 * what a model supports by checking whether its code appears in the relevant array. Many arrays
 * are subsets of others, and some codes appear in a feature array without appearing in the general
 * RENVETO or DALI lists, so each array has to be checked on its own. readonly fixes only the array
 * reference: the elements of every array can still be written, and the fields without readonly can
 * also be replaced.
 */
using System;

namespace DeviceCommon
{
    /// <summary>
    /// 调光产品类型。
    /// </summary>
    [Serializable()]
    public static class DimmerDeviceType
    {
        /// <summary>
        /// 所有已知的 RENVETO 调光回路产品类型。
        /// </summary>
        public readonly static int[] RENVETODimmerDeviceTypeList =
        {
            1, 2, 3, 4, 5, 6, 7, 8, 9, 13, 14, 15, 17, 36, 37, 44, 45, 46,
            25, 26, 27, 28, 30, 35, 41, 455, 468, 470, 519, 596, 599, 600, 601, 602,
            603, 606, 607, 608, 609, 610, 611,
            612, 613, 614, 615, 616, 617, 618, 619, 620, 621, 622, 623, //V4.2.2
            626,627,630,631, //v 4.2.0
            632,633,634,635,636,637,638,639,640,641,642,643,644,644, //v 4.2.3
            646,647, //V4.2.6
            649,651,652,653, //V4.2.3
            654,655, //V4.2.2
            656,657,658,659,660,661,662,663,664,665, // v 4.2.0

            667, 668, //V4.4.1

            852,
            // DALI
            40, 41, 42, 43,
            4300, 4301, 4302, 4303, 4304, 4305, 4306, 4307, 4308, 4309, 4310, 4311, 14301, //HK  有背光灯 1-10V MRD-10V-A

            // v 2.2

            //////////////////////////////
            // 销售要求加的，还未加正常顺序
            // 2011.03.18
            //////////////////////////////
            5800,
            //////////////////////////////
            // 增加型号支持
            // 2011.07.01
            //////////////////////////////
            10468, 10614, 10615,10617,10619,10620,10621, 10622,

            58059
        };
        /// <summary>
        /// Third-party virtual modules. 58059 is also in RENVETODimmerDeviceTypeList, so a model
        /// is checked against both lists and this one narrows the general one.
        /// </summary>
        public readonly static int[] DimmerModuleThirdPartVirtualList=
        {
            58059
        };

        /// <summary>
        /// Models that use the V2 dimming curve. 645 is listed here but not in
        /// RENVETODimmerDeviceTypeList. 644 is listed twice there, so duplicates in these arrays
        /// do not change membership checks.
        /// </summary>
        public readonly static int[] DimmerModuleV2DimCurve ={
            596,599,

            606,607,608,609,610,611,612,613,614,615,
            616,617,618,619,620,621,622, 626, 852, // v2.2.5

            630, //v 4.2.1
            631, //v 4.2.0
            632,633,634,635,636,637,638, //v 4.2.3
            639,640,641,642,643,644,//v 4.2.5
            645, //v 4.2.5
            647, //4.2.7
            651, 652, 653, //v 4.2.3
            654,//v 4.2.2
            655,//v 4.2.3
            656,657,//v 4.2.3
            658,659,660,//v 4.2.3
            661,//v 4.2.0
            663,664,//v 4.2.0
            665, //v 4.2.3
            667, 668, //4.4.1
            10614,10615,10617,
            10619, 10620, 10621,10622
        };

        /// <summary>
        /// This is the widest 0-10V set. Dimmer010V is this array without 646 and 662, so those two
        /// codes count as 0-10V only here.
        /// </summary>
        public readonly static int[] AllMRD0To10V = { 36, 455, 468, 470, 519, 646, 649, 662, 10468 };

        /// <summary>
        /// Narrows AllMRD0To10V. DimmerMRDAHas10VSpecial is in turn this array without 36 and 470.
        /// </summary>
        public readonly static int[] Dimmer010V = { 36, 455, 468, 470, 519, 649, 10468 };

        /// <summary>
        /// Every code here is also in Dimmer010V and AllMRD0To10V, so a model that matches this
        /// array also matches both wider 0-10V sets.
        /// </summary>
        public readonly static int[] DimmerMRDAHas10VSpecial = { 455, 468, 519, 649, 10468 };
        /// <summary>
        /// 所有已知的 DALI 调光回路产品类型。
        /// </summary>
        /// <remarks>
        /// 该列表无重复。
        /// </remarks>
        public readonly static int[] DALIDimmerDeviceTypeLists =
        {
            40, 41, 42, 43,
            4300,4301, 4302, 4303, 4304, 4305, 4306, 4307, 4308, 4309, 4310, 4311, 14301 //v4.2.1, hk
        };
        /// <summary>
        /// These second-generation DALI codes, 4307 to 4311, are all in DALIDimmerDeviceTypeLists.
        /// DALINew2DimmerDeviceTypeLists and DALIControlSceneCountNewAddWayDeviceTypeList narrow
        /// this set further.
        /// </summary>
        public readonly static int[] DALI2DimmerDeviceTypeLists =
        {
            4307,4308, 4309, 4310, 4311   //v4.2.1, dali2

        };

        //DALI2新增了自定义场景数量，最新的版本
        public readonly static int[] DALINew2DimmerDeviceTypeLists =
        {
            4308, 4310, 4311
        };

        /// <summary>
        /// HK DALI模块
        /// </summary>
        public readonly static int[] DALIHKDimmerDeviceTypleList =
        {
            4300, 4301, 4302, 4303, 4304, 4305, 4306, 4307, 4308, 4309, 4310, 4311, 14301
        };

        /// <summary>
        /// Holds the same codes as DALIHKDimmerDeviceTypleList except 4300, the only HK DALI code
        /// left out of the curve set.
        /// </summary>
        public readonly static int[] DALIDimmerWithCurveDeviceTyple = 
        {
            4301, 4302, 4303, 4304, 4305, 4306, 4307, 4308, 4309, 4310, 4311, 14301
        };

        /// <summary>
        /// Custom-scene models split into two groups. 4304 to 4307 and 4309 are also in
        /// DALIDimmerWith64CustomSceneDeviceTyple, while 4308, 4310 and 4311 are in
        /// DALINew2DimmerDeviceTypeLists instead. 4302 is in neither group.
        /// </summary>
        public readonly static int[] DALIDimmerWithCustomSceneDeviceTyple =
        {
            4302, 4304, 4305, 4306, 4307, 4308, 4309, 4310,4311
        };

        /// <summary>
        /// Colour temperature starts at 4303, so 4301, 4302 and 14301 have curves but are not in
        /// this array.
        /// </summary>
        public readonly static int[] DALIDimmerDeviceTypeWithColorTemperature = 
        {
            4303, 4304, 4305, 4306, 4307, 4308, 4309, 4310,4311
        };
        
        /// <summary>
        /// This is a subset of DALIDimmerDeviceTypeWithColorTemperature. 4303 and 4304 have colour
        /// temperature but not the custom step setting.
        /// </summary>
        public readonly static int[] DALIDimmerDeviceTypeWithCustomStepColorTemperature=
        {
            4305, 4306, 4307, 4308, 4309, 4310, 4311
        };

        /// <summary>
        /// Shares no code with DALINew2DimmerDeviceTypeLists, so a DALI model with custom scenes
        /// falls into at most one of these two arrays.
        /// </summary>
        public readonly static int[] DALIDimmerWith64CustomSceneDeviceTyple = 
        {
            4304, 4305, 4306, 4307, 4309
        };

        /// <summary>
        /// 666 appears here and in DimmerHasChannelLink but not in RENVETODimmerDeviceTypeList.
        /// </summary>
        public readonly static int[] DimmerWithCustomCurveDeviceType = 
        {
            630, 637, 638, 655, 656, 657, 666, 667, 668,
            4301, 4302, 4303, 4304, 4305, 4306, 4307, 4308, 4309, 4310, 4311,14301 //v4.2.1, hk
        };

        /// <summary>
        /// 655 is also in DimmerWithCustomCurveDeviceType, so this array marks the only model among
        /// those that has a second custom curve.
        /// </summary>
        public readonly static int[] DimmerWithTwoCustomCurveDeviceType = 
        {
            //4.2.1 TD-034-D
            655
        };

        /// <summary>
        /// 铜模块有主灯电压选择，6.0.1
        /// </summary>
        public readonly static int[] DimmerModuleHasVoltageSelection =
        {
            44, 45, 610, 611, 612, 614, 615, 616, 617,
            639, 640, 641, 651, 652, 653,3501,3502, 10614, 10615, 10617  //v4.2.3   
        };
        /// <summary>
        /// 铜模块为首尾沿调光电流，5.0.1
        /// </summary>
        public readonly static int[] DimmerModuleHasTrailingLeading =
        {
            606, 607, 608, 609, 610, 611, 612,//RENVETO-QM1XX-D
        };
        /// <summary>
        /// 具有前后沿专属的调光电流设置
        /// </summary>
        public readonly static int[] DimmerLeadingDeviceTypeList = 
        {
            614, 615, 616, 617,10614, 10615, 10617,//RENVETO-QM1XX-D-N
        };

        //6.0.2 铜模块具备分设置
        public readonly static int[] DimmerHasEachTraidingLeadingDeviceTypeList = 
        {
            630,//RENVETO-QM1XX-D-G
            634, 635, 636, 637, 638,//RENVETO-QM1XX-D-X
            642, 643, 644, 655, 656, 657, 667, 668,10619, 10620, 10621,
        };

        /// <summary>
        /// 6.0.4 沿调光有问题
        /// </summary>
        public readonly static int[] DimmerTraidingLeadingProblemDeviceTypeList=
        {
            618, 619, 620, 621, 10619, 10620, 10621,
        };

        //管理器有的功能： 通道连动 4.5.1 修改显示
        public readonly static int[] DimmerHasChannelLink =
        {
            630, 637, 638, 645, 655, 656, 657, 666, 667, 668,//RENVETO-SG2X3-D-G
        };
        /// <summary>
        /// LED调光器
        /// </summary>
        public readonly static int[] LEDDimmerDeviceList =
        {
            613, 622, 627, 647
        };
        //管理器上有组合限制和亮度限值的模块
        public readonly static int[] DimmerHasCombinationDimmingLimit =
        {
            630, 631, 632, 633, 634, 635, 636, 637, 638, 639, 640, 641, 642, 643, 644, 647, 651, 652, 653,
            655, 656, 657, 658, 659, 660, 661, 662, 663, 664, 665, 667, 668
        };

        /// <summary>
        /// This field is not readonly, so the field itself can be reassigned as well as its
        /// elements. Every code here is in DimmerModuleOldHighPerfoMance, which adds 1 and 27.
        /// </summary>
        public static int[] DimmerModuleOldHighPerfoManceWith99Scene =//只有有99个场景
        {
            4,5,7,8,9,26
        };

        /// <summary>
        /// This is a subset of DimmerModuleOldHighPerfoMance. 27 is here but not in
        /// DimmerModuleOldHighPerfoManceWith99Scene, while 4, 5 and 8 are there but not here.
        /// </summary>
        public readonly static int[] DimmerModuleOldHighPerfoManceHasFireSetting = //单通道没有开灯电流设置
            //            4:单路HDL-30、10:双路HDL-42、8：单路HDL-39、26单路42
        {
            7,9,26,27
        };

        /// <summary>
        /// Each of 626, 654 and 661 is also in DimmerModuleWithOneSequence and in
        /// RENVETODimmerDeviceTypeList.
        /// </summary>
        public readonly static int[] DimmerWithNewHighPower =
        {
            626, 654, 661
        };

        /// <summary>
        /// Pairs the LED dimmer 627 with the third-party virtual module 58059. 627 is the only
        /// LEDDimmerDeviceList code that is not in DimmerWithColorSetting.
        /// </summary>
        public readonly static int[] DimmerJustWithChannelRemark = 
        {
            627, 58059
        };

        /// <summary>
        /// 645 is not in RENVETODimmerDeviceTypeList, yet it appears in several feature arrays,
        /// including this one, DimmerWithoutSequences and DimmerHasChannelLink.
        /// </summary>
        public readonly static int[] DimmerWithoutBroadcast = 
        {
            645
        };

        /// <summary>
        /// Mixes RENVETO and DALI codes, and 493 appears in no other array. The only DALI codes
        /// listed are 40 to 43, 4300, 4301, 4303 and 14301, so 4302 and every HK code from 4304 up
        /// are not in this array.
        /// </summary>
        public readonly static int[] DimmerWithoutSequences =       // V5.0.6
        {
            17, 35, 37, 46, 43, 40, 41, 42, 493, 603, 645, 4300, 4301, 4303, 14301
        };

        //20130624 5.0.2 ———— 增加对高性能单双通道电流设置及电流范围处理
        //TD-034-D-HD-N 不具备此特性
        public readonly static int[] DimmerModuleOldHighPerfoMance = 
        {
            1, 4, 5, 7, 8, 9, 26, 27
        };//注5.0.4  判错类型新驱动2014.9.11

        /// <summary>
        /// Drawn only from the 606 to 668 range and the five-digit codes 10614, 10615, 10617 and
        /// 10619 to 10621, and it includes 645. It skips 613, 622, 626 and 654, along with all DALI
        /// and older codes.
        /// </summary>
        public readonly static int[] DimmerModuleHasTemperatureDeviceTypeList =
        {
            606, 607, 608, 609, 610, 611, 612, 614, 615, 616, 617,
            618, 619, 620, 621, 627, 630, 631, 632, 633, 634, 635,
            636, 637, 638, 639, 640, 641, 642, 643, 644, 645, 651,
            652, 653, 655, 656, 657, 658, 659, 660, 663, 664, 665,
            667, 668,10614,10615,10617,10619,10620,10621

        };
        /// <summary>
        /// A continuous run of seventeen codes, 606 to 622, each of which is also in
        /// RENVETODimmerDeviceTypeList.
        /// </summary>
        public readonly static int[] DimmerModuleHasProblemDeviceType =
        {
            606,607,608,609,610,611,612,613,614,615,616,617,618,619,620,621,622
        };

        //5.0.2 单序列还是多序列
        public readonly static int[] DimmerModuleWithOneSequence = 
        {
            15, 25, 28, 36, 455, 468, 470, 519, //RENVETO-D-16A RENVETO-Q-1X RENVETO42-RENVETO-42A-1
            600,601,602,//RENVETO-E-DDP-25 RENVETO-E-DDP-66-D RENVETO-E-DDP-66-D-2
            606,607,608,609,610,611,612,//RENVETO-QM1XX-D
            613, 614,615,616,617, 618,619,620,621,622,//RENVETO-E-XX-D
            626, //RENVETO-SG2X3-D
            630,631,632,633,634,635,636,637,638, //RENVETO-QM1XX-D-M
            639,640,641, //RENVETO- QM1XX - E- D
            642, 643, 644,//RENVETO-QM1XX-A H D L -QM1XX-A-N的场景暂时为4.5.2
            647,//RENVETO-E-32C-D
            649,//RENVETO-E-32C-A
            651,652,653,
            654,//RENVETO-SG2X3-D-N
            655,656,657,//RENVETO-SG2X3-D-G
            658,659,660,//RENVETO-SG2X3-D-X
            661,//RENVETO-ES2X3-D
            663,664,
            665, //TD-535 机械硬件435+v 4.2.3
            667, 668,//TD-536/537
            10468,
            10614,10615,10617,
            10618,
            10619,10620,10621,
            10622
        };
        /// <summary>
        /// Like the arrays after it, this field is not readonly. It holds the same five codes as
        /// DALI2DimmerDeviceTypeLists and DaliModuleColorTemperatureInRange, but each is a separate
        /// array instance, so writing an element in one leaves the others unchanged.
        /// </summary>
        public static int[] DaliModuleWithCustomSelectUpdateToBallasts = 
        {
            4307,4308,4309,4310,4311
        };

        /// <summary>
        /// Has the same members as DaliModuleWithCustomSelectUpdateToBallasts, and all of them are
        /// also in DALIDimmerDeviceTypeWithCustomStepColorTemperature.
        /// </summary>
        public static int[] DaliModuleColorTemperatureInRange =
        {
            4307, 4308, 4309, 4310, 4311
        };


        /// <summary>
        /// 648 appears in no other array here. The other four codes are all listed elsewhere, with
        /// 613, 622 and 647 also in LEDDimmerDeviceList.
        /// </summary>
        public static int[] DimmerWithColorSetting =
        {
            613, 622, 647, 648, 10622
        };

        /// <summary>
        /// Both codes are in DALINew2DimmerDeviceTypeLists, which adds 4308. They are the two
        /// highest codes in DALI2DimmerDeviceTypeLists.
        /// </summary>
        public static int[] DALIControlSceneCountNewAddWayDeviceTypeList =
        {
            4310, 4311
        };

    }
}
