/*
 * Converts values between managed .NET types and native MFC, ATL and std containers and strings.
 * Array and vector overloads append to a native container the caller supplies, while the string
 * overloads copy native text into managed strings. Number and bool overloads return their input
 * unchanged. Dispose releases nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator
{
    class CCLITypeConverter : IDisposable
    {
        // CWordArray type management
        unsafe public static void Convert(CWordArray* arrMfc, ushort[] in_data)
        {
            // Appends each word after the elements the native array already holds, in index order.
            // An empty input adds nothing, and a null input throws when its Length is read.
            for (int i = 0; i < in_data.Length; i++)
            {
                arrMfc->Add(in_data[i]);
            }
        }

        // CByteArray type management
        unsafe public static void Convert(CByteArray* arrMfc, byte[] in_data)
        {
            // Byte version of the word append above, with one Add call per byte.
            for (int i = 0; i < in_data.Length; i++)
            {
                arrMfc->Add(in_data[i]);
            }
        }

        // Integer type management
        public static int Convert(int value)
        {
            // These overloads return the value unchanged. On the bool overload, the U1 attributes
            // set both the parameter and the result to one native byte.
            return value;
        }

        // Unsigned Integer type management
        public static uint Convert(uint value)
        {
            return value;
        }

        // Boolean type management
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool Convert([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value)
        {
            return value;
        }

        // Specific mapping
        public static uint ConvertUnsigned(uint value)
        {
            return value;
        }

        public static int ConvertSigned(int value)
        {
            return value;
        }

        // CString type management
        unsafe public static string Convert(sbyte* _text)
        {
            // Copies the characters up to the first NUL, so the native buffer stays with the
            // caller and can be freed after this call.
            return new string(_text);
        }

        unsafe public static string Convert(ATL.CStringW* _text)
        {
            // GetString exposes the CStringW's wide buffer and new string copies it, so the result
            // stays valid after the CStringW is gone.
            return new string(_text->GetString());
        }

        // CStringArray type management
        unsafe public static string[] Convert(CStringArray* arrMfc)
        {
            System.Collections.Generic.List<string> returnArr = new System.Collections.Generic.List<string>();
            // GetSize is read again on each pass, and the items are copied in index order. An
            // empty array gives an empty result.
            for (int i = 0; i < arrMfc->GetSize(); i++)
            {
                returnArr.Add(new string(arrMfc->GetAt(i)->GetString()));
            }

            return returnArr.ToArray();
        }

        // Managed to native string management: the slot receives a newly allocated NUL-terminated
        // copy, narrow or wide.
        unsafe public static void Convert(sbyte** slot, string text)
        {
            *slot = (sbyte*)Marshal.StringToHGlobalAnsi(text);
        }

        /// <summary>
        /// The caller owns the buffer and must release it with Marshal.FreeHGlobal. A null text
        /// stores a null pointer.
        /// </summary>
        unsafe public static void Convert(ushort** slot, string text)
        {
            *slot = (ushort*)Marshal.StringToHGlobalUni(text);
        }

        // std::vector<std::string> type management
        unsafe public static void Convert(std.vector* vecStd, string[] in_data)
        {
            // Appends each string in order after the elements already held; an empty input leaves
            // the vector unchanged.
            for (int i = 0; i < in_data.Length; i++)
            {
                IntPtr text = Marshal.StringToHGlobalAnsi(in_data[i]);
                vecStd->push_back((sbyte*)text);
                // The temporary buffer is freed right after push_back, so the pushed element must
                // already hold its own copy of the characters.
                Marshal.FreeHGlobal(text);
            }
        }

        /// <summary>
        /// Has no body, so neither Dispose overload has anything to release.
        /// </summary>
        private void ReleaseResources()
        {
        }

        protected virtual void Dispose([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
