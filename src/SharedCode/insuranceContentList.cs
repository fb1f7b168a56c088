namespace lorveNix
{
    // Row of the insurance services list (insuranceServicesList).
    public class insuranceContentList
    {
        public string insCntName { get; set; }
        public string insCntID { get; set; }
        public string insAreas { get; set; }
        public string insIcon { get; set; }
        public string contentKms { get; set; }
    }
}
