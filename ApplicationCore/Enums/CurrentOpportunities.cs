/*
 * Converts the yrkesbarometer's three job-opportunity words to enum members and back; the map
 * picks each value's legend colour by its position, so reordering changes colours.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace ApplicationCore.Enums;

/// <summary>
/// The yrkesbarometer's "jobbmojligheter"; declared in MapColorLegend's order.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<CurrentOpportunities>))]
public enum CurrentOpportunities
{
    [JsonStringEnumMemberName("stora"), Display(Name = "stora")] Stora,
    [JsonStringEnumMemberName("medelstora"), Display(Name = "medelstora")] Medelstora,
    [JsonStringEnumMemberName("små"), Display(Name = "små")] Sma
}
