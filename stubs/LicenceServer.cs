// Stand-in for the licence server, which can't be had here: it refuses every copy.
namespace OBDEDEX
{
    public static class LicenceServer
    {
        public static bool Register(string machine)
        {
            return false;
        }
    }
}
