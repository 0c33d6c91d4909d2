/*
 * Record of one air-interface protocol (numeric ID, name, enabled flag) with a one-line text form
 * used for console logging.
 */
namespace Code
{
    public class CSupportedAirProtocol
    {
        public uint m_ID;
        public string m_name;
        public bool m_en;
        public override string ToString()
        {
            return "id= "+m_ID.ToString()+",name="+m_name+",en"+m_en.ToString();
        }
    }
}
