// Stand-in for GDAL's C# bindings (OSGeo.GDAL), which no registry here serves.
// It holds only the members that ReadTiff.cs calls; each hands on to GDAL's C API
// in Debian's libgdal (libgdal.so.32, package libgdal32), which does the real reading.
using System;
using System.Runtime.InteropServices;

namespace OSGeo.GDAL
{
    public enum Access
    {
        GA_ReadOnly = 0
    }

    /// <summary>
    /// Only CE_None is defined here, whereas GDAL also has CE_Debug, CE_Warning, CE_Failure and
    /// CE_Fatal, so a failed GDALRasterIO comes back as an unnamed value.
    /// </summary>
    public enum CPLErr
    {
        CE_None = 0
    }

    public static class Gdal
    {
        internal const string Lib = "libgdal.so.32";

        [DllImport(Lib)]
        private static extern void GDALAllRegister();

        [DllImport(Lib)]
        private static extern void CPLSetConfigOption(string name, string value);

        [DllImport(Lib)]
        private static extern IntPtr GDALOpen(string path, Access access);

        public static void AllRegister()
        {
            GDALAllRegister();
        }

        public static void SetConfigOption(string name, string value)
        {
            CPLSetConfigOption(name, value);
        }

        //打不开的文件返回 null
        public static Dataset Open(string path, Access access)
        {
            IntPtr handle = GDALOpen(path, access);
            return handle == IntPtr.Zero ? null : new Dataset(handle);
        }
    }

    /// <summary>
    /// GDAL's Dataset is IDisposable and closes the file on Dispose, but this stub has no Dispose,
    /// so the native dataset is never closed.
    /// </summary>
    public class Dataset
    {
        private readonly IntPtr handle;

        [DllImport(Gdal.Lib)]
        private static extern IntPtr GDALGetDatasetDriver(IntPtr dataset);

        [DllImport(Gdal.Lib)]
        private static extern IntPtr GDALGetRasterBand(IntPtr dataset, int band);

        internal Dataset(IntPtr handle)
        {
            this.handle = handle;
        }

        public Driver GetDriver()
        {
            return GDALGetDatasetDriver(handle) == IntPtr.Zero ? null : new Driver();
        }

        public Band GetRasterBand(int band)
        {
            IntPtr bandHandle = GDALGetRasterBand(handle, band);
            return bandHandle == IntPtr.Zero ? null : new Band(bandHandle);
        }
    }

    /// <summary>
    /// Empty here, unlike GDAL's Driver, which wraps the driver handle and exposes its names.
    /// </summary>
    public class Driver
    {
    }

    public class Band : IDisposable
    {
        private readonly IntPtr handle;

        [DllImport(Gdal.Lib)]
        private static extern int GDALGetRasterBandXSize(IntPtr band);

        [DllImport(Gdal.Lib)]
        private static extern int GDALGetRasterBandYSize(IntPtr band);

        [DllImport(Gdal.Lib)]
        private static extern double GDALGetRasterNoDataValue(IntPtr band, out int hasValue);

        [DllImport(Gdal.Lib)]
        private static extern void GDALComputeRasterMinMax(IntPtr band, int approxOK, double[] minMax);

        [DllImport(Gdal.Lib)]
        private static extern CPLErr GDALRasterIO(IntPtr band, int rwFlag, int xOff, int yOff, int xSize, int ySize,
            float[] buffer, int bufXSize, int bufYSize, int bufType, int pixelSpace, int lineSpace);

        //GDAL 的读标志与 Float32 类型码
        private const int GF_Read = 0;
        private const int GDT_Float32 = 6;

        internal Band(IntPtr handle)
        {
            this.handle = handle;
        }

        public int XSize
        {
            get
            {
                return GDALGetRasterBandXSize(handle);
            }
        }

        public int YSize
        {
            get
            {
                return GDALGetRasterBandYSize(handle);
            }
        }

        public void GetNoDataValue(out double value, out int hasValue)
        {
            value = GDALGetRasterNoDataValue(handle, out hasValue);
        }

        public void ComputeRasterMinMax(double[] minMax, int approxOK)
        {
            GDALComputeRasterMinMax(handle, approxOK, minMax);
        }

        public CPLErr ReadRaster(int xOff, int yOff, int xSize, int ySize, float[] buffer, int bufXSize, int bufYSize, int pixelSpace, int lineSpace)
        {
            return GDALRasterIO(handle, GF_Read, xOff, yOff, xSize, ySize, buffer, bufXSize, bufYSize, GDT_Float32, pixelSpace, lineSpace);
        }

        //波段归数据集所有，无需释放
        public void Dispose()
        {
        }
    }
}
