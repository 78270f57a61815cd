/*
 * Exercises RegistryHelper against the live registry: a per-user value round trip, and the command
 * string written under the classes root.
 */
using Microsoft.Win32;
using Xunit;

namespace App.Tests
{
    public class RegistryHelperTests
    {
        private const string SubKey = "App.Tests";

        [Fact]
        public void AWrittenValueIsDeletedOnce()
        {
            Assert.True(RegistryHelper.WriteUserValue(SubKey, "Value", "text"));
            Assert.Equal("text", Registry.CurrentUser.OpenSubKey(SubKey).GetValue("Value"));
            Assert.True(RegistryHelper.DeleteUserValue(SubKey, "Value"));
            // A second delete of the same value returns false, so deletion reports whether
            // anything was removed.
            Assert.False(RegistryHelper.DeleteUserValue(SubKey, "Value"));
        }

        [Fact]
        public void TheUrlHandlerCommandWrapsTheExecutablePath()
        {
            string commandKey = EmbeddedStrings.ReadString(19956);
            // Passing false skips the exception when the key is absent, so the registration below
            // always starts from a missing key.
            Registry.ClassesRoot.DeleteSubKeyTree(commandKey, false);
            RegistryHelper.RegisterClassesRootEntries();
            // The expected default value is the executable path from the assembly location, placed
            // between two embedded strings.
            string expected = EmbeddedStrings.ReadString(7212) + typeof(RegistryHelper).Assembly.Location + EmbeddedStrings.ReadString(20019);
            Assert.Equal(expected, Registry.ClassesRoot.OpenSubKey(commandKey).GetValue(""));
        }
    }
}
