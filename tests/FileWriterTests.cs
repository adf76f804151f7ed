/*
 * Checks FileWriter by itself inside a temporary client folder: blocks written between open and
 * close join into one file, and opening into a missing subfolder reports false instead of
 * throwing.
 */
using System.IO;
using client;
using Xunit;

namespace tests
{
  public class FileWriterTests
  {
    [Fact]
    public void BlocksWrittenBetweenOpenAndCloseMakeOneFileInClientFileStorage()
    {
      string root = Temp.InClientFolder(() =>
      {
        FileWriter writer = new FileWriter();
        Assert.True(writer.OpenBinaryFile("out.bin"));
        writer.Write(new byte[] { 1, 2, 3 });
        writer.Write(new byte[] { 4, 5 });
        writer.CloseBinaryFile();
      });

      Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, File.ReadAllBytes(Path.Combine(root, "clientFileStorage", "out.bin")));
    }

    [Fact]
    public void OpenBinaryFileInAFolderThatDoesNotExistReturnsFalse()
    {
      // clientFileStorage exists here, but it has no subfolder named missing.
      Temp.InClientFolder(() => Assert.False(new FileWriter().OpenBinaryFile("missing/out.bin")));
    }
  }
}
