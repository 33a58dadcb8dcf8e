namespace TalvaLin.Net
{
    public class Resource
    {
        public class Id
        {
            public const int homeButton = 0x7f080000;
            public const int webView = 0x7f080001;
        }

        public class Layout
        {
            public const int activity_main = 0x7f0b0000;
        }
    }
}
