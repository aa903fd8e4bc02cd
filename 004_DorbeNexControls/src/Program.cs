// Stand-in: the library keeps its theme colours hidden behind Program.MyColor(n). They are not
// decoded here; every call returns 0 (no hidden value). See README.
namespace DorbeNex.Controls
{
    internal static class Program
    {
        internal static int MyColor(int index)
        {
            return 0;
        }
    }
}
