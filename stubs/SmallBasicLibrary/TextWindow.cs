// Stands in for Small Basic's runtime library: TextWindow, here the console.
using System;

namespace Microsoft.SmallBasic.Library;

public static class TextWindow
{
    public static Primitive ForegroundColor
    {
        set => Console.ForegroundColor = Enum.Parse<ConsoleColor>(value.ToString(), true);
    }

    public static void Write(Primitive data) => Console.Write(data.ToString());

    public static void WriteLine(Primitive data) => Console.WriteLine(data.ToString());

    // Reads one line; when the input ends, the program ends as when its window is closed.
    public static Primitive Read()
    {
        string line = Console.ReadLine();
        if (line == null)
        {
            Environment.Exit(0);
        }
        return line;
    }
}
