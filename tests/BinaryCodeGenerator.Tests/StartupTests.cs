using Xunit;

public class StartupTests
{
    [Fact]
    public unsafe void LoadingTheLibraryInitialisesTheModule()
    {
        Assert.Equal(1, Module1.domainInitialized);
        Assert.True(Module1.fp != null);
        Assert.Equal(32u, Module1.fo);
        Assert.True(Module1.__onexitbegin_app_domain != null);
        Assert.Equal(32u, Module1.__exit_list_size_app_domain);
        Assert.True(Module1.IsLockCreated());
        Assert.Equal(2, Module1.lockCount);
        Assert.False(Module1.NeedsInitialization());
    }
}
