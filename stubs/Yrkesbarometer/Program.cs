// Stand-in for Arbetsförmedlingen's yrkesbarometer data server: serves the JSON file named by the
// setting "DataFile" (by default yrkesbarometer.json beside this file) at /yrkesbarometer, with a
// CORS header so that the browser app may read it.
var app = WebApplication.Create(args);
var dataFile = Path.Combine(app.Environment.ContentRootPath, app.Configuration["DataFile"] ?? "yrkesbarometer.json");

app.MapGet("/yrkesbarometer", (HttpResponse response) =>
{
    response.Headers.AccessControlAllowOrigin = "*";
    return Results.File(dataFile, "application/json; charset=utf-8");
});

app.Run();
