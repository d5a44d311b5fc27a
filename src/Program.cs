/*
 * Uploads a local file and one text field to an HTTP endpoint as multipart form data, blocking the
 * console entry point until the upload finishes; the returned response stream goes unused.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;


namespace FileStreamClient
{
    class Program
    {
        static void Main(string[] args)
        {
            var task = Task.Run(async () => await UploadAsync("http://localhost/FileStreamServer/file/upload", "cat.png"));
            task.Wait();
        }

        static async Task<Stream> UploadAsync(string url, string filename)
        {
            var fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
            var fileStreamContent = new StreamContent(fileStream);
            var stringContent = new StringContent("1");

            // Disposing the form data also disposes the string and file contents added to it,
            // which closes the file stream opened above.
            using (var client = new HttpClient())
            using (var formData = new MultipartFormDataContent())
            {
                formData.Add(stringContent, "Id");
                formData.Add(fileStreamContent, "File", filename);
                var response = await client.PostAsync(url, formData);
                return await response.Content.ReadAsStreamAsync();
            }
        }
    }
}
