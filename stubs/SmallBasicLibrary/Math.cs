// Stands in for Small Basic's runtime library: Math, with the one member the program calls.
namespace Microsoft.SmallBasic.Library;

public static class Math
{
    // A whole number from 1 to maxNumber.
    public static Primitive GetRandomNumber(Primitive maxNumber) =>
        System.Random.Shared.Next(1, int.Parse(maxNumber.ToString()) + 1);
}
