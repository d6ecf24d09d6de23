using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace ApplicationCore.Enums;

/// <summary>
/// The yrkesbarometer's "hogsta_bedomningsniva": the level of the highest assessment.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<HighestAssessmentLevel>))]
public enum HighestAssessmentLevel
{
    [JsonStringEnumMemberName("nationellt"), Display(Name = "nationellt")] Nationellt,
    [JsonStringEnumMemberName("regionalt"), Display(Name = "regionalt")] Regionalt,
    [JsonStringEnumMemberName("länsnivå"), Display(Name = "länsnivå")] Lansniva
}
