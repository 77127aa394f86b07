/*
 * Gives the deflater a pending-output buffer created with a fixed size of 65536.
 */
namespace ICSharpCode.SharpZipLib.Zip.Compression
{
    public class DeflaterPending : PendingBuffer
    {
        public DeflaterPending() : base(65536)
        {
        }
    }
}
