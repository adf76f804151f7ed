/*
 * Module Operations:
 * ==================
 * This module provides a class named FileWriter that is able to build up a new file
 * by receiving blocks of bytes obtained from the Service.
 */

using System;
using System.IO;

namespace client
{
  public class FileWriter
  {
    /////////////////////////////////////////////////////
    // this is a subdirectory to demonstrate that files
    // can be opened anywhere on the client

    public const string fileStorage = "../../../clientFileStorage/";
    private BinaryWriter bw;

    /////////////////////////////////////////////////////
    // open file on client for output

    public bool OpenBinaryFile(string name)
    {
      Console.Write("\n  attempting to open file on client");

      // place file to output in local file subdirectory

      int end = fileStorage.Length - 1;
      // fileStorage ends in '/', so the name is appended directly; a storage path with no trailing
      // separator gets one added.
      if (fileStorage[end] != '/' && fileStorage[end] != '\\')
        name = fileStorage + "/" + name;
      else
        name = fileStorage + name;
      // A relative path resolves against the process's current directory, so where the file lands
      // depends on where the tool is started.
      name = Path.GetFullPath(name);

      Console.Write("\n  server attempting to open file\n    \"{0}\"\n  on client\n",
        name
      );
      try
      {
        // FileMode.Create truncates an existing file of the same name.
        FileStream fs = new FileStream(name, FileMode.Create);
        bw = new BinaryWriter(fs);
      }
      catch (Exception ex)
      {
        Console.Write("\n\n  {0}\n\n", ex.Message);
        // When this returns false, bw is not set to a new writer, so callers must check the result
        // before calling Write or CloseBinaryFile.
        return false;
      }
      return true;
    }
    /////////////////////////////////////////////////
    // write a block to output file

    public void Write(byte[] block)
    {
      Console.Write("\n  receiving block of {0} bytes", block.Length);
      bw.Write(block);
    }
    /////////////////////////////////////////////////
    // close output file

	public void CloseBinaryFile()
	{
      Console.Write("\n\n  closing file on client\n");
      // Closing the writer flushes it and closes the underlying FileStream.
      bw.Close();
    }
  }
}
