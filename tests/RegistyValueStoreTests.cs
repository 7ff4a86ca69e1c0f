/*
 * Round-trips position values through the current user's registry under a fresh GUID-named key,
 * using separate store instances so values must come back from the registry itself.
 */
using System;
using BurningStudioProgress.classes;
using Microsoft.Win32;
using Xunit;

namespace BurningStudioProgress.Tests;

public class RegistyValueStoreTests
{
    [Fact]
    public void StoredPositionComesBackFromNewStoreAndMissingValuesGiveDefault()
    {
        var keyPath = @"Software\BurningStudioProgressTests\" + Guid.NewGuid();
        try
        {
            Assert.Equal(20, new RegistyValueStore(keyPath).ReadInt("x", 20));

            new RegistyValueStore(keyPath).StoreInt("x", 120).StoreInt("y", 340);

            var store = new RegistyValueStore(keyPath);
            Assert.Equal(120, store.ReadInt("x", 20));
            Assert.Equal(340, store.ReadInt("y", 20));
            Assert.Equal(20, store.ReadInt("z", 20));
        }
        finally
        {
            // Passing false keeps the cleanup from throwing if the key was never created.
            Registry.CurrentUser.DeleteSubKeyTree(keyPath, false);
        }
    }
}
