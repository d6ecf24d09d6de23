/*
 * String helpers for capitalising text: culture-aware title casing, and upper-casing only the
 * first character.
 */
using System.Globalization;

namespace ApplicationCore.Extensions;

public static class StringExtensions
{
    public static string ToTitleCase(this string value) => CultureInfo.CurrentCulture.TextInfo.ToTitleCase(value);

    /// <summary>
    /// Empty input is returned as is, because value[0] would throw.
    /// </summary>
    public static string CapitalizeFirstLetter(this string value) =>
        value.Length == 0 ? value : char.ToUpper(value[0]) + value[1..];
}
