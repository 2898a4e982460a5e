namespace TelriTix.Models
{
    /// <summary>
    /// Two settable string properties, with no behavior or validation.
    /// </summary>
    public class MeituanDetail
    {
        public string type { get; set; }
        public string moduleLayerDetailDoList { get; set; }
    }
}
