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
    /// <summary>
    /// Text the client printed during the most recent RunClient call, read by the assertions that
    /// follow it.
    /// </summary>
    private string output;

    public ClientTests(Service service)
    {
      this.service = service;
    }

    // Runs the client's own entry point with the stand-in's URL, as Temp.InClientFolder sets it up,
    // after the given step there; keeps what it printed in output and returns the folder.
    private string RunClient(Action before)
    {
      TextWriter console = Console.Out;
      StringWriter printed = new StringWriter();
      Console.SetOut(printed);
      try
      {
        return Temp.InClientFolder(() =>
        {
          before();
          // The entry point receives a single string array holding the service URL as its args.
          typeof(FileWriter).Assembly.EntryPoint.Invoke(null, new object[] { new[] { service.Url } });
        });
      }
      finally
      {
        // Restored in finally so a throwing client still leaves the console usable and its
        // printout readable.
        Console.SetOut(console);
        output = printed.ToString();
      }
    }

    [Fact]
    public void ListsTheFilesAndDownloadsTheSecondIntoClientFileStorage()
    {
      string[] names = new FileTransfer(service.Url).RequestFileNames();
      string root = RunClient(() => { });

      Assert.Equal(2, names.Length);
      // Each name is expected on its own line, indented by two spaces.
      foreach (string name in names)
        Assert.Contains("\n  " + name + "\n", output);
      Assert.Equal(File.ReadAllBytes(Path.Combine(service.Files, names[1])),
        File.ReadAllBytes(Path.Combine(root, "clientFileStorage", names[1])));
    }

    [Fact]
    public void WithOneFileOfferedDownloadsItAndWithNoneEnds()
    {
      string aside = Temp.Folder();
      File.Move(Path.Combine(service.Files, "b.bin"), Path.Combine(aside, "b.bin"));
      try
      {
        string root = RunClient(() => { });
        Assert.Equal("some text\n", File.ReadAllText(Path.Combine(root, "clientFileStorage", "a.txt")));

        File.Move(Path.Combine(service.Files, "a.txt"), Path.Combine(aside, "a.txt"));
        root = RunClient(() => { });
        Assert.Empty(Directory.GetFiles(Path.Combine(root, "clientFileStorage")));
      }
      finally
      {
        // Puts the hidden files back so later tests still find both a.txt and b.bin.
        foreach (string file in Directory.GetFiles(aside))
          File.Move(file, Path.Combine(service.Files, Path.GetFileName(file)));
      }
    }

    [Fact]
    public void WithoutClientFileStorageEndsWithoutReportingTheFileReceived()
    {
      RunClient(() => Directory.Delete(FileWriter.fileStorage));

      Assert.Contains("Could not find a part of the path", output);
      Assert.DoesNotContain("received file", output);
    }
  }
}
