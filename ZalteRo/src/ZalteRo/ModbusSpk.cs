/*
 * Plain settable record for one spk entry on a Modbus device: identity, start address, data count,
 * read and write values, a write flag and a division value.
 */
namespace ZalteRo
{
    public class ModbusSpk
    {
        public string spkId { get; set; }
        public string spkName { get; set; }
        public string spkValue { get; set; }
        public long dataNum { get; set; }
        public long startAddress { get; set; }
        public string modbusId { get; set; }
        public string read_value { get; set; }
        public float writeValue { get; set; }
        public bool spkWrite { get; set; }
        public long division { get; set; }
    }
}
