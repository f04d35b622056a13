using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// The caller's side of the pipes: serves bytes under a new name, or reads a pipe to its end.
    /// </summary>
    public static class Pipes
    {
        public static String Serve(Byte[] data)
        {
            String name = Guid.NewGuid().ToString("N");
            var pipe = new NamedPipeServerStream(name, PipeDirection.InOut);
            new Thread(() =>
            {
                using (pipe)
                {
                    pipe.WaitForConnection();
                    pipe.Write(data, 0, data.Length);
                }
            }) { IsBackground = true }.Start();
            return name;
        }

        public static Byte[] Read(String name)
        {
            using (var pipe = new NamedPipeClientStream(".", name, PipeDirection.In))
            using (var memory = new MemoryStream())
            {
                pipe.Connect(10000);
                pipe.CopyTo(memory);
                return memory.ToArray();
            }
        }
    }
}
