/*
 * Plain data record for a subaccount: id, email, enable flag, account type and remark.
 */
using System;

namespace Shared
{
    [Serializable]
    public class ResultSubaccount
    {
        public int Id { get; set; }
        public string Email { get; set; }
        public int IsEnable { get; set; }
        public int AccountType { get; set; }
        public string Remark { get; set; }

    }
}
