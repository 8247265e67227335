/*
 * Defines two serializable device types: an air-conditioner module that turns seven stored file
 * paths into seven LongXiAC records, and a music model variant. The module's LongXiACs getter
 * reads each path in LongXiDevicePaths, decodes the bytes as UTF-8 and deserializes the JSON into
 * a LongXiAC. When deserialization yields null, it puts in a default record with a numbered
 * LongXiDeviceType. The music class only sets its device type and text identifier in its
 * constructor.
 */
using System;
using System.Text;

namespace Shared
{
 [Serializable]
    public class LongXiModule : AC
    {
        /// <summary>
        /// LongXiACs reads every one of these seven entries on each access, so index i here feeds
        /// slot i of the returned array.
        /// </summary>
        public string[] LongXiDevicePaths = new string[7];

        /// <summary>
        /// Tags the instance as a LongXiAC device and points its display text at the AC string.
        /// </summary>
        public LongXiModule()
        {
            Type = DeviceType.LongXiAC;
            DeviceTextID = SimpleControl.R.MyInternationalizationString.AC;
        }
        /// <summary>
        /// Builds a new seven-element array on every get and rereads all seven files, so repeated
        /// access repeats the file and JSON work and returns new objects each time.
        /// </summary>
        public LongXiAC[] LongXiACs
        {
            get {
              LongXiAC[] ls=new LongXiAC[7];
                LongXiAC one = new LongXiAC();
              var py_data = SimpleControl.CommonPage.MyEncodingUTF8.GetString( FileUtils.ReadFile(LongXiDevicePaths[0]));
              one=Newtonsoft.Json.JsonConvert.DeserializeObject<LongXiAC>(py_data);
              
                               // A null result becomes a blank record whose LongXiDeviceType is
                               // the slot index plus one, so slot 0 gets 1 and slot 6 gets 7.
                               if (one == null)
              {
                   one = new LongXiAC() { LongXiDeviceType=1};
              }

              var three = new LongXiAC();
              py_data = SimpleControl.CommonPage.MyEncodingUTF8.GetString(FileUtils.ReadFile(LongXiDevicePaths[1]));
              three = Newtonsoft.Json.JsonConvert.DeserializeObject<LongXiAC>(py_data);

              if (three == null)
              {
                   three = new LongXiAC(){LongXiDeviceType=2};
              }

              var four = new LongXiAC();
              py_data = SimpleControl.CommonPage.MyEncodingUTF8.GetString(FileUtils.ReadFile(LongXiDevicePaths[2]));
              four = Newtonsoft.Json.JsonConvert.DeserializeObject<LongXiAC>(py_data);

              if (four == null)
              {
                   four = new LongXiAC(){LongXiDeviceType=3};
              }

              var five = new LongXiAC();
              py_data = SimpleControl.CommonPage.MyEncodingUTF8.GetString(FileUtils.ReadFile(LongXiDevicePaths[3]));
              five = Newtonsoft.Json.JsonConvert.DeserializeObject<LongXiAC>(py_data);

              if (five == null)
              {
                   five = new LongXiAC(){LongXiDeviceType=4};
              }

              var six = new LongXiAC();
              py_data = SimpleControl.CommonPage.MyEncodingUTF8.GetString(FileUtils.ReadFile(LongXiDevicePaths[4]));
              six = Newtonsoft.Json.JsonConvert.DeserializeObject<LongXiAC>(py_data);

              if (six == null)
              {
                   six = new LongXiAC() { LongXiDeviceType = 5 };
              }

              var seven = new LongXiAC();
              py_data = SimpleControl.CommonPage.MyEncodingUTF8.GetString(FileUtils.ReadFile(LongXiDevicePaths[5]));
              seven = Newtonsoft.Json.JsonConvert.DeserializeObject<LongXiAC>(py_data);

              if (seven == null)
              {
                   seven = new LongXiAC() { LongXiDeviceType = 6 };
              }

              var eight = new LongXiAC();
              py_data = SimpleControl.CommonPage.MyEncodingUTF8.GetString(FileUtils.ReadFile(LongXiDevicePaths[6]));
              eight = Newtonsoft.Json.JsonConvert.DeserializeObject<LongXiAC>(py_data);

                if (eight == null)
              {
                   eight = new LongXiAC() { LongXiDeviceType = 7 };
              }
              // Slot order follows path order: LongXiDevicePaths[3] lands in ls[3], whose fallback
              // type is 4.
              ls[0]=one;
              ls[1]=three;
              ls[2]=four;
              ls[3]=five;
              ls[4]=six;
              ls[5]=seven;
              ls[6]=eight;
              return ls;
            }
        }
    }

 [Serializable]
    public class MusicA31 : MusicModel
    {
      /// <summary>
      /// Tags the instance as an A31 music device with the Music display string.
      /// </summary>
      public MusicA31()
        {
            Type = DeviceType.MusicA31;
            DeviceTextID = SimpleControl.R.MyInternationalizationString.Music;
        }
    }
}
