using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
  // Starts the stand-in file service from stubs/ on a free loopback port, serving a temporary
  // folder with a text file and a binary one, and stops it when the tests end.
  public class Service : IDisposable
  {
    public readonly string Files = Temp.Folder();
    public readonly string Url;
    private readonly Process process;

    public Service()
    {
      File.WriteAllText(Path.Combine(Files, "a.txt"), "some text\n");
      byte[] binary = new byte[3000];
      for (int i = 0; i < binary.Length; i++)
        binary[i] = (byte)(i * 7);
      File.WriteAllBytes(Path.Combine(Files, "b.bin"), binary);

      // Binding port 0 lets the operating system pick a free port, which is released at once so
      // the service can bind it.
      TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
      listener.Start();
      int port = ((IPEndPoint)listener.LocalEndpoint).Port;
      listener.Stop();
      Url = "http://127.0.0.1:" + port + "/FileTransfer/FileTransferService.asmx";

      // From tests/bin/Debug/<framework>/, four levels up reach the folder that holds stubs/.
      string project = Path.GetFullPath(
        Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/FileTransferService"));
      // Reading the build output to its end waits for the build to finish before the built dll is
      // started.
      Dotnet("build \"" + project + "\"").StandardOutput.ReadToEnd();
      process = Dotnet("\"" + Path.Combine(project, "bin/Debug/net10.0/FileTransferService.dll") +
        "\" --urls http://127.0.0.1:" + port + " --files \"" + Files + "\"");
      ManualResetEvent listening = new ManualResetEvent(false);
      process.OutputDataReceived += (s, e) =>
      {
        // ASP.NET Core logs this line once the server accepts requests.
        if (e.Data != null && e.Data.Contains("Now listening on"))
          listening.Set();
      };
      process.BeginOutputReadLine();
      if (!listening.WaitOne(TimeSpan.FromSeconds(60)))
        throw new Exception("the stand-in file service did not start");
    }

    private static Process Dotnet(string arguments)
    {
      ProcessStartInfo info = new ProcessStartInfo("dotnet", arguments);
      info.UseShellExecute = false;
      info.RedirectStandardOutput = true;
      return Process.Start(info);
    }

    public void Dispose()
    {
      // Kills the service started in the constructor, once after the collection's last test.
      process.Kill();
    }
  }

  /// <summary>
  /// Classes marked [Collection("service")] share this single Service instance.
  /// </summary>
  [CollectionDefinition("service")]
  public class ServiceCollection : ICollectionFixture<Service> { }

  public static class Temp
  {
    public static string Folder()
    {
      string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
      Directory.CreateDirectory(folder);
      return folder;
    }

    // Runs the action from a current directory three levels below a new temporary folder that
    // holds clientFileStorage/, where FileWriter's relative path lands, and returns that folder.
    public static string InClientFolder(Action action)
    {
      string root = Folder();
      Directory.CreateDirectory(Path.Combine(root, "clientFileStorage"));
      string directory = Directory.GetCurrentDirectory();
      try
      {
        Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(root, "a/b/c")).FullName);
        action();
      }
      finally
      {
        Directory.SetCurrentDirectory(directory);
      }
      return root;
    }
  }
}
