/*
 * Writes timestamped lines to an ExecutionLog.log file beside the running assembly, echoes them to
 * the console and to Form1's log text box, and offers GZip helpers for byte arrays. Log opens one
 * shared stream on first use and keeps it until Close, CloseAndRemove or CloseAndOpen drops it;
 * the next Log call reopens it. Errors in logging and compression are swallowed.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using PelbeVio;

public static class LogFile
{
    /// <summary>
    /// Opened with FileShare.None, so other processes cannot open the file until this stream is
    /// closed.
    /// </summary>
    static FileStream logfileStream;
    static StreamWriter logfileWriter;

    public static string LogFilePath {get;set;}

    public static void CloseAndOpen()
    {
        logfileStream?.Close();
        logfileStream = null;
        // The stream is closed first so the file is not held open while another process opens it.
        System.Diagnostics.Process.Start(LogFilePath);
    }

    public static void CloseAndRemove()
    {
        logfileStream?.Close();
        logfileStream = null;
        // Any delete error is ignored.
        try{File.Delete(LogFilePath);}catch{}
    }

    public static void Close()
    {
        logfileStream?.Close();
        logfileStream = null;
    }

    public static string Log(this string msg, string additional = "")
    {
        try{
            LogFilePath = Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath), "ExecutionLog.log");
            if (logfileStream == null) {
                logfileStream = new FileStream(LogFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                logfileWriter = new StreamWriter(logfileStream);
            }
            // OpenOrCreate starts at position 0, so seeking to the end makes each write append.
            logfileStream.Position = logfileStream.Length;
            var tx = string.Format("[{0:yyyy.MM.dd HH:mm:ss.fff}] {1}{2}", DateTime.Now, string.IsNullOrEmpty(additional) ? "" : "(" + additional + ") ", msg);
            logfileWriter.WriteLine(tx);
            logfileWriter.Flush();
            Console.WriteLine(tx);
            // Substring(26) drops the 25-character "[yyyy.MM.dd HH:mm:ss.fff]" stamp and its
            // following space, so the window shows only the message.
            tx = tx.Replace("\t", "  ").Substring(26).Trim();
            Form1.inst.logwnd.AppendText(tx + "\n");
            Form1.inst.logwnd.Select( Form1.inst.logwnd.TextLength, 0 );
            Form1.inst.logwnd.ScrollToCaret();
            System.Windows.Forms.Application.DoEvents();
         }catch{}
        // Returns msg unchanged so the call can sit inside an expression.
        return msg;
    }

    public static void Log(this Exception err, string additional = "")
    {
        (err.Message + "\r\n" + err.StackTrace).Log(additional);
    }

    [System.Diagnostics.DebuggerHidden]
    public static byte[] EnZip(this byte[] raw)
    {
        try {
            using (var mso = new MemoryStream()) {
                using (var gs = new GZipStream(mso, CompressionMode.Compress)) {
                    using (var bw = new BinaryWriter(gs)) {
                        bw.Write(raw);
                    }
                }
                // Read only after the GZipStream is disposed, which writes out the rest of the
                // compressed data.
                return mso.ToArray();
            }
        } catch {
            return new byte[0];
        }
    }

    [System.Diagnostics.DebuggerHidden]
    public static byte[] UnZip(this byte[] raw)
    {
        try {
            using (var result = new MemoryStream()) {
                using (var ms = new MemoryStream(raw)) {
                    using (var gs = new GZipStream(ms, CompressionMode.Decompress)) {
                        gs.CopyTo(result);
                    }
                    return result.ToArray();
                }
            }
        } catch {
            return new byte[0];
        }
    }
}
