/*
 * Checks that event handlers added through a new instance or through the static singleton end up
 * on one shared delegate, which Module1's native entry points call. With several handlers, the
 * value from the last one added wins. Removing a handler through either path works the same way.
 * With no handler, the calls return 0 or false.
 */
using JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator;
using Xunit;

// The handlers live on process-wide singletons, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SubscribingTests
{
    [Fact]
    public void HandlersAddedThroughAnyInstanceLandOnTheSharedSingletonAndTheLastAnswerWins()
    {
        ISwCompilerDelegateEvents other = new SwCompilerDelegateEvents();
        DelegateGetLastLocalModuleIndex first = () => 3;
        DelegateGetLastLocalModuleIndex second = () => 7;
        // With no handler, the index is 0.
        Assert.Equal(0, Module1.GetLastLocalModuleIndex());

        SwCompilerManagerEvents.CompilerDelegate.OnGetLastLocalModuleIndex += first;
        other.OnGetLastLocalModuleIndex += second;
        Assert.Equal(7, Module1.GetLastLocalModuleIndex());

        // Each handler is removed through the path it was not added by.
        SwCompilerManagerEvents.CompilerDelegate.OnGetLastLocalModuleIndex -= second;
        Assert.Equal(3, Module1.GetLastLocalModuleIndex());
        other.OnGetLastLocalModuleIndex -= first;
        Assert.Equal(0, Module1.GetLastLocalModuleIndex());
    }

    [Fact]
    public unsafe void CatalogHandlersAddedThroughAnyInstanceLandOnTheSharedSingleton()
    {
        ISwCompilerDelegateCatalogEvents other = new SwCompilerDelegateCatalogEvents();
        DelegateGetBoolProperty first = (string reference, string property, ref bool value) => { value = false; return true; };
        DelegateGetBoolProperty second = (string reference, string property, ref bool value) => { value = true; return true; };
        sbyte* reference = Native.Text("TM221");
        bool value = true;
        // With no handler, the call returns false and sets the value to false.
        Assert.False(Module1.GetBoolProperty(reference, reference, &value));
        Assert.False(value);

        other.OnGetBoolProperty += first;
        SwCompilerManagerEvents.CompilerCatalogDelegate.OnGetBoolProperty += second;
        // Both handlers run, and the last one added sets the value to true.
        Assert.True(Module1.GetBoolProperty(reference, reference, &value));
        Assert.True(value);

        other.OnGetBoolProperty -= second;
        // Only the first handler is left; it returns true but writes false.
        Assert.True(Module1.GetBoolProperty(reference, reference, &value));
        Assert.False(value);
        SwCompilerManagerEvents.CompilerCatalogDelegate.OnGetBoolProperty -= first;
        Assert.False(Module1.GetBoolProperty(reference, reference, &value));
    }
}
