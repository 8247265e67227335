/*
 * Name and Guid of one project that CreateNewProject posts.
 */
namespace ZalteRo
{
    public class GvpProject
    {
        public string ZoneName { get; set; }
        public string ZoneGuid { get; set; }

    }
}
