// Stand-in for the ATL string types: CStringW holds a native NUL-terminated UTF-16 copy of its
// text; CStringA and IAtlStringMgr are only named in extern signatures.
using System.Runtime.InteropServices;

namespace ATL
{
    public unsafe struct CStringW
    {
        char* m_pszData;

        public CStringW(string text)
        {
            m_pszData = (char*)Marshal.StringToHGlobalUni(text);
        }

        public char* GetString()
        {
            return m_pszData;
        }
    }

    public struct CStringA
    {
    }

    public struct IAtlStringMgr
    {
    }
}
