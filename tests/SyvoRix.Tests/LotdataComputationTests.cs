/*
 * Tests LotdataComputation with xUnit theories: each case passes an encoded area, two arrays of
 * leg components and a perimeter, then reads the closure and area verdicts back through the Get_
 * properties.
 */
using Xunit;

namespace SyvoRix.Tests
{
    public class LotdataComputationTests
    {
        // Each tolerance band at its edge, and across each change of band.
        [Theory]
        [InlineData(10, 0.01, true)]
        [InlineData(19.99, 0.02, false)]
        [InlineData(20, 0.01, true)]
        [InlineData(20, 0.02, false)]
        [InlineData(30, 0.01, true)]
        [InlineData(39.99, 0.02, false)]
        [InlineData(40, 0.01, true)]
        [InlineData(45, 0.01, true)]
        [InlineData(50, 0.01, true)]
        [InlineData(50, 0.02, false)]
        public void ClosureErrorIsJudgedAgainstThePerimeterBand(double perimeter, double closureError, bool withinTolerance)
        {
            LotdataComputation computation = new LotdataComputation();
            // A closed lot first, on the same instance, must not leave the open one marked closed.
            computation.LotDataComputation("P", "B", "L", 0, new[] { 0d, 0 }, new[] { 0d, 0 }, perimeter);

            // Only the second entry of the first array is nonzero, so the misclosure is
            // closureError itself, which Get_LEC must return; across the data, 0.01 passes and
            // 0.02 fails at every perimeter tried.
            Assert.True(computation.LotDataComputation("P", "B", "L", 0, new[] { 0, closureError }, new[] { 0d, 0 }, perimeter));
            Assert.False(computation.Get_isParcelGeomClose);

            Assert.Equal(closureError, computation.Get_LEC);
            Assert.Equal("With Error", computation.Get_ParcelCloserRemark);
            Assert.EndsWith(withinTolerance ? "REC is within the acceptable accuracy." : "REC is below the acceptable accuracy.", computation.Get_ParcelStatusRemark);
        }

        // A closed width by height rectangle: the encoded area against the computed one.
        [Theory]
        [InlineData(10000, 100, 100.01, true)]
        [InlineData(10000, 100, 100.0101, false)]
        [InlineData(20000, 100, 200.0199, true)]
        [InlineData(20000, 100, 200.02, false)]
        public void AreaDifferenceIsJudgedAgainstTheEncodedArea(double encodedArea, double width, double height, bool withinTolerance)
        {
            LotdataComputation computation = new LotdataComputation();

            // After a zero first entry the legs cancel in pairs, so LEC is 0 and the perimeter is
            // 2(width + height); for example 100 × 100.01 = 10001 passes against 10000, while 100
            // × 100.0101 = 10001.01 fails.
            computation.LotDataComputation("P", "B", "L", encodedArea, new[] { 0, width, 0, -width, 0 }, new[] { 0, 0, -height, 0, height }, 2 * (width + height));

            Assert.Equal(0, computation.Get_LEC);
            Assert.Equal(System.Math.Round(width * height, 2), computation.Get_CalculatedArea);
            Assert.Equal(withinTolerance ? "Without Error" : "With Error", computation.Get_ParcelCloserRemark);
        }
    }
}
