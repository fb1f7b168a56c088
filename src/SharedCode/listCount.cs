namespace lorveNix
{
    //paging counters the list screens share: the page holds rows startCount to endCount (both included, counted from 1),
    //incCount rows a page; an endCount of 0 means the first page
    public static class listCount
    {
        public static int incCount = 10;
        public static int startCount = 0;
        private static int _endCount = 0;
        public static bool enableAutoScrollLoad = true;

        public static int endCount
        {
            get { return _endCount == 0 ? incCount : _endCount; }
            set { _endCount = value; }
        }
    }
}
