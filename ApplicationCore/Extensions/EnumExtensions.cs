using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace ApplicationCore.Extensions;

public static class EnumExtensions
{
    /// <summary>
    /// The value's Display name, or its member name where it has none.
    /// </summary>
    public static string GetDisplayName(this Enum value) =>
        value.GetType().GetField(value.ToString())?.GetCustomAttribute<DisplayAttribute>()?.GetName() ?? value.ToString();
}
