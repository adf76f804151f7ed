using System;
using System.IO;

namespace client
{
  class client
  {
    static void Main(string[] args)
    {
      Console.Write("\n  Testing File Download Web Service ");
      Console.Write("\n ===================================\n");

      FileTransfer ft = new FileTransfer(
        args.Length > 0 ? args[0] : "http://fileservice.example/FileTransfer/FileTransferService.asmx"
      );

      // show the files the service offers

      string[] files = ft.RequestFileNames();
      foreach (string file in files)
        Console.Write("\n  {0}", file);

      // download one of them into local storage

      if (files.Length == 0)
        return;
      string fileToGet = files[Math.Min(1, files.Length - 1)];
      // the second name where the service offers two or more, else the only one
      Console.Write("\n\n  Get file {0}\n", fileToGet);

      FileWriter writer = new FileWriter();
      // The whole file arrives as one in-memory array, so it is written in a single block.
      byte[] block = ft.RequestFile(fileToGet);
      // Only the name part is kept, so directories in the server's name never change where the
      // file is saved.
      string fileName = Path.GetFileName(fileToGet);
      if (!writer.OpenBinaryFile(fileName))
        return;
      writer.Write(block);
      writer.CloseBinaryFile();

      Console.Write("\n  received file {0}\n\n", fileName);
    }
  }
}
