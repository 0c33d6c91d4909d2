/*
 * Callback contract that passes a received byte buffer and a length to implementers.
 */
namespace NetCommunicate
{
    public interface IDataListener
    {
        void OnReceive(byte[] data, int len);
    }
}
