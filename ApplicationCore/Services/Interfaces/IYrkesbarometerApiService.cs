using ApplicationCore.Models.Arbetsformedlingen;

namespace ApplicationCore.Services.Interfaces;

public interface IYrkesbarometerApiService
{
    /// <summary>
    /// Every record of the yrkesbarometer: each occupation in each county.
    /// </summary>
    Task<List<YrkesbarometerRoot>> GetAllPrognosesAsync();
}
