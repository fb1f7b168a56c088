/*
 * A plain data holder for one movie, with an integer id and text for everything else, rating and
 * running time included, so those are strings rather than numbers.
 */
namespace lorveNix
{
    public class availableMovies
    {
        public int movieid { get; set; }
        public string posterimageurl { get; set; }
        public string moviename { get; set; }
        public string genre { get; set; }
        public string language { get; set; }
        public string rating { get; set; }
        public string minutes { get; set; }
        public string director { get; set; }
        public string cast { get; set; }
        public string plot { get; set; }
        public string youtubevideoid { get; set; }
    }
}
