using System.Diagnostics;
using Xunit;

// The server stand-in (stubs/GameServer, built once a run with the tests) run as its own program on a free port, with
// the test's data file; killed when disposed. Lines holds what it printed ("<- CMD_X" for each request it read).
// Stop and Start again keep its port, as a server that goes down and comes back.
sealed class GameServerProcess : IDisposable
{
    readonly string m_data;
    readonly List<string> m_lines = new List<string>();
    Process m_process;
    public int Port { get; private set; }

    public GameServerProcess(string json)
    {
        // Each instance has its own temporary directory, so servers of tests run side by side
        // never share a data file. Dispose deletes it.
        m_data = Path.Combine(Directory.CreateTempSubdirectory("obvivia_server").FullName, "data.json");
        File.WriteAllText(m_data, json);
        Start();
    }

    public List<string> Lines
    {
        // A copy is taken under the lock, because the reader thread adds lines while a test reads
        // them.
        get { lock (m_lines) return m_lines.ToList(); }
    }

    public void Start()
    {
        var info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, UseShellExecute = false };
        // On the first Start, Port is still 0 and the port the server reports is read back below.
        // Later Starts pass that port, so a restarted server is found at the same address.
        foreach (string arg in new[] { ServerPath(), Port.ToString(), m_data }) info.ArgumentList.Add(arg);
        Process process = m_process = Process.Start(info);
        var listening = new TaskCompletionSource<string>();
        // A background thread, so a server that never closes its output does not keep the test run
        // alive.
        var reader = new Thread(() =>
        {
            string line;
            while ((line = process.StandardOutput.ReadLine()) != null)
            {
                lock (m_lines) m_lines.Add(line);
                if (line.StartsWith("listening on ")) listening.TrySetResult(line);
            }
            // If the output ends without the listening line, the result is null. The wait returns
            // at once and the StartsWith check fails instead of waiting the full 20 s.
            listening.TrySetResult(null);
        });
        reader.IsBackground = true;
        reader.Start();
        Assert.True(listening.Task.Wait(20000), "the server stand-in did not start");
        string first = listening.Task.Result;
        Assert.StartsWith("listening on 127.0.0.1:", first);
        Port = int.Parse(first.Substring(first.LastIndexOf(':') + 1));
    }

    public void Stop()
    {
        // Kill(true) ends the whole process tree. WaitForExit makes sure it has ended before a
        // following Start reuses the port.
        if (!m_process.HasExited) m_process.Kill(true);
        m_process.WaitForExit();
        m_process.Dispose();
        // Null marks the server as stopped, so Dispose does not stop it twice.
        m_process = null;
    }

    // stubs/GameServer/bin/<configuration>/<framework>/GameServer.dll, beside the tests' own bin/<configuration>/<framework>/
    static string ServerPath()
    {
        // The last two folders of the tests' bin directory name the configuration and framework,
        // so the server of the same build is run. Each parent directory is tried until
        // stubs/GameServer is found.
        var bin = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
        for (var dir = bin; dir != null; dir = dir.Parent)
        {
            string path = Path.Combine(dir.FullName, "stubs", "GameServer", "bin", bin.Parent.Name, bin.Name, "GameServer.dll");
            if (File.Exists(path)) return path;
        }
        throw new FileNotFoundException("GameServer.dll is not built");
    }

    public void Dispose()
    {
        if (m_process != null) Stop();
        Directory.Delete(Path.GetDirectoryName(m_data), true);
    }
}
