using System;
using System.IO;
using client;
using Xunit;

namespace tests
{
  [Collection("service")]
  public class ClientTests
  {
    private readonly Service service;

    public ClientTests(Service service)
    {
      this.service = service;
    }

    [Fact]
    public void ListsTheFilesAndDownloadsTheSecondIntoClientFileStorage()
    {
      string[] names = new FileTransfer(service.Url).RequestFileNames();
      TextWriter console = Console.Out;
      StringWriter output = new StringWriter();
      Console.SetOut(output);
      string root;
      try
      {
        root = Temp.InClientFolder(() =>
          typeof(FileWriter).Assembly.EntryPoint.Invoke(null, new object[] { new[] { service.Url } }));
      }
      finally
      {
        Console.SetOut(console);
      }

      Assert.Equal(2, names.Length);
      foreach (string name in names)
        Assert.Contains("\n  " + name + "\n", output.ToString());
      Assert.Equal(File.ReadAllBytes(Path.Combine(service.Files, names[1])),
        File.ReadAllBytes(Path.Combine(root, "clientFileStorage", names[1])));
    }
  }
}
