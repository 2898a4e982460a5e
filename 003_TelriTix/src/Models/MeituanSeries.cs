/*
 * Holds one listing's image link, title, sold count, deadline, prices and buy link, all kept as
 * unparsed strings.
 */
namespace TelriTix.Models {
    public class MeituanSeries {
        public string ImgUrl { get; set; }
        public string Title { get; set; }
        public string Sold { get; set; }
        public string Deadline { get; set; }
        public string Price { get; set; }
        public string OriginalCost { get; set; }
        public string BuyURL { get; set; }
    }
}
