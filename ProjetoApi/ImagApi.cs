/*
 * Uploads image bytes to an HTTP service as multipart form data and downloads them again by city
 * and file name, with both URLs built on the base address given to the constructor. The upload
 * returns the response status name, or the exception message, as text. The download returns the
 * body bytes on success; on other failures it shows a message box unless the response text
 * mentions "found".
 */
using System;
using System.Linq;

using System.Net.Http;
using System.Net.Http.Headers;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace ProjetoApi
{
    public class ImagApi
    {
        private string _Url = "";

        public ImagApi(string sUrl)
        {
            _Url = sUrl;
        }

        public async System.Threading.Tasks.Task<string> EnviaImagemAsync(string cityes, byte[] imagemBytes, string filename)
        {
            string sResultado = "";
            
            try
            {
                
                ByteArrayContent imagemContent = new ByteArrayContent(imagemBytes);
                MultipartFormDataContent content = new MultipartFormDataContent();

                // The form part is named "file" and carries the caller's filename, while the city
                // goes in the query string.
                content.Add(imagemContent, "file", filename);

                HttpClient client = new HttpClient();
                HttpResponseMessage response = await client.PostAsync(_Url + "/uploadfile?cityes=" + cityes, content);

                // Any completed response, including 4xx or 5xx, yields its status name such as
                // "OK"; only thrown exceptions reach the catch.
                sResultado = response.StatusCode.ToString();

                return sResultado;

            }
            catch(Exception ex)
            {
                return ex.Message;
            }
           
        }

        private byte[] ImageToByteArray(Image image)
        {
            using (MemoryStream z = new MemoryStream())
            {
                // Saves in the image's own encoded format, so the bytes keep that format.
                image.Save(z, image.RawFormat);
                return z.ToArray();
            }
        }


        public async System.Threading.Tasks.Task<byte[]> ResgateImage(string cityes, string filename)
        {           
            HttpClient client = new HttpClient();
            HttpResponseMessage response = await client.GetAsync(_Url + "/downloadfile?cityes=" + cityes + "&filename=" + filename);

            if(response.IsSuccessStatusCode)
            {

                using (Stream stream = await response.Content.ReadAsStreamAsync())
                {

                    using (System.IO.MemoryStream mem = new System.IO.MemoryStream())
                    {
                        await stream.CopyToAsync(mem);

                        return mem.ToArray();
                    }
                }
            }
            else if(!response.ToString().ToLower().Contains("found"))
                MessageBox.Show("Erro: " + response.StatusCode.ToString());
            else
            {
                // Reached when the lowercased response text contains "found", such as a "Not
                // Found" reason phrase, and returns a zero-filled 99-byte array instead of null.
                return new byte[99];
            }

            // Only the message-box branch gets here, so callers receive null after the box is
            // dismissed.
            return null;
        }


    }
}
