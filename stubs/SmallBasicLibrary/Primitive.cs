// Stands in for Small Basic's runtime library: Primitive, its one value type.
// A value is a text, which counts as a number where it reads as one, or an array of values.
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.SmallBasic.Library;

public struct Primitive
{
    private readonly string text;

    private readonly Dictionary<string, Primitive> items;

    private Primitive(string text, Dictionary<string, Primitive> items)
    {
        this.text = text;
        this.items = items;
    }

    public static implicit operator Primitive(string text) => new Primitive(text, null);

    public static implicit operator Primitive(int number) => FromNumber(number);

    private static Primitive FromNumber(decimal number) => number.ToString(CultureInfo.InvariantCulture);

    private static Primitive FromBoolean(bool value) => value ? "True" : "False";

    private bool ReadsAsNumber(out decimal number) => decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);

    // Text that is no number counts as 0.
    private decimal Number => ReadsAsNumber(out decimal number) ? number : 0;

    public static bool ConvertToBoolean(Primitive value) => string.Equals(value.text, "True", System.StringComparison.OrdinalIgnoreCase);

    public static Primitive SetArrayValue(Primitive value, Primitive array, Primitive index)
    {
        var items = array.items == null ? new Dictionary<string, Primitive>() : new Dictionary<string, Primitive>(array.items);
        items[index.ToString()] = value;
        return new Primitive(null, items);
    }

    public static Primitive GetArrayValue(Primitive array, Primitive index) =>
        array.items != null && array.items.TryGetValue(index.ToString(), out Primitive value) ? value : default;

    // Adds two numbers; joins the texts otherwise.
    public static Primitive operator +(Primitive a, Primitive b) =>
        a.ReadsAsNumber(out decimal x) && b.ReadsAsNumber(out decimal y) ? FromNumber(x + y) : a.ToString() + b.ToString();

    public static Primitive operator *(Primitive a, Primitive b) => FromNumber(a.Number * b.Number);

    public static Primitive operator /(Primitive a, Primitive b) => FromNumber(a.Number / b.Number);

    public static Primitive operator <(Primitive a, Primitive b) => FromBoolean(a.Number < b.Number);

    public static Primitive operator >(Primitive a, Primitive b) => FromBoolean(a.Number > b.Number);

    public static Primitive operator <=(Primitive a, Primitive b) => FromBoolean(a.Number <= b.Number);

    public static Primitive operator >=(Primitive a, Primitive b) => FromBoolean(a.Number >= b.Number);

    public static Primitive operator ==(Primitive a, Primitive b) =>
        FromBoolean(a.ReadsAsNumber(out decimal x) && b.ReadsAsNumber(out decimal y) ? x == y : a.ToString() == b.ToString());

    public static Primitive operator !=(Primitive a, Primitive b) => FromBoolean(!ConvertToBoolean(a == b));

    /// <summary>
    /// An array has null text, so it prints as an empty string in this stub, whereas Small Basic
    /// prints an array as its index=value pairs.
    /// </summary>
    public override string ToString() => text ?? "";
}
