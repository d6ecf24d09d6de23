using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace ApplicationCore.Enums;

/// <summary>
/// Swedish counties valued by their SCB codes, as the yrkesbarometer's "lan" field gives them; its
/// "00", the whole country, reads as the default, which means no county chosen.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<Counties>))]
public enum Counties
{
    [Display(Name = "Alla län")] None = 0,
    [Display(Name = "Stockholms län")] Stockholm = 1,
    [Display(Name = "Uppsala län")] Uppsala = 3,
    [Display(Name = "Södermanlands län")] Sodermanland = 4,
    [Display(Name = "Östergötlands län")] Ostergotland = 5,
    [Display(Name = "Jönköpings län")] Jonkoping = 6,
    [Display(Name = "Kronobergs län")] Kronoberg = 7,
    [Display(Name = "Kalmar län")] Kalmar = 8,
    [Display(Name = "Gotlands län")] Gotland = 9,
    [Display(Name = "Blekinge län")] Blekinge = 10,
    [Display(Name = "Skåne län")] Skane = 12,
    [Display(Name = "Hallands län")] Halland = 13,
    [Display(Name = "Västra Götalands län")] VastraGotaland = 14,
    [Display(Name = "Värmlands län")] Varmland = 17,
    [Display(Name = "Örebro län")] Orebro = 18,
    [Display(Name = "Västmanlands län")] Vastmanland = 19,
    [Display(Name = "Dalarnas län")] Dalarna = 20,
    [Display(Name = "Gävleborgs län")] Gavleborg = 21,
    [Display(Name = "Västernorrlands län")] Vasternorrland = 22,
    [Display(Name = "Jämtlands län")] Jamtland = 23,
    [Display(Name = "Västerbottens län")] Vasterbotten = 24,
    [Display(Name = "Norrbottens län")] Norrbotten = 25
}
