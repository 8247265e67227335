/*
 * Plain settable record pairing a power box name with its GUID string.
 */
namespace ZalteRo
{
    public class DBox
    {
        public string PowerBoxName { get; set; }
        public string PowerBoxGuid { get; set; }
    }
}
