using System.Net.Http.Json;
using ApplicationCore.Models.Arbetsformedlingen;
using ApplicationCore.Services.Interfaces;

namespace ApplicationCore.Services;

/// <summary>
/// Reads the yrkesbarometer's records as JSON from the given URL.
/// </summary>
public class YrkesbarometerApiService(HttpClient httpClient, string apiUrl) : IYrkesbarometerApiService
{
    public async Task<List<YrkesbarometerRoot>> GetAllPrognosesAsync() =>
        await httpClient.GetFromJsonAsync<List<YrkesbarometerRoot>>(apiUrl) ?? [];
}
