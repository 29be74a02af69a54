/*
 * Checks ShowVal's rounding on zero, negative, large, NaN and culture-dependent inputs, and that
 * both licence checks refuse because Grants returns false for every input. Each ShowVal test sets
 * CurrentCulture first, since its text depends on it.
 */
using System.Globalization;
using Xunit;

namespace VectorMath.Tests
{
    public class ChemEModTests
    {
        [Fact]
        public void ShowValRoundsToSignificantFigures()
        {
            // Set to invariant so the decimal separator is a dot on any machine.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            ChemEMod cem = new ChemEMod();
            Assert.Equal("53.13", cem.ShowVal(53.130102, 4));       // T of (3, 4) in degrees
            Assert.Equal("5", cem.ShowVal(5.0, 4));
            Assert.Equal("0.395", cem.ShowVal(0.394791, 3));
            Assert.Equal("-6.71", cem.ShowVal(-6.70820, 3));
            // 12345.678 at G4 gives 1.235E+04, which is read back as 12350 and written plainly.
            Assert.Equal("12350", cem.ShowVal(12345.678, 4));
            Assert.Equal("13.00001", cem.ShowVal(13.000012, 7));   // all sigFigs kept
            Assert.Equal("0", cem.ShowVal(0.0, 3));
            Assert.Equal("", cem.ShowVal(double.NaN, 4));         // not computed: blank cell
        }

        [Fact]
        public void ShowValUsesTheCurrentCulture()
        {
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            // The comma shows that ShowVal formats with the current culture.
            Assert.Equal("0,395", new ChemEMod().ShowVal(0.394791, 3));
        }

        [Fact]
        public void LicenceCheckRefuses()
        {
            ChemEMod cem = new ChemEMod();
            Assert.False(cem.ValidPWD("Vector Math", "M1B1"));
            Assert.False(cem.UpGrade("Vector Math", "M1B1"));
        }
    }
}
