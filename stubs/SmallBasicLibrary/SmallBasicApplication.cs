// Stands in for Small Basic's runtime library: SmallBasicApplication.
namespace Microsoft.SmallBasic.Library.Internal;

public static class SmallBasicApplication
{
    // A console program needs nothing set up before it starts.
    public static void BeginProgram()
    {
    }
}
