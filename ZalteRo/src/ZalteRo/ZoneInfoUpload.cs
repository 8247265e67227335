namespace ZalteRo
{
    public class ZoneInfoUpload
    {
        public string ZoneGuid { get; set; }
        public string NewZoneGuid { get; set; }
        public string ZoneName { get; set; }
    }
}
