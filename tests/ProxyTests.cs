using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Xunit;

namespace tests
{
  [Collection("service")]
  public class ProxyTests
  {
    private readonly Service service;
    private readonly FileTransfer ft;

    public ProxyTests(Service service)
    {
      this.service = service;
      ft = new FileTransfer(service.Url);
    }

    private RequestFileCompletedEventArgs RequestFileByEvent(string file)
    {
      RequestFileCompletedEventArgs completed = null;
      ManualResetEvent done = new ManualResetEvent(false);
      ft.RequestFileCompleted += (s, e) => { completed = e; done.Set(); };
      ft.RequestFileAsync(file);
      // Completion is signalled from another thread; the 30-second wait turns a lost callback into
      // a failed test rather than a hang.
      Assert.True(done.WaitOne(TimeSpan.FromSeconds(30)));
      return completed;
    }

    [Fact]
    public void EventCallsDeliverTheNamesAndTheFileBytes()
    {
      RequestFileNamesCompletedEventArgs names = null;
      ManualResetEvent done = new ManualResetEvent(false);
      ft.RequestFileNamesCompleted += (s, e) => { names = e; done.Set(); };
      ft.RequestFileNamesAsync();
      Assert.True(done.WaitOne(TimeSpan.FromSeconds(30)));

      // Sorted before comparing because the service returns names in the folder's listing order.
      Assert.Equal(new[] { "a.txt", "b.bin" }, names.Result.OrderBy(n => n));
      Assert.Equal(File.ReadAllBytes(Path.Combine(service.Files, "b.bin")), RequestFileByEvent("b.bin").Result);
    }

    [Fact]
    public void EventCallForAMissingFileCarriesTheErrorAndResultThrows()
    {
      RequestFileCompletedEventArgs completed = RequestFileByEvent("missing.bin");

      Assert.NotNull(completed.Error);
      // With Error set, reading Result rethrows it wrapped in a TargetInvocationException.
      Assert.Throws<TargetInvocationException>(() => completed.Result);
    }

    [Fact]
    public void BeginEndRequestFileReturnsTheFileBytes()
    {
      // End blocks until the call finishes, so no callback or state object is needed.
      byte[] bytes = ft.EndRequestFile(ft.BeginRequestFile("b.bin", null, null));

      Assert.Equal(File.ReadAllBytes(Path.Combine(service.Files, "b.bin")), bytes);
    }
  }
}
