// Stand-in for the network cameras that Form2main.zhuatupian snaps from (the channels of the
// recorder named by the setting yingpanip). It answers the snapshot request
// GET /ISAPI/Streaming/channels/<channel>01/picture on http://127.0.0.1:<port>/ with a blank grey
// JPEG of the camera's size; nothing more.
//   mono stubs/camera/bin/Debug/net48/Camera.exe [port, 8000] [size, 704x576]
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;

namespace Camera
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8000;
            string[] size = (args.Length > 1 ? args[1] : "704x576").Split('x');
            byte[] jpeg;
            using (Bitmap b = new Bitmap(int.Parse(size[0]), int.Parse(size[1])))
            using (MemoryStream ms = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.Gray);
                }
                b.Save(ms, ImageFormat.Jpeg);
                jpeg = ms.ToArray();
            }
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("http://127.0.0.1:" + port + "/ " + size[0] + "x" + size[1]);
            while (true)
            {
                HttpListenerContext c = listener.GetContext();
                if (c.Request.Url.AbsolutePath.EndsWith("/picture"))
                {
                    c.Response.ContentType = "image/jpeg";
                    c.Response.OutputStream.Write(jpeg, 0, jpeg.Length);
                }
                else
                {
                    c.Response.StatusCode = 404;
                }
                c.Response.Close();
            }
        }
    }
}
