// Stand-in for the program's hidden string table (StringResources.Lookup). The real table is
// encoded and not part of this source; this stand-in decodes nothing and gives an empty string
// for every index.
namespace StringResources
{
    public static class Lookup
    {
        public static string Get(int index)
        {
            return "";
        }
    }
}
