using OSGeo.GDAL;

namespace Ht_index
{
    class ReadTiff
    {
        /// <summary>
        /// These static fields hold the last call's values. A failed call can leave the sizes
        /// updated while the NoData, minimum and maximum keep older values.
        /// </summary>
        private static float _NoDataVal;
        private static float _Min;
        private static float _Max;
        private static int _BandWidth;
        private static int _BandHeight;

        /// <summary>
        /// Returns 0 on success, 1 on an unexpected exception, and 2 to 7 for the step that failed.
        /// TiffData stays null unless the read succeeds, and it is indexed [column, row].
        /// </summary>
        public static int GetData(string strFilePath, out float[,] TiffData)
        {
            int BandWidth = 0;
            int BandHeight = 0;
            TiffData = null;

            //GDAL를 초기화 한다.
            try
            {
                Gdal.AllRegister();
            }
            catch
            {
                return 2;
            }

            //경로를 UTF-8로 해석하도록 설정한다.
            Gdal.SetConfigOption("GDAL_FILENAME_IS_UTF8", "YES");

            //Tif의 DEM Data를 메모리에 Load한다.
            Dataset TiffDataset;
            Driver TiffDriver;
            try
            {
                // Open comes after the UTF-8 option so that non-ASCII paths are decoded as UTF-8.
                TiffDataset = Gdal.Open(strFilePath, Access.GA_ReadOnly);
            }
            catch
            {
                return 3;
            }

            if (TiffDataset == null)
            {
                return 4;
            }

            TiffDriver = TiffDataset.GetDriver();

            if (TiffDriver == null)
            {
                return 5;
            }
            else
            {
                try
                {
                    //첫 번째 레스터 밴드를 가져온다.
                    //레스터 형식에서 DEM은 Band로 저장된다.
                    Band RasterBand = TiffDataset.GetRasterBand(1);

                    //밴드의 크기를 가져온다.
                    BandWidth = _BandWidth = RasterBand.XSize;
                    BandHeight = _BandHeight = RasterBand.YSize;

                    //NoData값을 가져온다.
                    double Temp;
                    int TempHasValue;
                    RasterBand.GetNoDataValue(out Temp, out TempHasValue);

                    //NoData값이 정의되어 있지 않으면 처리하지 않는다.
                    if (TempHasValue != 0)
                    {
                        //DEM Type이 Float이므로 double형은 Float형으로 형변환 시킨다.
                        _NoDataVal = (float)Temp;
                    }
                    else
                    {
                        //NoData가 정의되지 않으면 DEM을 Load할 수 없다.
                        return 6;
                    }

                    //Band의 최소값과 최대값을 가져온다.
                    double[] MinMax = new double[2];
                    // A nonzero second argument lets GDAL return an approximate minimum and
                    // maximum.
                    RasterBand.ComputeRasterMinMax(MinMax, 1);

                    //DEM Type이 Float이므로 double형은 Float형으로 형변환 시킨다.
                    _Min = (float)MinMax[0];
                    _Max = (float)MinMax[1];

                    //Tif의 DEM Data를 메모리에 Load한 후 float형 2차원 배열로 저장한다.
                    //밴드의 가로 세로 크기를 곱하여 1차원 배열 버퍼를 생성한다.
                    //0부터 다 차있으므로 -1을 해줄 필요는 없다.
                    float[] TempDEMData = new float[BandWidth * BandHeight];

                    //Tif의 DEM Data를 메모리에 Load한 후 메모리의 데이터를 1차원 배열로 저장한다.
                    CPLErr ErrTemp = RasterBand.ReadRaster(0, 0, BandWidth, BandHeight, TempDEMData, BandWidth, BandHeight, 0, 0);
                    RasterBand.Dispose();

                    //레스터에서 밴드를 제대로 Load하지 못했으면 처리하지 않는다.
                    if (ErrTemp != CPLErr.CE_None)
                    {
                        return 7;
                    }

                    //DEM Data를 메모리에 로드한 1차원 배열TempDEMData[a]를,
                    //행 인덱스를 i, 열 인덱스를 j, 배열의 인덱스를 k로 하여
                    //1차원 배열 = TempDEMData[        k = User_RasterWidth*i + j]
                    //k++은 j++에 의해서 생긴 결과이므로, k가 j인 것처럼 취급해도 된다.
                    int ArrIndex = 0;

                    //DEM Band의 크기에 맞게 new float[DEMWidth,DEMHeight] 메모리 생성
                    TiffData = new float[BandWidth, BandHeight];

                    //NoData영역에 최소값 대체_시작
                    //돌려 읽어야 하기 때문에 DEMHeight, DEMWidth 순서로 배열을 실행한다.
                    for (int i = 0; i < BandHeight; i++)
                    {
                        // ArrIndex follows row-major order, k = BandWidth * i + j. With a width of
                        // 100, row 2, column 5 is element 205.
                        for (int j = 0; j < BandWidth; j++)
                        {
                            //GDAL에서는 NoData가 대입된 픽셀이라도 대입된 값을 그대로 읽어들인다.
                            //이 값을 그대로 보여주다 보니 NoData영역이 원하는 값이 아닌 랜덤값으로 보이게 된다.
                            //이를 해결하기 위해서 대입된 값이 NoData와 같을 경우 Min값을 대입하면
                            //NoData영역 = 최저값이 되므로 원하는 값을 보이게 된다.
                            //표출 영역 중 NoData에 최저값을 대입하여 표현
                            if (TempDEMData[ArrIndex].Equals(_NoDataVal))
                            {
                                // Equals treats NaN as equal to NaN, so a NaN NoData value still
                                // matches here, which == would not do. Matching pixels become the
                                // band minimum.
                                TiffData[j, i] = _Min;
                            }
                            else
                            {
                                TiffData[j, i] = TempDEMData[ArrIndex];
                            }
                            ArrIndex++;
                        }
                    }
                    //NoData영역에 최소값 대체_끝
                    return 0;
                }
                catch
                {
                    return 1;
                }
            }
        }
        public static float GetNoDataValue
        {
            get
            {
                return _NoDataVal;
            }
        }
        public static float GetMinimum
        {
            get
            {
                return _Min;
            }
        }
        public static float GetMaximum
        {
            get
            {
                return _Max;
            }
        }
        public static int BandWidth
        {
            get
            {
                return _BandWidth;
            }
        }
        public static int BandHeight
        {
            get
            {
                return _BandHeight;
            }
        }
    }
}
