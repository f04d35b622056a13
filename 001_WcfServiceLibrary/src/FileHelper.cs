/*
 * Gathers file and pipe plumbing plus a simple logger. FileHelper cleans names and retries opening
 * a file while another process holds it. PipeHelper publishes a stream on a freshly named server
 * pipe, and PipeStream is a read-only Stream over the client end of such a pipe. PipeHelper
 * reports copy failures through a Logger, which appends timestamped lines to one temp-folder file
 * and, after OpenConsole, echoes them to the console.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Threading;

namespace WcfServiceLibrary
{
    public static class FileHelper
    {
        public static String ValidFileName(String name)
        {
            // Each invalid file-name character becomes '_', so on Windows "a:b?.txt" becomes
            // "a_b_.txt"; null gives the empty string, and otherwise the length is unchanged.
            return new String((name ?? "").Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c).ToArray());
        }

        /// <summary>
        /// Opens the file, trying again while it is locked by another process, for at most
        /// timeout milliseconds; then the sharing violation is thrown.
        /// </summary>
        public static FileStream OpenFileStream(String path, FileMode mode, FileAccess access, FileShare share, Int32 timeout)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (true)
            {
                try
                {
                    return new FileStream(path, mode, access, share);
                }
                catch (IOException ex)
                {
                    // Only sharing and lock violations are retried; any other IOException, such as
                    // file not found, is thrown at once. The clock is checked after a failed try,
                    // so a timeout of 0 still makes at least one attempt.
                    if (!IsFileLocked(ex) || watch.ElapsedMilliseconds > timeout)
                    {
                        throw;
                    }
                }
                // Waits 20 ms between tries.
                Thread.Sleep(20);
            }
        }

        public static Boolean IsFileLocked(IOException ex)
        {
            // The low 16 bits of an HResult hold the Win32 error code: an HResult of 0x80070020
            // gives 0x20, which is 32.
            Int32 code = ex.HResult & 0xFFFF;
            // ERROR_SHARING_VIOLATION, ERROR_LOCK_VIOLATION
            return code == 32 || code == 33;
        }
    }

    public static class PipeHelper
    {
        /// <summary>
        /// Serves the stream through a new named pipe: a background thread waits for the reader,
        /// copies the stream to it and closes both. Returns the pipe's name.
        /// </summary>
        public static String CreatePipeWriteThread(Stream stream, Logger log)
        {
            // "N" formats the new Guid as 32 hex digits without hyphens, so each call gets its own
            // pipe name.
            String name = Guid.NewGuid().ToString("N");
            // The server pipe exists before the thread starts, so the returned name can be
            // connected to at once.
            NamedPipeServerStream pipe = new NamedPipeServerStream(name, PipeDirection.Out);
            Thread thread = new Thread(() =>
            {
                try
                {
                    // The thread owns both pipe and stream and disposes them when the copy ends or
                    // fails; the caller must not use the stream afterwards.
                    using (pipe)
                    using (stream)
                    {
                        pipe.WaitForConnection();
                        stream.CopyTo(pipe);
                    }
                }
                catch (Exception ex)
                {
                    // Failures, such as the reader closing early, are only logged and never reach
                    // the caller.
                    log.Error(String.Format("Pipe {0}: {1}", name, ex.Message));
                }
            });
            // As a background thread it does not keep the process alive while it waits for a
            // reader.
            thread.IsBackground = true;
            thread.Start();
            return name;
        }
    }

    /// <summary>
    /// A read-only stream over a connected pipe, read to its end.
    /// </summary>
    public class PipeStream : Stream
    {
        private readonly NamedPipeClientStream pipe;

        public PipeStream(NamedPipeClientStream pipe)
        {
            this.pipe = pipe;
        }

        public override Boolean CanRead { get { return true; } }

        public override Boolean CanSeek { get { return false; } }

        public override Boolean CanWrite { get { return false; } }

        public override Int64 Length { get { throw new NotSupportedException(); } }

        public override Int64 Position
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public override Int32 Read(Byte[] buffer, Int32 offset, Int32 count)
        {
            // Reads straight from the pipe; 0 means the writer has closed its end.
            return pipe.Read(buffer, offset, count);
        }

        /// <summary>
        /// Nothing to flush on a read-only stream.
        /// </summary>
        public override void Flush() { }

        public override Int64 Seek(Int64 offset, SeekOrigin origin) { throw new NotSupportedException(); }

        public override void SetLength(Int64 value) { throw new NotSupportedException(); }

        public override void Write(Byte[] buffer, Int32 offset, Int32 count) { throw new NotSupportedException(); }
    }

    public class Logger
    {
        /// <summary>
        /// Static, so every Logger in the process shares one lock and their appends to the same
        /// file do not interleave.
        /// </summary>
        private static readonly Object fileLock = new Object();
        private Boolean console;

        /// <summary>
        /// Names the log file, LogId.log in the temp folder.
        /// </summary>
        public String LogId { get; set; } = "WcfServiceLibrary";

        public String FilePath
        {
            // Built on each call, so changing LogId sends later lines to another file.
            get { return Path.Combine(Path.GetTempPath(), LogId + ".log"); }
        }

        public void OpenConsole()
        {
            console = true;
        }

        public void Write(String message)
        {
            // Each line begins with the local time to the millisecond.
            String line = String.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1}", DateTime.Now, message);
            lock (fileLock)
            {
                // The file is opened, appended to and closed for every line.
                File.AppendAllText(FilePath, line + Environment.NewLine);
            }
            if (console)
            {
                Console.WriteLine(line);
            }
        }

        public void Error(String message)
        {
            Write("ERROR " + message);
        }
    }
}
