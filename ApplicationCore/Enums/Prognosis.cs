using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace ApplicationCore.Enums;

/// <summary>
/// The yrkesbarometer's five-year "prognos"; declared in MapColorLegend's order.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<Prognosis>))]
public enum Prognosis
{
    [JsonStringEnumMemberName("öka"), Display(Name = "öka")] Oka,
    [JsonStringEnumMemberName("vara oförändrad"), Display(Name = "vara oförändrade")] Oforandrad,
    [JsonStringEnumMemberName("minska"), Display(Name = "minska")] Minska
}
