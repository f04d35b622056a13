/*
 * Writes a sample file to the temp folder when none is named, sets an access token, then has the
 * Uploader create the file in the target folder while a background thread feeds its bytes through
 * a named pipe, and finally commits. Main prints the committed item's id and size and returns 0,
 * or prints the error and returns 1, including for any exception thrown along the way.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using TortaTec;

// Uploads one file to the back end through TortaTec's Uploader and prints the new item.
// Usage: Example.exe [address] [file] [folder/path]
public static class Program
{
    public static int Main(string[] args)
    {
        string address = args.Length > 0 ? args[0] : "net.tcp://127.0.0.1:8733/WcfApiService";
        string file = args.Length > 1 ? args[1] : null;
        // Empty segments are dropped, so "a//b/" becomes { "a", "b" }.
        string[] folder = args.Length > 2 ? args[2].Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)
            : new[] { "zonerama" };
        try
        {
            if (file == null)
            {
                file = Path.Combine(Path.GetTempPath(), "tortatec-example.txt");
                File.WriteAllText(file, "Hello from TortaTec, " + DateTime.Now.ToString("o"));
            }

            var service = new ApiService(address);
            var token = service.Api.SetAccessToken("example");
            if (token.Error != null)
            {
                return Fail(token.Error.Message);
            }

            var uploader = new Uploader(service);
            Thread writer;
            // The pipe is served before CreateFile so the reader has an end to connect to when the
            // call runs; only its name crosses to the back end.
            string pipeName = ServePipe(file, out writer);
            Response created = uploader.CreateFile(folder, Path.GetFileName(file), pipeName);
            // The wait is capped at ten seconds because the writer blocks in WaitForConnection
            // forever if no reader connects; being a background thread, it then does not keep the
            // process alive after Main returns.
            writer.Join(TimeSpan.FromSeconds(10));
            if (!created.IsOK)
            {
                return Fail(created.Error.Message);
            }

            Response committed = uploader.Commit();
            if (!committed.IsOK)
            {
                return Fail(committed.Error.Message);
            }
            var item = (IItem)committed.Result;
            Console.WriteLine("Id: {0}", item.Id);
            Console.WriteLine("Size: {0}", item.Size);
            return 0;
        }
        catch (Exception e)
        {
            return Fail(e.Message);
        }
    }

    // The back end reads the file from this pipe; closing our end marks the end of the data.
    private static string ServePipe(string file, out Thread writer)
    {
        string name = Guid.NewGuid().ToString("N");
        var pipe = new NamedPipeServerStream(name, PipeDirection.Out, 1);
        writer = new Thread(() =>
        {
            try
            {
                pipe.WaitForConnection();
                using (var input = File.OpenRead(file)) { input.CopyTo(pipe); }
            }
            catch (IOException) { } // the reader went away; its answer says why
            finally { pipe.Dispose(); }
        }) { IsBackground = true };
        writer.Start();
        return name;
    }

    private static int Fail(string message)
    {
        Console.Error.WriteLine("Error: " + message);
        return 1;
    }
}
