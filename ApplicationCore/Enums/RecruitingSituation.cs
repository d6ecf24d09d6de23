/*
 * Converts the four recruiting-situation words to enum members and back; the map takes each
 * value's colour from its position in the legend, so member order must match it.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace ApplicationCore.Enums;

/// <summary>
/// The yrkesbarometer's "rekryteringssituation"; declared in MapColorLegend's order.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<RecruitingSituation>))]
public enum RecruitingSituation
{
    [JsonStringEnumMemberName("brist"), Display(Name = "brist")] Brist,
    [JsonStringEnumMemberName("balans"), Display(Name = "balans")] Balans,
    [JsonStringEnumMemberName("överskott"), Display(Name = "överskott")] Overskott,
    [JsonStringEnumMemberName("paradox"), Display(Name = "paradox")] Paradox
}
