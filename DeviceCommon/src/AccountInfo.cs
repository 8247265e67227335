using System;
using System.Collections.Generic;

namespace DeviceCommon
{
    /// <summary>
    /// A cloud account of the program. CommonHelper.myAccountInfo holds the accounts; the one with
    /// isSignIned set is the signed-in account whose Token goes with every cloud request.
    /// </summary>
    [Serializable]
    public partial class AccountInfo
    {
        public string Account { get; set; }
        public string Password { get; set; }
        public bool isSignIned { get; set; }
        public string Token { get; set; }
        public long userId { get; set; }
        public long companyId { get; set; }
        public string altevo_token { get; set; }
        public string refresh_token { get; set; }
        public long expires_in { get; set; }
        /// <summary>The account's homes (cloud projects) as last downloaded.</summary>
        public List<UploadProjectInfoToClound.AddProjectRespone> MyCloundProjectList { get; set; } = new List<UploadProjectInfoToClound.AddProjectRespone>();
    }
}
