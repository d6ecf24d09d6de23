using System.Text.Json.Serialization;
using ApplicationCore.Enums;

namespace ApplicationCore.Models.Arbetsformedlingen;

/// <summary>
/// One record of Arbetsförmedlingen's yrkesbarometer: one occupation in one county. A null field
/// gives a null property.
/// </summary>
public class YrkesbarometerRoot
{
    [JsonPropertyName("yb_yrke")] public string YbName { get; set; } = "";
    [JsonPropertyName("yrkesomrade")] public string YbCategory { get; set; } = "";
    [JsonPropertyName("ssyk")] public string? Ssyk { get; set; }
    [JsonPropertyName("lan")] public Counties County { get; set; }
    [JsonPropertyName("jobbmojligheter")] public CurrentOpportunities? CurrentOpportunities { get; set; }
    [JsonPropertyName("rekryteringssituation")] public RecruitingSituation? RecruitingSituation { get; set; }
    [JsonPropertyName("prognos")] public Prognosis? Prognosis { get; set; }
    [JsonPropertyName("text_jobbmojligheter")] public string? TextCurrentOpportunities { get; set; }
    [JsonPropertyName("text_rekryteringssituation")] public string? TextRecruitingSituation { get; set; }
    [JsonPropertyName("hogsta_bedomningsniva")] public HighestAssessmentLevel? HighestAssessmentLevel { get; set; }
    [JsonPropertyName("delvis_helt")] public string? EntirelyOrPartly { get; set; }

    /// <summary>
    /// "helt" gives true, "delvis" false, and a missing field null.
    /// </summary>
    [JsonIgnore] public bool? IsEntirelyBasedOnHAL => EntirelyOrPartly == null ? null : EntirelyOrPartly == "helt";
}
