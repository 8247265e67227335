/*
 * Defines a JSON shape for a device list. deviceYuanYangFormat holds the devices, each device has
 * properties, and a special property can also carry named controls, each made of command actions
 * with an address and data bytes. RenvetoDeviceConvertorToYuanYangFormat turns such a list into
 * text with Newtonsoft.Json. The enums and the type-name array give the fixed strings and codes
 * for the type fields. YuanYangDeviceInfo and its nested classes form a parallel shape that uses
 * wider value types.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Web;
using Newtonsoft.Json;

namespace ZalteRo
{
    [Serializable]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public class RenvetoYuanYang
    {
        public string type;//enum string
        public string name;
        public string method;//mmodle name
        public int address;
        public int aid;
        public string information;//device infomation
        /// <summary>
        /// The element type is RenvetoDeviceProperties, but a RenvetoDevicePropertiesSpecial can be
        /// stored here; Newtonsoft.Json writes the runtime type, so its control list is written
        /// too.
        /// </summary>
        public List<RenvetoDeviceProperties> properties;

        public RenvetoYuanYang()
        {


        }


    }
    public class RenvetoDeviceProperties
    {      
            public string type;//RenvetoDeviceType 
            /// <summary>
            /// Being a byte, the value and the limits below range only from 0 to 255.
            /// </summary>
            public byte value;//对应设备类型的状态值
            public string format;//格式
            public byte maxValue;
            public byte minValue;
            public byte minStep;
            public string unit;
			public RenvetoDeviceProperties() { }			
        
    }
    public class RenvetoDevicePropertiesSpecial : RenvetoDeviceProperties
    {

        public List<RenvetoDeviceControl> control;
        public RenvetoDevicePropertiesSpecial() { }
            
    }
    public class RenvetoDeviceControl
    {
       
            public string name;
            public List<RenvetoSingleCommand> actions;
            public RenvetoDeviceControl(){}
       
    }
    public class RenvetoSingleCommand
    {
       
            public int address;
            public string command;
            public List<byte> data;
			public RenvetoSingleCommand(){}
        
    }
    public class deviceYuanYangFormat
    {
        public List<RenvetoYuanYang> devices;
        public deviceYuanYangFormat() { }
    }
     

    public class YuanYang
    {

        /// <summary>
        /// Public fields become JSON keys with their names as written, and null lists are written
        /// as null. Any exception during serialization returns null rather than throwing, so
        /// callers must check for null.
        /// </summary>
        static public string RenvetoDeviceConvertorToYuanYangFormat(deviceYuanYangFormat tmpList)
        {
            try
            {
                System.Web.Script.Serialization.JavaScriptSerializer jsj = new System.Web.Script.Serialization.JavaScriptSerializer();

                string json = JsonConvert.SerializeObject(tmpList);
                return json;

            }
            catch
            {
                return null;

            }

        }



        /// <summary>
        /// Entries follow the order of YuanYangDeviceType, so
        /// YuanYangDeviceTypeString[(int)YuanYangDeviceType.curtain] is "curtain", index 5.
        /// </summary>
        static public  string[] YuanYangDeviceTypeString = //device type string array
        { "light", "outlet", "fan", "frostglass", "heater", 
           "curtain", "window", "tvdoor","airconditioner" ,"music",
            "tv" ,"stb" ,"bluray", "poweramplifier" ,"fishtank",
            "projector" ,"doorlock"
        };


        public enum YuanYangDeviceType
        {
            light = 0,
            outlet = 1,
            fan = 2,
            frostglass = 3,
            heater = 4,
            curtain = 5,
            window = 6, tvdoor = 7,
            airconditioner = 8,
            music = 9,
            tv = 10,
            stb = 11,
            bluray = 12,
            poweramplifier = 13,
            fishtank = 14,
            projector = 15,
            doorlock = 16
        }

        /// <summary>
        /// These codes differ from YuanYangAcPropetiesType: mode is 4 here but 1 there, and
        /// tempoint is 5 here but 2 there.
        /// </summary>
        public enum YuanYangPropetiesType
        {
            status = 0, //开关
            brightness = 1,
            rgb = 2,
            position = 3, //窗帘/窗户
            mode = 4,
            tempoint = 5,
            windspeed = 6, //空调有关
            play_mode = 7,
            play_control = 8,
            volume_control = 9,
            volume = 10,
            program = 11,
            alarm = 12
        }

        public enum CommandType
        {
            common = 0,
            special = 1,
        }


        

        /// <summary>
        /// Only the first two values are explicit, so the rest count on from 1: curtain_control is
        /// 2, scene_control is 8 and uv_control is 10.
        /// </summary>
        public enum RenvetoSimpleControlType
        {
            light_control = 0,
            logic_light_control = 1, //逻辑灯
            curtain_control,
            panel_airconditioner_control,
            panel_music_control,
            music_control,
            uvswitch,
            doorlock_command, //门锁
            scene_control,
            sequence_control,
            uv_control //红外学习
        }

       /// <summary>
       /// Numbers only the four air-conditioner properties, from 0 to 3.
       /// </summary>
       public enum YuanYangAcPropetiesType
        {
            status = 0, //开关
            mode = 1,
            tempoint = 2,
            windspeed = 3  //空调有关
          
        }




        //tmp device list in yuanyang format
        static public deviceYuanYangFormat tmpYuanYangList = null;



        /// <summary>
        /// Unlike RenvetoDeviceProperties, PropertiesInfo holds value as a string, the limits as
        /// int, and each control with a single actions object instead of a list.
        /// </summary>
        public class YuanYangDeviceInfo
        {
            public string type;
            public string name;
            public string method;
            public int address;

            public List<PropertiesInfo> properties;
        }

        public class PropertiesInfo
        {
            public string type;
            public string value;
            public string format;
            public int maxValue;
            public int minValue;
            public int minStep;
            public string unit;
            public List<mycontrol> control;
        }
        public class mycontrol
        {
            public string name;
            public myactions actions;
        }
        public class myactions
        {
            public int address;
            public string command;
            public List<byte> data;
        }




    }


}
