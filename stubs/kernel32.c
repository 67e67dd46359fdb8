/* Stand-in for KERNEL32.dll's pointer encoding (EncodePointer, DecodePointer), built as
 * KERNEL32.dll.so. The encoding is reversible: decoding an encoded pointer gives it back. */
#include <stdint.h>

static const uintptr_t pointer_cookie = (uintptr_t)0x2F8B3C6D9A51E4B7ULL;

void *EncodePointer(void *ptr)
{
    uintptr_t value = (uintptr_t)ptr ^ pointer_cookie;
    return (void *)((value << 17) | (value >> (sizeof(uintptr_t) * 8 - 17)));
}

void *DecodePointer(void *ptr)
{
    uintptr_t value = (uintptr_t)ptr;
    value = (value >> 17) | (value << (sizeof(uintptr_t) * 8 - 17));
    return (void *)(value ^ pointer_cookie);
}
