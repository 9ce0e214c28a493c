/*
 * Checks that every key UpdateMessageHelper.cs passes to TryFindResource exists in
 * Resources/Strings.xaml with non-blank text. It reads both source files from disk as text.
 */
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace MinoDor.Tests
{
    public class StringsResourceTests
    {
        [Fact]
        public void Strings_HoldEveryKeyThatUpdateMessageHelperLooksUp()
        {
            var src = SourceFolder();
            XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
            // ToDictionary throws on a duplicate x:Key, so repeated keys also fail the test.
            var strings = XDocument.Load(Path.Combine(src, "Resources", "Strings.xaml")).Root.Elements()
                .ToDictionary(e => (string)e.Attribute(x + "Key"), e => e.Value);
            // Only quoted literals are captured, so keys built at runtime are not seen.
            var keys = Regex.Matches(File.ReadAllText(Path.Combine(src, "Helper", "UpdateMessageHelper.cs")), "TryFindResource\\(\"([^\"]+)\"\\)")
                .Cast<Match>().Select(m => m.Groups[1].Value).ToList();

            // The fixed count of six catches the regex silently matching fewer lookups.
            Assert.Equal(6, keys.Count);
            foreach (var key in keys)
            {
                Assert.True(strings.ContainsKey(key), key);
                Assert.False(string.IsNullOrWhiteSpace(strings[key]), key);
                // Keys ending ".TextWithVersion" must contain a {0} placeholder, and all other
                // keys must not.
                Assert.Equal(key.EndsWith(".TextWithVersion"), strings[key].Contains("{0}"));
            }
        }

        /// <summary>
        /// CallerFilePath gives this file's compile-time path, so src resolves within the source
        /// tree rather than the build output.
        /// </summary>
        private static string SourceFolder([CallerFilePath] string here = "")
        {
            return Path.Combine(Path.GetDirectoryName(here), "..", "src");
        }
    }
}
