// Stand-in for the file download web service that the client's FileTransfer proxy calls; the real
// service is not part of the project. It serves the files of the folder given as --files DIR,
// on the address given as --urls, at /FileTransfer/FileTransferService.asmx.
using System.IO;
using System.Linq;
using System.ServiceModel;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using SoapCore;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddSoapCore();
builder.Services.AddSingleton(new FileTransferService(builder.Configuration["files"]));
var app = builder.Build();
((IApplicationBuilder)app).UseSoapEndpoint<FileTransferService>(
    "/FileTransfer/FileTransferService.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
app.Run();

[ServiceContract(Namespace = "http://tempuri.org/")]
public class FileTransferService
{
    private readonly string folder;

    public FileTransferService(string folder)
    {
        this.folder = folder;
    }

    [OperationContract]
    public string[] RequestFileNames()
    {
        return Directory.GetFiles(folder).Select(Path.GetFileName).ToArray();
    }

    // A name that isn't in the folder throws, and SoapCore answers with a SOAP fault.
    [OperationContract]
    public byte[] RequestFile(string file)
    {
        return File.ReadAllBytes(Path.Combine(folder, file));
    }
}
