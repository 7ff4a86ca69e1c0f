/*
 * Tests that the shared AppInfo instance accepts a numeric parent process id followed by a
 * registry key path and exposes both values.
 */
using BurningStudioProgress.classes;
using Xunit;

namespace BurningStudioProgress.Tests;

public class AppInfoTests
{
    [Fact]
    public void ProcessArgumentsTakesParentIdAndKeyAndRefusesOthers()
    {
        var appInfo = AppInfo.Instance;

        Assert.True(appInfo.ProcessArguments(new[] { "4242", @"Software\BurningStudioProgressTests" }));
        Assert.Equal(4242, appInfo.ParentProcessId);
        Assert.Equal(@"Software\BurningStudioProgressTests", appInfo.RegistryKey);

        // A lone id, or an id that isn't a number, is refused.
        Assert.False(appInfo.ProcessArguments(new[] { "4242" }));
        Assert.False(appInfo.ProcessArguments(new[] { "parent", @"Software\BurningStudioProgressTests" }));
    }
}
