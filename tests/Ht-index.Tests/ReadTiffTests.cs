/*
 * Checks ReadTiff.GetData against small GeoTIFFs in a data folder beside the test binaries. The
 * returned array is indexed column first, and NoData cells come back as the raster minimum. A
 * missing file yields code 4 and a null array.
 */
using System;
using System.IO;
using Xunit;

namespace Ht_index
{
    public class ReadTiffTests
    {
        [Theory]
        [InlineData("nonsquare.tif")]
        [InlineData("nannodata.tif")]
        public void GetData_ReadsNonSquareRasterByColumnAndRow(string file)
        {
            //3 列 2 行：7 2 9 / 4 NoData 6，最小值为 2；NoData 为 -9999 或 NaN
            float[,] values;
            Assert.Equal(0, ReadTiff.GetData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", file), out values));
            Assert.Equal(3, ReadTiff.BandWidth);
            Assert.Equal(2, ReadTiff.BandHeight);
            Assert.Equal(new float[,] { { 7, 4 }, { 2, 2 }, { 9, 6 } }, values);
        }

        [Fact]
        public void GetData_MissingFile_ReturnsErrorAndNoData()
        {
            float[,] values;
            Assert.Equal(4, ReadTiff.GetData("missing.tif", out values));
            Assert.Null(values);
        }
    }
}
