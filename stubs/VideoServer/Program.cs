/*
 * Stand-in for the cameras' video server, which is not part of this project. Usage:
 * VideoServer.exe <folder> <prefix>, e.g. stubs/videos http://localhost:8090/
 * The folder holds one subfolder per camera ID with its recordings, each named
 * <start>_<end>_<resolution>.<ext>, times as yyyyMMddHHmmss.
 * GET videos?camera=ID&window=<from>-<to>... lists the recordings that overlap any window, one
 * tab-separated 12-field descriptor per line; GET files/ID/<name> sends the recording itself.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace VideoServer
{
    public static class Program
    {
        private const string TimeFormat = "yyyyMMddHHmmss";

        public static void Main(string[] args)
        {
            Start(args[0], args[1]);
            Console.WriteLine("Video server on " + args[1] + " serves " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Start(string folder, string prefix)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Thread thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    Serve(context, Path.GetFullPath(folder), prefix);
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }

        private static void Serve(HttpListenerContext context, string folder, string prefix)
        {
            string path = context.Request.Url.AbsolutePath;
            byte[] body;
            try
            {
                if (path == "/videos")
                    body = Encoding.UTF8.GetBytes(List(folder, prefix, context.Request.QueryString["camera"], context.Request.QueryString.GetValues("window")));
                else
                    body = File.ReadAllBytes(Path.Combine(folder, Uri.UnescapeDataString(path.Substring("/files/".Length))));
            }
            catch (Exception ex)
            {
                context.Response.StatusCode = 404;
                body = Encoding.UTF8.GetBytes(ex.Message);
            }
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private static string List(string folder, string prefix, string camera, string[] windows)
        {
            StringBuilder answer = new StringBuilder();
            string cameraFolder = Path.Combine(folder, camera);
            if (windows == null || !Directory.Exists(cameraFolder))
                return "";

            string[] files = Directory.GetFiles(cameraFolder);
            Array.Sort(files);
            foreach (string file in files)
            {
                string[] parts = Path.GetFileNameWithoutExtension(file).Split('_');
                DateTime start = DateTime.ParseExact(parts[0], TimeFormat, CultureInfo.InvariantCulture);
                DateTime end = DateTime.ParseExact(parts[1], TimeFormat, CultureInfo.InvariantCulture);
                foreach (string window in windows)
                {
                    string[] fromTo = window.Split('-');
                    if (start <= DateTime.ParseExact(fromTo[1], TimeFormat, CultureInfo.InvariantCulture) && end >= DateTime.ParseExact(fromTo[0], TimeFormat, CultureInfo.InvariantCulture))
                    {
                        string url = prefix + "files/" + camera + "/" + Path.GetFileName(file);
                        string[] descriptor = new string[12];
                        descriptor[0] = "Kamera " + camera + " / " + parts[2];
                        descriptor[2] = start.ToString("dd.MM.yyyy HH:mm:ss") + " - " + end.ToString("dd.MM.yyyy HH:mm:ss");
                        descriptor[5] = url;
                        descriptor[7] = "0";
                        descriptor[10] = file;
                        descriptor[11] = url;
                        answer.Append(string.Join("\t", descriptor) + "\n");
                        break;
                    }
                }
            }
            return answer.ToString();
        }
    }
}
