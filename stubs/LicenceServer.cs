// Stand-in for the maker's licence server, which cannot be had here. It always refuses, so the
// 3-dim mode stays locked.
namespace VectorMath
{
    public static class LicenceServer
    {
        public static bool Grants(string programName, string programID)
        {
            return false;
        }
    }
}
