using System;

namespace TelriTix.Models
{
    /// <summary>
    /// Plain data holder with settable properties for studio, actor, operator, type codes, id list
    /// and description; it has no behavior.
    /// </summary>
    public class DynamicInfo
    {
        public int StudioId { get; set; }
        public DateTime CreateTime { get; set; }
        public string ActorID { get; set; }
        public string Operator { get; set; }
        public int DynamicType { get; set; }
        public int PlatformType { get; set; }
        public string Ids { get; set; }
        public string Description { get; set; }
    }
}
