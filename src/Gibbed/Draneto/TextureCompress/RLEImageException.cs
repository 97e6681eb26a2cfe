using System;
using Gibbed.Draneto.TextureFormats.DDS;

namespace Gibbed.Draneto.TextureCompress
{
    /// <summary>
    /// A texture that cannot be turned into a run-length texture; Header is the texture's DDS
    /// header where one was read.
    /// </summary>
    public class RLEImageException : Exception
    {
        public RLEImageException(RLEErrorCode errorCode, Header header = default)
            : base("The texture cannot be converted: " + errorCode)
        {
            ErrorCode = errorCode;
            Header = header;
        }

        public RLEErrorCode ErrorCode { get; }

        public Header Header { get; }
    }
}
