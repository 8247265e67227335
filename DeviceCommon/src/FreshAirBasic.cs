/*
 * Fresh-air function that adds to FunctionBasic only a serialized mask string and a watch on the
 * inherited ThirdPartConfig collection. That watch raises a change on this object for any add,
 * remove or reset.
 */
using System;

namespace DeviceCommon
{
    [Serializable]
    public class FreshAirBasic : FunctionBasic
    {
        [Newtonsoft.Json.JsonProperty]
        private string _FreshAirBasicJsonMask = "FreshAirBasic";

        public FreshAirBasic()
        {
            SetEvent();
        }
        /// <summary>
        /// Only this constructor sets Type, while both constructors hook ThirdPartConfig.
        /// </summary>
        public FreshAirBasic(Guid guid, Guid project) : base(guid, project)
        {
            Type = CommonEnum.FunctionList.FreshAir;
            SetEvent();
        }

        private void SetEvent()
        {
            ThirdPartConfig.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(ThirdPartConfig_CollectionChanged);
        }

        private void ThirdPartConfig_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(this, "ThirdPartConfig");
        }

        public string FreshAirBasicJsonMask
        {
            get
            {
                return _FreshAirBasicJsonMask;
            }
        }
    }
}
