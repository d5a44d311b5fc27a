// Stand-in for FileStreamServer, which is not part of this repo: it saves each upload to uploads/<Id>/<file name>.
var app = WebApplication.Create();
app.MapPost("/FileStreamServer/file/upload", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    var file = form.Files["File"];
    var folder = Path.Combine("uploads", form["Id"].ToString());
    Directory.CreateDirectory(folder);
    using var output = File.Create(Path.Combine(folder, file.FileName));
    await file.CopyToAsync(output);
    return Results.Ok();
});
app.Run("http://localhost");
