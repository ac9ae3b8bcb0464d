/*
 * Names the two compression algorithms, Gzip and SevenZip; Gzip has value zero and is the enum's
 * default.
 */
using System.ServiceModel.Description;

using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Net.Security;


namespace ALROREX.Infrastructure.ClientServerLib.Services.WCF
{
    public enum CompressionAlgorithm
    {
        Gzip,
        SevenZip
    }
}
