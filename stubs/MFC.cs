// Stand-in for the MFC collection classes that the native compiler hands over: CByteArray,
// CWordArray and CStringArray, each a native element block that grows as elements are added.
using System;
using System.Runtime.InteropServices;

public unsafe struct CByteArray
{
    byte* m_pData;
    int m_nSize;

    public int Add(byte newElement)
    {
        // Reallocates for each added byte, so the block always holds exactly GetSize elements;
        // MFC's arrays instead grow theirs by a grow-by step.
        m_pData = (byte*)NativeMemory.Realloc(m_pData, (nuint)(m_nSize + 1));
        m_pData[m_nSize] = newElement;
        return m_nSize++;
    }

    public int GetSize()
    {
        return m_nSize;
    }

    public byte* GetData()
    {
        return m_pData;
    }
}

public unsafe struct CWordArray
{
    ushort* m_pData;
    int m_nSize;

    public int Add(ushort newElement)
    {
        m_pData = (ushort*)NativeMemory.Realloc(m_pData, (nuint)((m_nSize + 1) * sizeof(ushort)));
        m_pData[m_nSize] = newElement;
        return m_nSize++;
    }

    public int GetSize()
    {
        return m_nSize;
    }

    public ushort* GetData()
    {
        return m_pData;
    }
}

public unsafe struct CStringArray
{
    ATL.CStringW* m_pData;
    int m_nSize;

    public int Add(string newElement)
    {
        m_pData = (ATL.CStringW*)NativeMemory.Realloc(m_pData, (nuint)((m_nSize + 1) * sizeof(ATL.CStringW)));
        m_pData[m_nSize] = new ATL.CStringW(newElement);
        return m_nSize++;
    }

    public int GetSize()
    {
        return m_nSize;
    }

    public ATL.CStringW* GetAt(int nIndex)
    {
        if (nIndex < 0 || nIndex >= m_nSize)
        {
            throw new ArgumentOutOfRangeException(nameof(nIndex));
        }
        return m_pData + nIndex;
    }
}
