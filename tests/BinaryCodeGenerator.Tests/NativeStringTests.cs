/*
 * Drives Module1's std::string and vector helpers on the two strings GetEquipIds writes into a
 * native vector, taken from a catalog handler the tests add and then remove. Each test gets a
 * fresh vector from EquipIds. The tests then check moving, the bounds test, tidying and freeing on
 * both a short string and a 16-plus character string.
 */
using System.Runtime.InteropServices;
using JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator;
using Xunit;

// Module1's std::string and vector helpers, on the strings GetEquipIds hands over: one held inline
// and one of 16 characters or more held on the heap.
public unsafe class NativeStringTests
{
    const string Short = "DI8";
    const string Long = "DI16-long-reference";

    static std.vector EquipIds()
    {
        // The handler ignores the requested type and always reports the short and the long id.
        DelegateGetEquipIds handler = (string type, ref string[] ids) => { ids = new[] { Short, Long }; return true; };
        SwCompilerManagerEvents.CompilerCatalogDelegate.OnGetEquipIds += handler;
        try
        {
            std.vector ids = default;
            Module1.GetEquipIds(Native.Text("DI"), &ids);
            return ids;
        }
        finally
        {
            // The handler sits on a process-wide singleton, so it is removed even when the call
            // throws, or later tests would still see it.
            SwCompilerManagerEvents.CompilerCatalogDelegate.OnGetEquipIds -= handler;
        }
    }

    [Fact]
    public void MovingAStringTakesItsTextAndLeavesTheSourceEmpty()
    {
        std.vector ids = EquipIds();
        std.basic_string shortCopy, longCopy;
        sbyte* longText = ids.at(1)->c_str();
        // With a null destination, the source is left untouched, as the next assertion checks.
        Module1.StringConstruct(null, null, ids.at(0));
        Assert.Equal(Short, new string(ids.at(0)->c_str()));
        Module1.StringConstruct(null, &shortCopy, ids.at(0));
        Module1.StringConstruct(null, &longCopy, ids.at(1));
        Assert.Equal(Short, new string(shortCopy.c_str()));
        Assert.Equal(Long, new string(longCopy.c_str()));
        Assert.True(longCopy.c_str() == longText);
        // After both moves, each source has size 0 and empty text, whether its text was inline or
        // on the heap.
        for (int i = 0; i < 2; i++)
        {
            Assert.Equal(0, ids.at(i)->size());
            Assert.Equal("", new string(ids.at(i)->c_str()));
        }

        // Moving a string onto itself keeps its text.
        Module1.StringAssignMove(&longCopy, &longCopy);
        Assert.Equal(Long, new string(longCopy.c_str()));
        // Moving the short string over the long one leaves the short text and length 3, and
        // empties the source.
        Module1.StringAssignMove(&longCopy, &shortCopy);
        Assert.Equal(Short, new string(longCopy.c_str()));
        Assert.Equal(Short.Length, longCopy.size());
        Assert.Equal(0, shortCopy.size());
    }

    [Fact]
    public void APointerIsInsideAStringFromItsFirstCharacterUpToItsTerminator()
    {
        std.vector ids = EquipIds();
        for (int i = 0; i < 2; i++)
        {
            std.basic_string* text = ids.at(i);
            sbyte* start = text->c_str();
            Assert.True(Module1.StringInside(text, start));
            // The last character is inside, but the terminator at start + size is not.
            Assert.True(Module1.StringInside(text, start + text->size() - 1));
            Assert.False(Module1.StringInside(text, start + text->size()));
            Assert.False(Module1.StringInside(text, start - 1));
            Assert.False(Module1.StringInside(text, null));
        }
    }

    [Fact]
    public void TidyingAndFreeingReleaseWhatTheVectorHolds()
    {
        std.vector ids = EquipIds();
        for (int i = 0; i < 2; i++)
        {
            Module1.StringTidy(ids.at(i));
            Assert.Equal(0, ids.at(i)->size());
            // Tidying puts the string back on its inline buffer at the start of the object, even
            // for the long string, which had heap text.
            Assert.True(ids.at(i)->c_str() == (sbyte*)ids.at(i));
            Assert.Equal(0, *ids.at(i)->c_str());
        }
        Module1.FreeVectorBuffer((std._Vector_val*)&ids);
        // The node comes from NativeMemory.Alloc with a null first argument and a count of 0; the
        // test passes if the call returns.
        Module1.ListFreeNode(null, (std._List_nod._Node*)NativeMemory.Alloc(16), 0);
    }
}
