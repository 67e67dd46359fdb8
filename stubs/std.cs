// Stand-in for the C++ standard library types that cross the bridge. basic_string is std::string
// in the layout Module1's helpers read: 16 bytes of inline text, or a heap pointer at offset 0 when
// the capacity at offset 20 is 16 or more, and the length at offset 16. vector is
// std::vector<std::string>, storage pointer first. All memory comes from the C allocator. The
// other types are only named.
using System.Runtime.InteropServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public unsafe struct basic_string
    {
        fixed sbyte _Buf[16];
        int _Mysize;
        int _Myres;

        internal void assign(sbyte* text)
        {
            int length = MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)text).Length;
            fixed (basic_string* self = &this)
            {
                sbyte* data = (sbyte*)self;
                _Myres = 15;
                if (length >= 16)
                {
                    _Myres = length;
                    data = *(sbyte**)self = (sbyte*)NativeMemory.Alloc((nuint)(length + 1));
                }
                NativeMemory.Copy(text, data, (nuint)(length + 1));
            }
            _Mysize = length;
        }

        public int size()
        {
            return _Mysize;
        }

        public sbyte* c_str()
        {
            fixed (basic_string* self = &this)
            {
                return _Myres < 16 ? (sbyte*)self : *(sbyte**)self;
            }
        }
    }

    public unsafe struct vector
    {
        basic_string* _Myfirst;
        basic_string* _Mylast;
        basic_string* _Myend;

        public void push_back(sbyte* text)
        {
            int count = size();
            if (_Mylast == _Myend)
            {
                int capacity = count == 0 ? 4 : count * 2;
                _Myfirst = (basic_string*)NativeMemory.Realloc(_Myfirst, (nuint)(capacity * sizeof(basic_string)));
                _Mylast = _Myfirst + count;
                _Myend = _Myfirst + capacity;
            }
            _Mylast->assign(text);
            _Mylast++;
        }

        public int size()
        {
            return (int)(_Mylast - _Myfirst);
        }

        public basic_string* at(int pos)
        {
            return _Myfirst + pos;
        }
    }

    public struct exception
    {
    }

    public struct _Vector_val
    {
    }

    public struct _List_nod
    {
        public struct _Node
        {
        }
    }

    public struct allocator
    {
    }

    public struct list
    {
    }
}
