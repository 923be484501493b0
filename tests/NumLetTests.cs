/*
 * Checks NumLet.enletras, which turns an amount into upper-case Spanish words, against a table of
 * cases.
 */
using Xunit;

namespace SYRETIX.Tests
{
    public class NumLetTests
    {
        /// <summary>
        /// The cases cover CIEN against CIENTO, and VEINTIUNO shortened to VEINTIUN before MIL and
        /// MILLONES. They also cover UN MILLON against DOS MILLONES, and a grouped amount whose
        /// decimals are dropped.
        /// </summary>
        [Theory]
        [InlineData("0", "CERO")]
        [InlineData("15", "QUINCE")]
        [InlineData("21", "VEINTIUNO")]
        [InlineData("45", "CUARENTA Y CINCO")]
        [InlineData("100", "CIEN")]
        [InlineData("101", "CIENTO UNO")]
        [InlineData("500", "QUINIENTOS")]
        [InlineData("1000", "MIL")]
        [InlineData("1001", "MIL UNO")]
        [InlineData("2500", "DOS MIL QUINIENTOS")]
        [InlineData("21000", "VEINTIUN MIL")]
        [InlineData("131000", "CIENTO TREINTA Y UN MIL")]
        [InlineData("1000000", "UN MILLON")]
        [InlineData("2000000", "DOS MILLONES")]
        [InlineData("21000000", "VEINTIUN MILLONES")]
        [InlineData("1,234.5", "MIL DOSCIENTOS TREINTA Y CUATRO")]
        public void Enletras(string monto, string letras)
        {
            Assert.Equal(letras, new NumLet().enletras(monto));
        }
    }
}
