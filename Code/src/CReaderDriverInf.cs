/*
 * Record of one loaded reader driver: catalog, name, ID text and communication-type value.
 */
namespace Code
{
    public class CReaderDriverInf
    {
        public string m_catalog;
        public string m_name;
        public string m_productType;
        public uint m_commTypeSupported;
    }
}
