/*
 * Checks that fillStrings takes its texts from the resource table of the current thread's culture,
 * with a fixed set of keys and no blank values. Also checks that makeLangId keeps only the
 * language part of a locale id.
 */
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Threading;
using Xunit;

namespace QuadeTra.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Each row pairs a culture with the table its strings must come from. nb-NO maps to
        /// Locale_NO, but nn-NO expects the neutral Locale table.
        /// </summary>
        [Theory]
        [InlineData("en-US", "Locale")]
        [InlineData("de-AT", "Locale_DE")]
        [InlineData("da-DK", "Locale_DA")]
        [InlineData("es-ES", "Locale_ES")]
        [InlineData("fi-FI", "Locale_FI")]
        [InlineData("fr-CA", "Locale_FR")]
        [InlineData("it-IT", "Locale_IT")]
        [InlineData("nl-NL", "Locale_NL")]
        [InlineData("nl-BE", "Locale_NL_BE")]
        [InlineData("nb-NO", "Locale_NO")]
        [InlineData("nn-NO", "Locale")]
        [InlineData("pt-BR", "Locale_PT")]
        [InlineData("sv-SE", "Locale_SV")]
        [InlineData("zh-TW", "Locale_ZH_TW")]
        [InlineData("zh-CN", "Locale_ZH_CN")]
        public void StringsComeFromTheCulturesTable(string culture, string table)
        {
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            // The culture is set on the current thread and restored in finally, so later tests on
            // this thread keep the culture they had.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            try
            {
                System.Collections.Hashtable strings = Program.fillStrings();
                ResourceManager expected = new ResourceManager("QuadeTra.languages." + table, typeof(Program).Assembly);

                Assert.Equal(expected.GetString("LblStatus_notConnected"), strings["LblStatus_notConnected"]);
                // ProgramName must match the neutral table whatever the culture.
                Assert.Equal(QuadeTra.languages.Locale.ProgramName, strings["ProgramName"]);
                // A Hashtable has no key order, so the keys are sorted ordinally before the
                // compare. Exactly these ten keys must be present.
                Assert.Equal(new[] { "LblGlobalStatus_ready", "LblStatus_lblHubUpdated", "LblStatus_notConnected", "LblStatus_updating",
                    "LblWarning_furtherInstruct", "LblWarning_noDisconnect", "ProgramName", "TxtChooseTitle", "TxtFilter", "menuItemExit" },
                    strings.Keys.Cast<string>().OrderBy(k => k, System.StringComparer.Ordinal));
                Assert.All(strings.Values.Cast<string>(), text => Assert.False(string.IsNullOrWhiteSpace(text)));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = before;
            }
        }

        /// <summary>
        /// An LCID keeps the language id in its low 16 bits and the sort id above it, so 0x10407
        /// has sort id 1 and language id 0x0407, the value expected back.
        /// </summary>
        [Fact]
        public void MakeLangIdDropsTheSortId()
        {
            // de-DE with phone-book sorting.
            Assert.Equal(0x0407, Program.makeLangId(0x10407));
        }
    }
}
