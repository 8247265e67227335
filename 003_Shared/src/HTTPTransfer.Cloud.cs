using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace ZalteRo
{
    /// <summary>
    /// Requests to the account service of the cloud (register, account check, SMS code). The
    /// answer is {stateCode, errorInfo, responseData}; stateCode "SUCCESS" means done.
    /// </summary>
    public static partial class HTTPTransfer
    {
        /// <summary>
        /// Posts the JSON and tells whether the service answered SUCCESS. With isShowError a
        /// refusal shows the service's state code.
        /// </summary>
        public static bool PostMothsRENVETOCound(string url, string param, bool isShowError)
        {
            try
            {
                string sReceiveValue;
                using (HttpWebResponse response = send(url, param))
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    sReceiveValue = reader.ReadToEnd().Trim();
                }
                JObject receiveData = JObject.Parse(sReceiveValue);
                string stateCode = (string)receiveData["stateCode"] ?? "";
                if (stateCode.ToUpper() == "SUCCESS")
                    return true;
                if (isShowError)
                    MessageBox.Show(stateCode, "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            return false;
        }
    }
}
