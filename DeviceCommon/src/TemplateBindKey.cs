/*
 * TemplateBindKey ties a function GUID and a device GUID to a target mode byte and a logic block
 * ID. Only TargetModeType raises PropertyChanged, always under the fixed name "TemplateBindKey".
 * BindFunctionInTargetTemplateDeserializeTmp carries an optional byte array and renders it as a
 * bracketed, comma-separated list.
 */
using CommonUserControl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DeviceCommon
{
    [Serializable]
    public class TemplateBindKey : INotifyPropertyChanged
    {  /// <summary>
       ///  ID指向ProjectStruct里面的FunctionsBasic List
       /// </summary>
        public Guid FunctionGuid { get; set; }  /// <summary>
                                                /// ID指向ProjectStruct里面的DeviceList List
                                                /// </summary>
        public Guid DeviceGuid { get; set; }

        byte _TargetModeType;
        public byte TargetModeType
        {
            get
            {
                return _TargetModeType;
            }
            set
            {
                _TargetModeType = value;
                NotifyPropertyChanged();
            }
        }

        public byte LogicBlockID { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void NotifyPropertyChanged()
        {
            if (PropertyChanged != null)
            {
                // The name is fixed rather than the property's own name, so listeners learn only
                // that some bound key changed.
                PropertyChanged(this, new PropertyChangedEventArgs("TemplateBindKey"));
            }
        }
    }

    [Serializable]
    public class BindFunctionInTargetTemplateDeserializeTmp
    {
        /// <summary>
        /// 额外控制的参数
        /// </summary>
        public byte[] ChooseBitParam { get; set; }

        public override string ToString()
        {
            // A null or empty array gives "[]". Otherwise each byte is appended with a trailing
            // comma and the last comma is cut, so {1, 2, 3} becomes "[1,2,3]".
            string tmp = "[]";
            if (ChooseBitParam != null && ChooseBitParam.Length > 0)
            {
                tmp = "[";
                for (int i = 0; i < ChooseBitParam.Length; i++)
                {
                    tmp = tmp + ChooseBitParam[i].ToString() + ",";
                }
                tmp = tmp.Substring(0, tmp.Length - 1);
                tmp += "]";
            }
            return (tmp);
        }
    }
}
