/*
 * Declares two plain serializable data holders with no logic: a status record with public fields,
 * and a subaccount record with auto-properties.
 */
using System;

namespace Shared
{
    [Serializable]
	public class ResultStatus
	{
		public int Code;
		public string Status;
		public int ID;
		public int Flag;
		public int AccountType;
		public int MasterID;
	}

    [Serializable]
	public class ResultSubaccount
	{
        public ResultSubaccount() { }
		public int Id { get; set; }
		public string Email { get; set; }
		public int IsEnable { get; set; }
		public int AccountType { get; set; }
		public string Remark { get; set; }
	}
}
