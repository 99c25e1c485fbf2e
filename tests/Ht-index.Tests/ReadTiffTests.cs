using System;
using System.IO;
using Xunit;

namespace Ht_index
{
    public class ReadTiffTests
    {
        [Fact]
        public void GetData_ReadsNonSquareRasterByColumnAndRow()
        {
            //3 列 2 行：7 2 9 / 4 NoData 6，最小值为 2
            float[,] values;
            Assert.Equal(0, ReadTiff.GetData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "nonsquare.tif"), out values));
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
