/*
 * Plain text fields only: the ID and the distance contentKms are strings, so nothing here parses
 * or compares them as numbers.
 */
namespace lorveNix
{
    // Row of the fast-food list (customFastFoodsAdapter).
    public class fastFoodsList
    {
        public string contentName { get; set; }

        public string contentID { get; set; }

        public string cuisineName { get; set; }

        public string restIcon { get; set; }

        public string contentKms { get; set; }
    }
}
