/*
 * Reads the stored parameters of one panel channel by sending a series of four-byte requests
 * through ReadInfo, one request per parameter number. Byte 0 holds the caller's large type, byte 1
 * the small type, byte 2 the channel's loop number and byte 3 the parameter number, which is also
 * passed to ReadInfo as its last argument. The runtime type of the channel decides which parameter
 * numbers are requested. The panel's DeviceType, its isHaveLightIcon and isHaveFreshAirQueryEnable
 * flags and the page being read narrow that set further. Most reads are required and end the
 * method with false when they fail, while the others are tried and their outcome is discarded.
 */
using System;
using System.Linq;

namespace DeviceCommon
{
    public partial class TorrivioMultiFunction:PanelBasic
    {
        /// <summary>
        /// Returns false at the first required read that fails, and the parameters after it are not
        /// requested. Returns true when every required read for the channel succeeds, and also when
        /// temp matches none of the eight channel types tested, because then no request is sent.
        /// temp must not be null, since its LoopID is read before any type test.
        /// </summary>
        public bool ReadChannelPropetieValue(DeviceReadPageDefine PageIndex,DeviceCommon.FunctionBasic temp, byte LargeType, byte SmallType)
        {
            // Builds the request template. For this call, bytes 0 to 2 are the same in every
            // request (except the fresh air O2 request below, which zeroes bytes 0 and 1), and
            // byte 3, the parameter number, changes each time. The loop number is narrowed to a
            // single byte.
            byte[] data = new byte[4];
            data[0] = LargeType;
            data[1] = SmallType;
            data[2] = (byte)temp.LoopID;

            #region
            // The type tests run in order and the first match wins. A channel whose type passes
            // more than one test gets only the reads of the earliest matching branch.
            if (temp is DeviceCommon.LightBasic)
            {
                LightBasic temp2 = temp as LightBasic;
                    // Lights need parameters 0 and 8. The first request reuses the array filled
                    // above, with byte 3 set to 0.
                    data[3] = 0;
                    if (!ReadInfo(temp, data, LargeType, SmallType, 0)) { return false; }


                    // Each later read builds a new four-byte array that repeats bytes 0 to 2 and
                    // puts the next parameter number in byte 3.
                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 8;
                    // If parameter 8 fails, the method returns before parameter 10 is tried.
                    if (!ReadInfo(temp, data, LargeType, SmallType, 8)) { return false; }
                // Parameter 10 is requested on 2192-type panels, and on any panel that has
                // isHaveLightIcon set.
                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceType2192.Contains(this.DeviceType) || isHaveLightIcon == true)
                {
                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 10;
                    // The empty statement absorbs a failed parameter 10, so a light whose panel
                    // does not answer it still leads to true.
                    if (!ReadInfo(temp, data, LargeType, SmallType, 10)) { ; }
                }
                              
                
            }

            #endregion

            #region
            else if (temp is CurtainChannelBasic)
            {
                CurtainChannelBasic temp2 = temp as CurtainChannelBasic;
                // Curtains read exactly parameters 0 and 4, and both are required.
                data[3] = 0;
                if (!ReadInfo(temp, data, LargeType, SmallType, 0)) { return false; }

                data = new byte[4];
                data[0] = LargeType;
                data[1] = SmallType;
                data[2] = (byte)temp.LoopID;
                data[3] = 4;
                if (!ReadInfo(temp, data, LargeType, SmallType, 4)) { return false; }
                
            }
            #endregion

            #region
            else if (temp is ButtonBasic)
            {
                ButtonBasic temp2 = temp as ButtonBasic;
                // Parameter 0 is required for every button, whatever the model.
                data[3] = 0;
                if (!ReadInfo(temp, data, LargeType, SmallType, 0)) { return false; }

                // Panels in intDraleLorDimmerDeviceType skip parameter 8 for buttons.
                if (!TorrivioMultiFunctionDeviceTypeList.intDraleLorDimmerDeviceType.Contains(DeviceType))
                {
                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 8;
                    if (!ReadInfo(temp, data, LargeType, SmallType, 8)) { return false; }
                }

                // Scene-mode models also need parameter 1, requested after 8. A model that is in
                // both the scene-mode list and intDraleLorDimmerDeviceType therefore sends only 0
                // and 1.
                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceWithSceneMode.Contains(this.DeviceType))
                {
                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 1;
                    if (!ReadInfo(temp, data, LargeType, SmallType, 1)) { return false; }
                }



                // Wall-mounted knob models add reads that depend on which page is being read.
                if (TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(this.DeviceType))
                {
                    // Parameter 14 is requested on the metal light page and on the metal curtain
                    // page, and parameter 15 only on the metal light page. For example,
                    // PanelMetalLight sends 14 and then 15, PanelMetalCurtain sends only 14, and
                    // any other page sends neither; each of them is required where it is sent.
                    if (PageIndex == DeviceReadPageDefine.PanelMetalLight || PageIndex == DeviceReadPageDefine.PanelMetalCurtain)
                    {
                        data = new byte[4];
                        data[0] = LargeType;
                        data[1] = SmallType;
                        data[2] = (byte)temp.LoopID;
                        data[3] = 14;
                        if (!ReadInfo(temp, data, LargeType, SmallType, 14)) { return false; }

                    }

                    if (PageIndex == DeviceReadPageDefine.PanelMetalLight)
                    {

                        data = new byte[4];
                        data[0] = LargeType;
                        data[1] = SmallType;
                        data[2] = (byte)temp.LoopID;
                        data[3] = 15;
                        if (!ReadInfo(temp, data, LargeType, SmallType, 15)) { return false; }

                    }
                }


            }
            #endregion

            #region
            else if (temp is PanelAC)
            {
                PanelAC temp2 = temp as PanelAC;
                data[3] = 0;
                // Parameters 0, 1, 3, 6 and 10 are read for every AC model, and a failure in any
                // of them stops the whole read. Parameters 4 and 9 are skipped on
                // TorrivioMultiFunctionDeviceBelriRo panels.
                if (!ReadInfo(temp, data, LargeType, SmallType, 0)) { return false; }

               

                data = new byte[4];
                data[0] = LargeType;
                data[1] = SmallType;
                data[2] = (byte)temp.LoopID;
                data[3] = 1;
                // In this branch a false from ReadInfo returns at once unless the result is
                // discarded, as it is for parameter 8 and for the Serbia and accuracy reads
                // further down.
                if (!ReadInfo(temp, data, LargeType, SmallType, 1)) { return false; }

                
                data = new byte[4];
                data[0] = LargeType;
                data[1] = SmallType;
                data[2] = (byte)temp.LoopID;
                data[3] = 3;
                if (!ReadInfo(temp, data, LargeType, SmallType, 3)) { return false; }


                if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceBelriRo.Contains(DeviceType))
                {
                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 4;
                    if (!ReadInfo(temp, data, LargeType, SmallType, 4)) { return false; }
                }

                data = new byte[4];
                data[0] = LargeType;
                data[1] = SmallType;
                data[2] = (byte)temp.LoopID;
                data[3] = 6;
                if (!ReadInfo(temp, data, LargeType, SmallType, 6)) { return false; }

                if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceBelriRo.Contains(DeviceType))
                {
                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 9;
                    if (!ReadInfo(temp, data, LargeType, SmallType, 9)) { return false; }
                }


                // Parameter 7 is requested only on models with AC swing, and there it is required.
                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceWithACSwing.Contains(this.DeviceType))
                {
                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 7;
                    if (!ReadInfo(temp, data, LargeType, SmallType, 7)) { return false; }
                }




                // Parameter 10 comes after 7 on swing models and after 6 or 9 on the others, so a
                // failure in any of those keeps 10 from being sent.
                data = new byte[4];
                data[0] = LargeType;
                data[1] = SmallType;
                data[2] = (byte)temp.LoopID;
                data[3] = 10;
                if (!ReadInfo(temp, data, LargeType, SmallType, 10)) { return false; }

                //感应
                if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceSatinTemperaturePanle.Contains(DeviceType) &&
                     !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceMPL40E_TILE_Panle.Contains(DeviceType) &&
                    !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceBelriRo.Contains(DeviceType))
                {
                    // Parameter 11 is required on every AC model outside the Satin temperature,
                    // MPL40E tile and BelriRo lists. Those three skip it entirely.
                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 11;
                    if (!ReadInfo(temp, data, LargeType, SmallType, 11)) { return false; }
                }
               

                // Infrared data is read only on the metal AC page, only for models with IR codes,
                // and only when Enable equals 1 at this point, after the parameter reads above.
                // TemperatureUnit is passed on to ReadInfrared, and its result does not affect the
                // return value.
                if (PageIndex == DeviceReadPageDefine.PanelMetalAC && TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeWithACIRCodes.Contains(DeviceType))
                {
                    //should read enable status first
                    if ((temp as PanelAC).Enable == 1)
                        (temp as PanelAC).ReadInfrared(this, TemperatureUnit);
                }

               

                data = new byte[4];
                data[0] = LargeType;
                data[1] = SmallType;
                data[2] = (byte)temp.LoopID;
                data[3] = 8;
                // Parameter 8 for AC is read after the infrared step, and its outcome is
                // discarded, so a failure here does not stop the reads below.
                ReadInfo(temp, data, LargeType, SmallType, 8);

                // Parameter 18 is required for XSD and wall-mounted knob models. Failing it
                // returns false even when parameter 8 above has already failed silently.
                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType) || TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(DeviceType))
                {
                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 18;
                    if (!ReadInfo(temp, data, LargeType, SmallType, 18)) { return false; }
                }
                // Serbia models request 16, 15 and 19 in that order, and none of the three can
                // make the method fail.
                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceTypeSerbia.Contains(DeviceType))
                {
                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 16;
                    ReadInfo(temp, data, LargeType, SmallType, 16);

                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 15;
                    ReadInfo(temp, data, LargeType, SmallType, 15);

                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 19;
                    ReadInfo(temp, data, LargeType, SmallType,19);
                }

                // Models in the temperature accuracy list also request parameter 20, and its
                // outcome is ignored.
                if (TorrivioMultiFunctionDeviceTypeList.WelvetroPanelWithTemperatureAccuaryDevcieTypeList.Contains(DeviceType))
                {
                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 20;
                    ReadInfo(temp, data, LargeType, SmallType, 20);
                }

            }
            #endregion




            #region
            else if (temp is PanelFH)
            {
                PanelFH temp2 = temp as PanelFH;
                data[3] = 0;
                // Floor heating always requires parameters 0, 1, 3, 6, 7, 8, 9, 10, 11 and 13.
                // Parameter 4 is left out only on BelriRo panels.
                if (!ReadInfo(temp, data, LargeType, SmallType, 0)) { return false; }


                data = new byte[4];
                data[0] = LargeType;
                data[1] = SmallType;
                data[2] = (byte)temp.LoopID;
                data[3] = 1;
                // As with AC, each required floor heating read returns false on failure, and every
                // parameter after it is left unrequested.
                if (!ReadInfo(temp, data, LargeType, SmallType, 1)) { return false; }


                data = new byte[4];
                data[0] = LargeType;
                data[1] = SmallType;
                data[2] = (byte)temp.LoopID;
                data[3] = 3;
                if (!ReadInfo(temp, data, LargeType, SmallType, 3)) { return false; }

                if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceBelriRo.Contains(DeviceType))
                {
                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 4;
                    // This read is required where it is sent, so BelriRo panels differ from the
                    // rest only by skipping it, not by tolerating its failure.
                    if (!ReadInfo(temp, data, LargeType, SmallType, 4)) { return false; }


                }


                data = new byte[4];
                data[0] = LargeType;
                data[1] = SmallType;
                data[2] = (byte)temp.LoopID;
                data[3] = 6;
                if (!ReadInfo(temp, data, LargeType, SmallType, 6)) { return false; }


                #region 非109T/传感器温度

                data = new byte[4];
                data[0] = LargeType;
                data[1] = SmallType;
                data[2] = (byte)temp.LoopID;
                data[3] = 7;
                if (!ReadInfo(temp, data, LargeType, SmallType, 7)) { return false; }
                #endregion



                data = new byte[4];
                data[0] = LargeType;
                data[1] = SmallType;
                data[2] = (byte)temp.LoopID;
                data[3] = 8;
                if (!ReadInfo(temp, data, LargeType, SmallType, 8)) { return false; }


                data = new byte[4];
                data[0] = LargeType;
                data[1] = SmallType;
                data[2] = (byte)temp.LoopID;
                data[3] = 9;
                if (!ReadInfo(temp, data, LargeType, SmallType, 9)) { return false; }



                data = new byte[4];
                data[0] = LargeType;
                data[1] = SmallType;
                data[2] = (byte)temp.LoopID;
                data[3] = 10;
                if (!ReadInfo(temp, data, LargeType, SmallType, 10)) { return false; }

                data = new byte[4];
                data[0] = LargeType;
                data[1] = SmallType;
                data[2] = (byte)temp.LoopID;
                data[3] = 11;
                if (!ReadInfo(temp, data, LargeType, SmallType, 11)) { return false; }





                // Parameter 12 is read when the model is in neither the Satin temperature list nor
                // the MPL40E tile list, or when it is a Chameleon or BingChuan model regardless of
                // those two lists. For example, a model only in the Satin list skips 12, but the
                // same model also listed as Chameleon reads it. Where it is read, a failure
                // returns false.
                if ((!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceSatinTemperaturePanle.Contains(DeviceType) &&
                    !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceMPL40E_TILE_Panle.Contains(DeviceType)) ||
                    TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionChameleonSeriesDeviceTypeList.Contains(DeviceType)
                    || TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanDeviceTypeList.Contains(DeviceType)
                    )
                {
                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 12;
                    if (!ReadInfo(temp, data, LargeType, SmallType, 12)) { return false; }
                }


                // Parameter 13 follows whether or not 12 was sent.
                data = new byte[4];
                data[0] = LargeType;
                data[1] = SmallType;
                data[2] = (byte)temp.LoopID;
                data[3] = 13;
                if (!ReadInfo(temp, data, LargeType, SmallType, 13)) { return false; }

                // Parameter 14 is required, except on Satin temperature, MPL40E tile, BelriRo and
                // XSD models, which skip it.
                if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceSatinTemperaturePanle.Contains(DeviceType) &&
                    !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceMPL40E_TILE_Panle.Contains(DeviceType) &&
                    !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceBelriRo.Contains(DeviceType) &&
                    !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType))
                {
                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 14;
                    if (!ReadInfo(temp, data, LargeType, SmallType, 14)) { return false; }
                }


                // Parameter 15 is skipped on BelriRo, Chameleon and BingChuan panels. Where it is
                // read, a failure is ignored.
                if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceBelriRo.Contains(DeviceType)
                    && !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionChameleonSeriesDeviceTypeList.Contains(DeviceType)
                    && !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanDeviceTypeList.Contains(DeviceType)
                    )
                {
                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 15;
                    ReadInfo(temp, data, LargeType, SmallType, 15);
                }
                // Only panels listed in TorrivioMutiFunctionWithUVEnable are asked for parameter 16.
                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionWithUVEnable.Contains(DeviceType))
                {
                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 16;
                    // Unlike parameter 15 above, a failed parameter 16 ends the floor heating read
                    // with false.
                    if (!ReadInfo(temp, data, LargeType, SmallType, 16)) { return false; }
                }
                // Serbia models request 19 before 18, the reverse of numeric order, and both
                // failures are ignored.
                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceTypeSerbia.Contains(DeviceType))
                {
                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 19;
                    ReadInfo(temp, data, LargeType, SmallType, 19);

                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 18;
                    ReadInfo(temp, data, LargeType, SmallType, 18);
                }
                // Models in the temperature accuracy list read parameter 22 for floor heating,
                // where AC uses 20, and a failure is ignored.
                if (TorrivioMultiFunctionDeviceTypeList.WelvetroPanelWithTemperatureAccuaryDevcieTypeList.Contains(DeviceType))
                {
                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 22;
                    ReadInfo(temp, data, LargeType, SmallType, 22);

                }

                //配置了PIR模式
                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType))
                {
                    // XSD models finish with parameters 20 and 21. Both results are discarded, so
                    // the branch still ends in true if they fail.
                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 20;
                    ReadInfo(temp, data, LargeType, SmallType, 20);

                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 21;
                    ReadInfo(temp, data, LargeType, SmallType, 21);
                }

            }
            #endregion



            #region
            else if (temp is MusicPanel)
            {
                MusicPanel temp2 = temp as MusicPanel;
                data[3] = 0;
                // Music channels need parameters 0, 2 and 3, in that order, and parameter 1 is not
                // requested.
                if (!ReadInfo(temp, data, LargeType, SmallType, 0)) { return false; }

                data = new byte[4];
                data[0] = LargeType;
                data[1] = SmallType;
                data[2] = (byte)temp.LoopID;
                data[3] = 2;
                if (!ReadInfo(temp, data, LargeType, SmallType, 2)) { return false; }
                data = new byte[4];
                data[0] = LargeType;
                data[1] = SmallType;
                data[2] = (byte)temp.LoopID;
                data[3] = 3;
                if (!ReadInfo(temp, data, LargeType, SmallType, 3)) { return false; }
                // Parameter 4 is read only on models that have a play type, and parameter 5 is
                // read only when the model is also outside intDraleLorMusicDeviceType.
                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithPlayType.Contains(DeviceType))
                {
                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 4;
                    // Parameter 4 is required once it is requested, and its failure also prevents
                    // parameter 5.
                    if (!ReadInfo(temp, data, LargeType, SmallType, 4)) { return false; }

                    if (!TorrivioMultiFunctionDeviceTypeList.intDraleLorMusicDeviceType.Contains(DeviceType))
                    {

                        data = new byte[4];
                        data[0] = LargeType;
                        data[1] = SmallType;
                        data[2] = (byte)temp.LoopID;
                        data[3] = 5;
                        if (!ReadInfo(temp, data, LargeType, SmallType, 5)) { return false; }
                    }

                }

            }
            #endregion


            #region
            else if (temp is PanelFreshAir)
            {
                PanelFreshAir temp2 = temp as PanelFreshAir;
                // Parameter 0 is required for every fresh air model, O2 models included.
                data[3] = 0;
                if (!ReadInfo(temp, data, LargeType, SmallType, 0)) { return false; }

                // O2-version and BelriRo panels do not get parameters 1 and 2 for fresh air.
                if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceBelriRo.Contains(DeviceType)&& 
                    !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceO2Version.Contains(DeviceType))
                {
                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 1;
                    if (!ReadInfo(temp, data, LargeType, SmallType, 1)) { return false; }

                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 2;
                    if (!ReadInfo(temp, data, LargeType, SmallType, 2)) { return false; }
                }



                // Parameter 7 is requested on every fresh air model and is required.
                data = new byte[4];
                data[0] = LargeType;
                data[1] = SmallType;
                data[2] = (byte)temp.LoopID;
                data[3] = 7;
                if (!ReadInfo(temp, data, LargeType, SmallType, 7)) { return false; }
                // Parameters 4 and 8 are read together and skipped together. Satin temperature,
                // MPL40E tile, BelriRo, O2 and XSD models skip both.
                if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceSatinTemperaturePanle.Contains(DeviceType) &&
                    !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceMPL40E_TILE_Panle.Contains(DeviceType) &&
                    !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceBelriRo.Contains(DeviceType) &&
                    !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceO2Version.Contains(DeviceType) &&
                    !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType))
                {
                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 4;
                    if (!ReadInfo(temp, data, LargeType, SmallType, 4)) { return false; }

                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 8;
                    if (!ReadInfo(temp, data, LargeType, SmallType, 8)) { return false; }
                }



                // Parameter 10 needs both a model outside the O2 list and
                // isHaveFreshAirQueryEnable set. Either condition alone leaves it unrequested.
                if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceO2Version.Contains(DeviceType))
                {
                    if (isHaveFreshAirQueryEnable)
                    {
                        data = new byte[4];
                        data[0] = LargeType;
                        data[1] = SmallType;
                        data[2] = (byte)temp.LoopID;
                        data[3] = 10;
                        if (!ReadInfo(temp, data, LargeType, SmallType, 10)) { return false; }
                    }
                }

                // Models in the UV list need parameter 11, and a failure returns false.
                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionWithUVEnable.Contains(DeviceType))
                {
                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 11;
                    if (!ReadInfo(temp, data, LargeType, SmallType, 11)) { return false; }
                }




                // Parameter 9 is required only for 2192-type models that are not in the O2 list.
                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceType2192.Contains(DeviceType)
                    && !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceO2Version.Contains(DeviceType)
                    )
                {
                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 9;
                    if (!ReadInfo(temp, data, LargeType, SmallType, 9)) { return false; }
                }

                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceO2Version.Contains(DeviceType))
                {
                    //o2版本
                    data = new byte[4];
                    // O2 models end with parameter 44. Its request carries 0x00 in both type bytes
                    // instead of the caller's LargeType and SmallType, and the same zeros go to
                    // ReadInfo. For example, for loop 3 the request is 00 00 03 2C.
                    data[0] = 0x00;
                    data[1] = 0x00;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 44;
                    if (!ReadInfo(temp, data, 0x00, 0x00, 44)) { return false; }
                }

            }

            #endregion

            #region 其他页面数据
            else if (temp is OtherPageFunction)
            {
                OtherPageFunction temp2 = temp as OtherPageFunction;


                //获取当前数值
                data[3] = 0;
                // Other page functions follow the same pattern as lights. Parameters 0 and 8 are
                // required, then parameter 10 is read on 2192-type models or when isHaveLightIcon
                // is set.
                if (!ReadInfo(temp, data, LargeType, SmallType, 0)) { return false; }

                data = new byte[4];
                data[0] = LargeType;
                data[1] = SmallType;
                data[2] = (byte)temp.LoopID;
                data[3] = 8;
                if (!ReadInfo(temp, data, LargeType, SmallType, 8)) { return false; }



                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceType2192.Contains(DeviceType)||this.isHaveLightIcon==true)
                {
                    data = new byte[4];
                    data[0] = LargeType;
                    data[1] = SmallType;
                    data[2] = (byte)temp.LoopID;
                    data[3] = 10;
                    // As for lights, a failed parameter 10 is absorbed, and the method still
                    // returns true.
                    if (!ReadInfo(temp, data, LargeType, SmallType, 10)) { ; }
                }


                

            }

            #endregion





            // Reached when a branch finishes without a required failure, or when temp matched none
            // of the branches and nothing was read.
            return true;
        }

     
    }
}
