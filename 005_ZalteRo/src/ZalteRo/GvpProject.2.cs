namespace ZalteRo
{
    public class GvpProject
    {
        public string ZoneGuid { get; set; }
        public string ZoneName { get; set; }
    }
}
