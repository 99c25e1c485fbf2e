/*
 * Computes head/tail-break statistics on lists of numbers in a WinForms window: the Ht-index, a
 * CRG sum of mean ratios, six unified metrics taken from the first split, a rank-size area ratio
 * (RA), a Gini value, a variance and an Fht value found by trimming and extrapolating the data.
 * Through the three buttons wired in InitializeComponent, values are loaded as text or as a
 * GeoTIFF grid into rTxtBox_Input. The compute button then parses them with Read_Data, reads the
 * percent threshold from textBox2 and fills the output boxes from HtCRG, GetRA, GetUM and GetFht.
 * The other handlers build a DataTable from comma-separated road files (GetDataTable_A, gap-filled
 * by GetDataTable_B) or generate synthetic series. They run the same metrics per row, per column
 * or per round and write the results to fixed file names in the working directory. GetFht sorts
 * the list it is given in place, while the other metrics work on copies or leave the order alone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using MathNet.Numerics.Random;
namespace Ht_index
{
    /// <summary>
    /// Main window; every field below is a designer-created control, and rTxtBox_Input also serves
    /// as the shared input buffer that the loaders write into and Read_Data parses.
    /// </summary>
    public class Form1 : Form
    {
        #region partial of form1
        /// <summary>
        /// Holds the raw numbers as text; the loaders overwrite it and Read_Data tokenizes it, so
        /// whatever is shown here is exactly what gets analysed.
        /// </summary>
        private RichTextBox rTxtBox_Input;
        /// <summary>
        /// Threshold as a percentage string such as the default 50%; Read_Threshold strips the
        /// percent sign and divides by 100.
        /// </summary>
        private TextBox textBox2;
        private ToolTip toolTip1;
        private Label label1;
        private Label label2;
        /// <summary>
        /// tb_Ht, tb_CRG, tb_RA, tb_UM1, tb_UM2 and tb_Fht are output boxes written by
        /// button1_Click_1.
        /// </summary>
        private TextBox tb_Ht;
        private Label label3;
        private TextBox tb_CRG;
        private Label label4;
        private TextBox tb_RA;
        private Label label5;
        private TextBox tb_UM1;
        private Label label6;
        private TextBox tb_UM2;
        private Label label7;
        private TextBox tb_Fht;
        private Button button1;
        private Button button2;
        private Button button3;
        /// <summary>
        /// Container for non-control components such as toolTip1; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        public Form1()
        {
            // Creates and places all controls and attaches the three button Click handlers, so no
            // handler may run before this call.
            InitializeComponent();
        }

        /// <summary>
        /// 读文本文件
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Stays empty when the dialog is cancelled, so cancelling clears the input box instead
            // of keeping its old text.
            string strTemp = "";
            OpenFileDialog fdlg = new OpenFileDialog();//将对话框命名为fdlg
            fdlg.Filter = "文本文件(*.txt)|*.txt|所有文件(*.*)|*.*";

            if (fdlg.ShowDialog() == DialogResult.OK)
            {
                //StreamReader类添加对StreamReader类的实例方法OpenText找到的文本文件进行流式读取的支持
                StreamReader sr = File.OpenText(fdlg.FileName);
                // Reads the whole file at once; nothing is parsed until Read_Data runs.
                strTemp = sr.ReadToEnd();
            }

            rTxtBox_Input.Text = strTemp;

        }

        #endregion



        #region 无用函数




        //Gini指数
        public double GetGini(List<double> data_o)
        {
            // Works on a copy because the list is sorted below and the caller's order must stay as
            // it was.
            List<double> data = new List<double>();
            for (int i = 0; i < data_o.Count; i++)
            {
                data.Add(data_o[i]);
            }
            double Gini = 0;
            // Ascending order turns the running sums below into a Lorenz curve.
            data.Sort();
            List<double> X = new List<double>();
            int num = data.Count;
            // X[i-1] = i/num is the population share up to rank i, so the last point lies at x =
            // 1.
            for (int i = 1; i <= num; i++)
            {
                X.Add(i * 1.0 / num);
            }
            // Despite its name, ave ends up as the total sum, so Y below climbs from the smallest
            // value's share up to exactly 1.
            double ave = 0;
            for(int i = 0;i< data.Count; i++)
            {
                ave += data[i];
            }
            List<double> Y = new List<double>();
            double now_sum = 0;
            for (int i = 0; i < data.Count; i++)
            {
                now_sum += data[i];
                // All-zero data makes this 0/0, which gives NaN, and that NaN flows through
                // GetArea and out as the result.
                Y.Add(now_sum / ave);
            }
            // GetArea closes the Lorenz points through the origin, so its polygon is the gap
            // between the equality diagonal and the curve, and doubling it gives the Gini value.
            // Example [3, 1]: sorted [1, 3], X = [0.5, 1], Y = [0.25, 1], cross term 0.5·1 −
            // 1·0.25 = 0.25, area 0.125, Gini 0.25.
            Gini = GetArea(X, Y) * 2;
            return Gini;
        }

        //由一系列X和Y围成的封闭曲线面积
        public double GetArea(List<double> X, List<double> Y)
        {
            // Shoelace sum over consecutive points only, with no closing term; cross products with
            // the origin are zero, so the sum equals twice the area of the polygon origin → first
            // point → … → last point → origin. Y must have at least as many entries as X.
            double S = 0;
            for (int i = 0; i < X.Count - 1; i++)
            {
                double S_i = X[i] * Y[i + 1] - X[i + 1] * Y[i];
                S += S_i;
            }
            S *= 0.5;
            // Taking the absolute value makes the result independent of the direction the points
            // run in.
            if (S < 0) S = -S;
            return S;
        }

        //从txt中读取数据存入data中
        public List<double> Read_Data()
        {
            // Trim drops the outer whitespace, and newlines become commas so that one split
            // handles rows and columns alike.
            string txtTemp = rTxtBox_Input.Text.Trim();
            string[] data_temp = txtTemp.Replace("\n", ",").Split(new char[] { '\t', ' ', ',' });
            List<double> data = new List<double>();
            foreach (string temp in data_temp)
            {
                double temp_i;
                // Tokens that do not parse, such as empty strings from doubled separators or the
                // default Input text, are skipped without notice, so the list can come back empty.
                if (double.TryParse(temp, out temp_i))
                    data.Add(temp_i);
            }
            return data;
        }

        //在txt中读取阈值
        public double Read_Threshold()
        {
            // Accepts 50% or 50; text that is not a number makes double.Parse throw a
            // FormatException back to the click handler.
            string txtTemp = textBox2.Text.Trim();
            txtTemp = txtTemp.TrimEnd(new char[] { '%' });
            // Example: 50% → 50 → 0.5, the fraction that HtCRG compares head shares against.
            double threshold = double.Parse(txtTemp) / 100;
            return threshold;
        }



        /// <summary>
        /// 计算Ht-index和CRG指数，并输出统一指数
        /// </summary>
        public List<double> HtCRG(List<double> data_o, double threshold, out List<double> UN)
        {
            // Copy of the input; the loop below only reassigns data to new head lists, so data_o
            // itself is left as given.
            List<double> data = new List<double>();//用于分析的数据集
            for (int i = 0; i < data_o.Count; i++)
            {
                data.Add(data_o[i]);
            }
            double percentage = 0;//计算存储头部数据集所占百分比
            // Ht counts levels: 1 before any split, plus one for each accepted head.
            double Ht = 1;
            double CRG = 0;
            // Layout of re: [0] = Ht, [1] = CRG, then from index 2 one mean per accepted split, in
            // order; both leading slots are overwritten after the loop.
            List<double> re = new List<double>();
            re.Add(Ht);
            re.Add(CRG);

            // Average throws InvalidOperationException on an empty list, so empty input fails here
            // before any splitting.
            double total_ave = data.Average();//全部数据的平均值
            double head_ave = 0;//head部分的平均值
            double tail_ave = 0;//tail部分的平均值
            // head_count_0 keeps the full input size and tail_count_0 the size of the first
            // split's tail; both feed the unified metrics.
            int head_count_0 = data.Count;
            int tail_count_0 = 0;
            // Guards the block below so that head_ave, tail_ave and tail_count_0 describe only the
            // first split of the whole data, never a deeper level.
            bool can_change_other_para = false;
            while (true)
            {
                // Lists of fewer than three values are never split, so an input of one or two
                // values leaves Ht = 1 and CRG = 0.
                if (data.Count < 3)
                {
                    break;
                }
                double now_ave = data.Average();
                List<double> head = new List<double>();
                List<double> tail = new List<double>();

                foreach (double x in data)
                {
                    // Strictly greater than the mean: values equal to it go to the tail, so a list
                    // of identical values gets an empty head.
                    if (x > now_ave)
                        head.Add(x);
                    else tail.Add(x);
                }
                if (!can_change_other_para)
                {
                    if (tail.Count == 0)
                    {
                        tail_ave = 0;
                    }
                    else
                    {
                        tail_ave = tail.Average();
                    }
                    // With no head (all values equal), head_ave stays 0, and the unified metrics
                    // below treat that as the no-head case.
                    if (head.Count != 0)
                    {
                        head_ave = head.Average();
                    }
                    tail_count_0 = tail.Count;
                    can_change_other_para = true;
                }
                percentage = head.Count * 1.0 / data.Count;
                // A split is accepted only while the head is non-empty and its share is strictly
                // below the threshold, and then the loop continues on the head alone. Example with
                // threshold 0.5: ten 1s plus 10, 10, 10, 40 (14 values, mean 80/14 ≈ 5.714) give a
                // head of 4 (share 0.286), so Ht = 2. The head's mean of 17.5 leaves only 40
                // (share 0.25), so Ht = 3, and the single remaining value ends the loop.
                if (percentage > 0 && percentage < threshold)
                {
                    Ht++;
                    data = head;
                    re.Add(now_ave);
                }
                else break;

            }
            re[0] = Ht;
            // steps_tmp is the number of accepted splits, which equals the number of means stored
            // from re[2] on.
            int steps_tmp = (int)Ht - 1;
            // No split gives CRG 0, one split gives the first mean itself, and two or more give
            // the sum of the ratios of each mean to the one before. In the 14-value example CRG =
            // 17.5 / 5.714 = 3.0625.
            if (steps_tmp == 0) CRG = 0;
            else if (steps_tmp == 1) CRG = re[steps_tmp + 1];
            else
            {
                for (int i = 2; i <= steps_tmp; i++)
                {
                    // re[i + 1] / re[i] divides the i-th stored mean by the (i−1)-th, because the
                    // stored means start at index 2.
                    CRG += re[i + 1] / re[i - 1 + 1];
                }
            }

            re[1] = CRG;

            // UN receives six entries, each Ht plus a term from the first split, with a fallback
            // to plain Ht where that term's guard fails.
            UN = new List<double>();
            // Unified metrics 
            if (head_ave == 0)
            {
                UN.Add(Ht);
            }
            else
            {
                // UN[0] = Ht + 1 − total mean / first head mean; in the 14-value example that is 3
                // + 1 − 5.714/17.5 ≈ 3.673.
                UN.Add(Ht + 1 - total_ave * 1.0 / head_ave);
            }

            // Equal counts mean the first split put everything in the tail; otherwise UN[1] adds
            // the tail's share of the input, e.g. 3 + 10/14 ≈ 3.714.
            if (tail_count_0 == head_count_0)
            {
                UN.Add(Ht);
            }
            else
            {
                UN.Add(Ht + tail_count_0 * 1.0 / head_count_0);
            }

            // Equal means occur when the first split had no head; otherwise UN[2] adds the tail
            // mean over the total mean, e.g. 3 + 1/5.714 = 3.175.
            if (tail_ave == total_ave)
            {
                UN.Add(Ht);
            }
            else
            {
                UN.Add(Ht + tail_ave * 1.0 / total_ave);
            }

            // The last three share one zero guard on head_ave: UN[3] = Ht + total/head mean (≈
            // 3.327 in the example), UN[4] = Ht + 1 − tail/head mean (≈ 3.943), and UN[5] = Ht +
            // head/total mean (3 + 3.0625 = 6.0625).
            if (head_ave == 0)
            {
                UN.Add(Ht);
                UN.Add(Ht);
                UN.Add(Ht);
            }
            else
            {
                UN.Add(Ht + total_ave * 1.0 / head_ave);
                UN.Add(Ht + 1 - tail_ave * 1.0 / head_ave);
                UN.Add(Ht + head_ave * 1.0 / total_ave);
            }
            return re;
        }

        //计算Ht指数
        public int GetHt(List<double> data, double threshold)
        {
            // Same splitting rule as HtCRG without the bookkeeping. data is reassigned to each
            // head only locally, so the caller's list is not changed, and GetFht relies on this
            // while it keeps trimming its own list.
            double percentage = 0;//计算存储头部数据集所占百分比
            int Ht = 1;
            while (true)
            {
                if (data.Count < 3)
                {
                    break;
                }

                double curr_ave = data.Average();
                List<double> head = new List<double>();
                List<double> tail = new List<double>();
                foreach (double x in data)
                {
                    if (x > curr_ave)
                        head.Add(x);
                    else tail.Add(x);
                }
                percentage = head.Count * 1.0 / data.Count;
                if (percentage > 0 && percentage < threshold)
                {
                    Ht++;
                    data = head;
                }
                else break;
            }
            // Returns a whole level count, so GetFht can test for differences of exactly 1.
            return Ht;
        }

        /// <summary>
        /// 输入为多个文件，每一个文件中包含道路、车速等信息
        /// 输出为一个xml文件，每一条道路作为一行
        /// </summary>
        private void CreateTable_Click(object sender, EventArgs e)
        {
            // Writes to TransTableA.xml in the working directory, replacing it on each run; a
            // cancelled dialog writes an empty table.
            DataTable dt = GetDataTable_A();
            dt.WriteXml("TransTableA.xml");
        }

        // 返回处理后表格
        public DataTable GetDataTable_A()
        {
            DataTable dt = new DataTable();
            // WriteXml needs a table name to serialize a DataTable, so this must be set before the
            // table is saved.
            dt.TableName = "ShenZhenTrans";
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "所有文件(*.*)|*.*";//允许打开各种格式的文件，方便设置断点
            openFileDialog.Multiselect = true;//允许多选文件选中状态
            openFileDialog.RestoreDirectory = true;//退出本次工作前恢复目录到上次工作目录
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Columns are created only after files are chosen, so a cancelled dialog returns a
                // table with no columns and no rows.
                dt.Columns.Add("Name_Direction", typeof(string));
                // The primary key is what lets Rows.Contains and Rows.Find look rows up by road
                // key below, and it rejects a second row with the same key.
                dt.PrimaryKey = new DataColumn[] { dt.Columns["Name_Direction"] };
                //上面创建表格格式，填写第一列数据 ，Name_Direction 表示 道路代号（行编号）

                string[] filePaths = openFileDialog.FileNames;
                //下面创建表格列,每一列是一个文件读取的内容
                foreach (string filePath in filePaths)
                {
                    string fileTmp = System.IO.Path.GetFileNameWithoutExtension(filePath);

                    // One double column per file, named after the file's base name; two files with
                    // the same base name make Columns.Add throw DuplicateNameException.
                    dt.Columns.Add(fileTmp, typeof(double));
                }

                // 对于每个文件中的信息依次进行拆分
                foreach (string filePath in filePaths)
                {
                    StreamReader sr = File.OpenText(filePath);
                    // Each opened path is logged by appending it to the input box.
                    rTxtBox_Input.Text += "成功打开：" + filePath + "\r\n";
                    while (true)
                    {
                        string myline = sr.ReadLine();
                        if (myline != null)
                        {
                            // Each line needs at least four comma fields: fields 0 and 1 form the
                            // key as field0(field1), and field 3 is the value. Shorter lines throw
                            // IndexOutOfRangeException, and a non-numeric field 3 throws
                            // FormatException.
                            string[] ls = myline.Split(new char[] { ',' });
                            string Name_temp = ls[0] + "(" + ls[1] + ")";//每一行的第一个数据
                            // A key seen before, in this file or an earlier one, reuses its row; a
                            // repeated key within one file overwrites the earlier value.
                            if (dt.Rows.Contains(Name_temp))
                            {
                                DataRow dr = dt.Rows.Find(Name_temp);
                                string fileTmp = System.IO.Path.GetFileNameWithoutExtension(filePath);

                                dr[fileTmp] = double.Parse(ls[3]);
                            }
                            else
                            {

                                // Cells for files that never mention this key stay DBNull, whose
                                // ToString is empty; GetDataTable_B uses that empty string to find
                                // gaps.
                                DataRow dr = dt.NewRow();
                                dr["Name_Direction"] = Name_temp;
                                string fileTmp = System.IO.Path.GetFileNameWithoutExtension(filePath);

                                dr[fileTmp] = double.Parse(ls[3]);
                                dt.Rows.Add(dr);
                            }
                        }
                        else break;
                    }
                }
            }
            return dt;
        }

        //处理表格，使用线性插值填补有空缺的数据，并删除有效数据太少的道路
        public DataTable GetDataTable_B()
        {
            DataTable dt = GetDataTable_A();
            // A row needs at least 24 filled value cells to be kept.
            int num_min = 24;

            DataRowCollection rows = dt.Rows;
            List<string> NumDraw = new List<string>();//要删除的序号
            foreach (DataRow i in rows)
            {
                Object[] itemList = i.ItemArray;

                int count = 0;
                // Starts at 1 to skip the key column.
                for (int j = 1; j < itemList.Count(); j++)
                {
                    string value = itemList[j].ToString();
                    if (value != "")
                        count++;
                }
                // Keys are collected first and the rows are deleted after the loop, because
                // removing rows while enumerating the collection would break the foreach.
                if (count < num_min) NumDraw.Add(itemList[0].ToString());

            }
            foreach (string num in NumDraw)
            {
                // These rows were added without AcceptChanges, so Delete removes them outright and
                // the interpolation loop below no longer sees them.
                dt.Rows.Find(num).Delete();
            }

            //逐行做线性插值
            foreach (DataRow rowT in dt.Rows)
            {
                int len = rowT.ItemArray.Length;
                // The edges are filled first by copying the nearest filled value inward. This
                // ensures every interior gap below is bounded by filled cells, so both neighbour
                // searches stop inside the row.
                if (rowT[1].ToString() == "")//第一个单元格为空
                {
                    for (int i = 2; i < len; i++)
                    {
                        if (rowT[i].ToString() != "")
                        {
                            rowT[1] = rowT[i].ToString();
                            break;
                        }
                    }
                }
                if (rowT[len - 1].ToString() == "")//最后一个单元格为空
                {
                    for (int i = len - 2; i > 1; i--)
                    {
                        if (rowT[i].ToString() != "")
                        {
                            rowT[len - 1] = rowT[i].ToString();
                            break;
                        }
                    }
                }
                // Linear interpolation across each run of gaps. Example: cells 10, empty, empty,
                // 16 at indices 1–4 give before = 1, next = 4 and scale = (16 − 10) / 3 = 2, so
                // indices 2 and 3 become 12 and 14. Later iterations find those cells already
                // filled.
                for (int i = 2; i < len - 1; i++)
                {
                    if (rowT[i].ToString() == "")
                    {
                        int before_index = i - 1;//找到不为空的数
                        int next_index = i + 1;
                        while (true)
                        {
                            if (rowT[before_index].ToString() != "")
                                break;
                            before_index--;

                        }
                        while (true)
                        {
                            if (rowT[next_index].ToString() != "")
                                break;
                            next_index++;
                        }

                        double scale = (double.Parse(rowT[next_index].ToString()) - double.Parse(rowT[before_index].ToString())) / (next_index - before_index) * 1.0;
                        for (int j = 1; j < next_index - before_index; j++)
                        {
                            // Fills the whole run in one pass, not just cell i.
                            rowT[before_index + j] = double.Parse(rowT[before_index].ToString()) + j * scale;
                        }
                    }
                }
            }
            return dt;
        }

        // 按照道路计算Ht指数，CRG指数，按照时间依次计算Ht指数，CRG指数
        private void ModifyTable_Click(object sender, EventArgs e)
        {
            // Opens the file dialog again through GetDataTable_A, then saves the gap-filled table
            // as TransTableB.xml.
            DataTable dt = GetDataTable_B();
            dt.WriteXml("TransTableB.xml");


            //按照道路计算Ht指数，CRG指数
            List<double> Ht_DallcolumnName = new List<double>();
            List<double> CRG_DallcolumnName = new List<double>();

            foreach (DataRow rowT in dt.Rows)
            {
                List<double> dataT = new List<double>();

                // Row series: all value cells, which are filled after interpolation; double.Parse
                // would throw on any cell left empty.
                for (int i = 1; i < rowT.ItemArray.Length; i++)
                {
                    dataT.Add(double.Parse(rowT[i].ToString()));
                }
                // Fixed threshold of 0.5 here, independent of textBox2.
                double threshold = 0.5;
                List<double> UN;
                List<double> re_HtCRG_ByColumn = HtCRG(dataT, threshold, out UN);

                Ht_DallcolumnName.Add(re_HtCRG_ByColumn[0]);
                CRG_DallcolumnName.Add(re_HtCRG_ByColumn[1]);


            }

            //按照时间，依次计算Ht指数，CRG指数
            List<double> Ht_DByRow = new List<double>();
            List<double> CRG_DByRow = new List<double>();

            // Column series: the key column parses to nothing and is dropped by the empty check
            // below, so only file columns produce results.
            foreach (DataColumn colT in dt.Columns)
            {
                List<double> dataT = new List<double>();
                foreach (DataRow rowT in dt.Rows)
                {
                    double tmp;
                    if (double.TryParse(rowT[colT.ColumnName].ToString(), out tmp))
                    {
                        dataT.Add(tmp);
                    }
                }
                if (dataT.Count == 0)
                    continue;
                double threshold = 0.5;
                List<double> UN;
                List<double> re_HtCRG_ByColumn = HtCRG(dataT, threshold, out UN);
                Ht_DByRow.Add(re_HtCRG_ByColumn[0]);
                CRG_DByRow.Add(re_HtCRG_ByColumn[1]);


            }
            //按照时间，依次计算Ht指数，CRG指数（测量尺度为20）
            List<double> Ht_DByRow_change = new List<double>();
            List<double> CRG_DByRow_change = new List<double>();
            foreach (DataColumn colT in dt.Columns)
            {
                List<double> dataT = new List<double>();
                foreach (DataRow rowT in dt.Rows)
                {
                    double tmp;

                    if (double.TryParse(rowT[colT.ColumnName].ToString(), out tmp))
                    {
                        // Rounds each value up to the next multiple of 20, and moves exact
                        // multiples a full step: 35 → 40, 40 → 60, 0 → 20.
                        dataT.Add(((int)(tmp / 20.0) + 1) * 20);
                    }
                }
                if (dataT.Count == 0)
                    continue;
                double threshold = 0.5;
                List<double> UN;
                List<double> re_HtCRG_ByColumn = HtCRG(dataT, threshold, out UN);

                Ht_DByRow_change.Add(re_HtCRG_ByColumn[0]);
                CRG_DByRow_change.Add(re_HtCRG_ByColumn[1]);


            }

            //按照道路计算的Ht指数
            string strTX1 = "按行（道路）计算的Ht-index";
            // Each output line is a label followed by tab-separated values in table order.
            foreach (double i in Ht_DallcolumnName)
            {
                strTX1 += "\t" + i;
            }
            //按照时间计算的Ht指数
            string strTX2 = "按列（时间）计算的Ht-index";
            foreach (double i in Ht_DByRow)
            {
                strTX2 += "\t" + i;
            }

            //按照道路计算的CRG指数
            string strTY1 = "按行（道路）计算的CRG-index";
            foreach (double i in CRG_DallcolumnName)
            {
                strTY1 += "\t" + i;
            }
            //按照时间计算的CRG指数
            string strTY2 = "按列（时间）计算的CRG-index";
            foreach (double i in CRG_DByRow)
            {
                strTY2 += "\t" + i;
            }
            string strTZ3 = "按列（时间）计算的Ht-index（测量尺度为20）";
            foreach (double i in Ht_DByRow_change)
            {
                strTZ3 += "\t" + i;
            }
            string strTZ4 = "按列（时间）计算的CRG-index（测量尺度为20）";
            foreach (double i in CRG_DByRow_change)
            {
                strTZ4 += "\t" + i;
            }

            //记录数据
            StreamWriter sw = File.CreateText("Ht-CRG-index.txt");
            // CreateText replaces Ht-CRG-index.txt in the working directory on each run; the lines
            // hold Ht by row, Ht by column, CRG by row, CRG by column, then the two scale-20
            // lines.
            sw.WriteLine(strTX1);//按道路分
            sw.WriteLine(strTX2);//按时间分
            sw.WriteLine(strTY1);
            sw.WriteLine(strTY2);
            sw.WriteLine(strTZ3);
            sw.WriteLine(strTZ4);
            sw.Close();
        }

        //计算方差
        public double GetVariance(List<double> data)
        {
            // Population variance, with squared deviations divided by n and not n − 1; e.g. [1, 3]
            // → mean 2, (1 + 1) / 2 = 1. Empty input throws from Average.
            List<double> temp = new List<double>();
            for (int i = 0; i < data.Count; i++)
            {
                temp.Add(data[i]);
            }
            double mean = temp.Average(), var = 0;//平均值mean 方差var
            foreach (double str in temp)
                var += (str - mean) * (str - mean);

            var = var * 1.0 / temp.Count;

            return var;
        }

        //计算RSR
        public double GetRatio(List<double> data_o)
        {
            // Works on a copy so the sort below leaves the caller's list as it was.
            List<double> data = new List<double>();
            for (int i = 0; i < data_o.Count; i++)
            {
                data.Add(data_o[i]);
            }

            // X holds ranks 0…n−1 and then repeats n−1; together with the extra 0 appended to Y,
            // this adds a drop from the top-right point straight down to the x-axis.
            List<double> X = new List<double>();
            for (int i = 0; i < data.Count; i++)
            {
                X.Add(i);
            }
            X.Add(data.Count - 1);
            List<double> Y = new List<double>();
            data.Sort();
            for (int i = 0; i < data.Count; i++)
            {
                // Values are shifted so the smallest becomes 0 and the curve starts at the origin.
                Y.Add(data[i] - data[0]);
            }
            Y.Add(0);
            double Area = 0;

            // Same shoelace sum as GetArea; with the origin as the implied closing vertex, the
            // result is the area under the ascending rank-size curve.
            for (int i = 0; i < X.Count - 1; i++)
            {
                Area += X[i] * Y[i + 1] - X[i + 1] * Y[i];
            }
            Area *= 0.5;
            if (Area < 0) Area = -Area;
            // Bounding rectangle: value range times rank span n−1. Example [1, 2, 3]: Y = [0, 1,
            // 2, 0], X = [0, 1, 2, 2], area 2, rectangle 2·2 = 4, ratio 0.5. A single value or
            // all-equal values make this 0, and the result is 0/0 = NaN.
            double S = (Y[Y.Count - 2] - Y[0]) * (X[X.Count - 2] - X[0]);

            // For two or more values that are not all equal, the ratio lies between 0 and 1,
            // because the ascending curve stays inside the rectangle.
            return Area / S;
        }

        //实验a
        private void btn_RSR_Click(object sender, EventArgs e)
        {
            // Runs six rank-size ratio variants on one gap-filled table and writes one labelled
            // line per variant to Rank-size Ratio.txt, replacing that file.
            DataTable dt = GetDataTable_B();
            dt.WriteXml("TransTableB.xml");


            //按列计算1

            List<double> RSR_DByColumnName_1 = new List<double>();
            //按列计算2
            List<double> RSR_DByColumnName_2 = new List<double>();
            //按行计算1
            List<double> RSR_DByRow_1 = new List<double>();
            //按列（时间）计算的R.S.R（测量尺度为10）
            List<double> RSR_DByColumnName_1_s_10 = new List<double>();

            //按列（时间）计算的R.S.R（测量尺度为1）
            List<double> RSR_DByColumnName_1_s_1 = new List<double>();

            //按列（时间）计算的R.S.R（原始数据）
            List<double> RSR_DByColumnName_1_s_0_1 = new List<double>();


            //求计算1的RSR
            foreach (DataColumn colT in dt.Columns)
            {
                List<double> dataT = new List<double>();
                foreach (DataRow rowT in dt.Rows)
                {
                    double tmp;
                    if (double.TryParse(rowT[colT.ColumnName].ToString(), out tmp))
                    {
                        dataT.Add(tmp);
                    }
                }
                // Skips the key column, whose cells never parse as numbers.
                if (dataT.Count == 0)
                    continue;
                RSR_DByColumnName_1.Add(GetRatio(dataT));
            }

            // 计算2
            foreach (DataColumn colT in dt.Columns)
            {
                List<double> dataT_0 = new List<double>();
                foreach (DataRow rowT in dt.Rows)
                {
                    double tmp;
                    if (double.TryParse(rowT[colT.ColumnName].ToString(), out tmp))
                    {
                        // Bins each value to 20, 40, 60, 80 or 100, using the smallest bound at or
                        // above it; anything over 80 becomes 100.
                        if (tmp <= 20)
                            dataT_0.Add(20);
                        else if (tmp <= 40)
                            dataT_0.Add(40);
                        else if (tmp <= 60)
                            dataT_0.Add(60);
                        else if (tmp <= 80)
                            dataT_0.Add(80);
                        else dataT_0.Add(100);
                    }
                }
                if (dataT_0.Count == 0)
                    continue;
                RSR_DByColumnName_2.Add(GetRatio(dataT_0));
            }


            //求行行计算1的RSR
            foreach (DataRow rowT in dt.Rows)
            {
                List<double> dataT_0 = new List<double>();
                for (int i = 1; i < rowT.ItemArray.Length; i++)
                {
                    // The row variant reads cells from index 1 with double.Parse, so it depends on
                    // GetDataTable_B having filled every cell.
                    double tmp_value = double.Parse(rowT[i].ToString());
                    if (tmp_value <= 20)
                        dataT_0.Add(20);
                    else if (tmp_value <= 40)
                        dataT_0.Add(40);
                    else if (tmp_value <= 60)
                        dataT_0.Add(60);
                    else if (tmp_value <= 80)
                        dataT_0.Add(80);
                    else dataT_0.Add(100);
                }
                RSR_DByRow_1.Add(GetRatio(dataT_0));
            }

            //按列（时间）计算的R.S.R（测量尺度为10）
            foreach (DataColumn colT in dt.Columns)
            {
                List<double> dataT = new List<double>();
                foreach (DataRow rowT in dt.Rows)
                {
                    double tmp;

                    if (double.TryParse(rowT[colT.ColumnName].ToString(), out tmp))
                    {
                        // Rounds up to the next multiple of 10, exact multiples included: 23 → 30,
                        // 30 → 40.
                        dataT.Add(((int)(tmp / 10.0) + 1) * 10);
                    }
                }
                if (dataT.Count == 0)
                    continue;
                RSR_DByColumnName_1_s_10.Add(GetRatio(dataT));
            }


            //按列（时间）计算的R.S.R（测量尺度为1）
            foreach (DataColumn colT in dt.Columns)
            {
                List<double> dataT = new List<double>();
                foreach (DataRow rowT in dt.Rows)
                {
                    double tmp;

                    if (double.TryParse(rowT[colT.ColumnName].ToString(), out tmp))
                    {
                        // Integer part plus one: 23.7 → 24 and 23 → 24.
                        dataT.Add((int)(tmp / 1) + 1);
                    }
                }
                if (dataT.Count == 0)
                    continue;
                RSR_DByColumnName_1_s_1.Add(GetRatio(dataT));
            }


            foreach (DataColumn colT in dt.Columns)
            {
                List<double> dataT = new List<double>();
                foreach (DataRow rowT in dt.Rows)
                {
                    double tmp;

                    if (double.TryParse(rowT[colT.ColumnName].ToString(), out tmp))
                    {
                        // Unmodified values; this is the list written under the 0.1 label.
                        dataT.Add(tmp);
                    }
                }
                if (dataT.Count == 0)
                    continue;
                RSR_DByColumnName_1_s_0_1.Add(GetRatio(dataT));
            }

            //下面执行记录数据
            string strTX1 = "实验(a)";
            // Line order in the file follows the six lists above: raw, binned by column, binned by
            // row, scale 10, scale 1, then raw again.
            foreach (double i in RSR_DByColumnName_1)
            {
                strTX1 += "\t" + i;
            }
            //按列计算
            string strTX2 = "实验(b)按列";
            foreach (double i in RSR_DByColumnName_2)
            {
                strTX2 += "\t" + i;
            }
            //按行计算
            string strTX3 = "实验(b)按行";
            foreach (double i in RSR_DByRow_1)
            {
                strTX3 += "\t" + i;
            }
            string strTX4 = "实验(c)尺度10";
            foreach (double i in RSR_DByColumnName_1_s_10)
            {
                strTX4 += "\t" + i;
            }

            string strTX5 = "实验(c)尺度1";
            foreach (double i in RSR_DByColumnName_1_s_1)
            {
                strTX5 += "\t" + i;
            }
            string strTX6 = "实验(c)尺度0.1";
            foreach (double i in RSR_DByColumnName_1_s_0_1)
            {
                strTX6 += "\t" + i;
            }

            //记录数据
            StreamWriter sw = File.CreateText("Rank-size Ratio.txt");
            sw.WriteLine(strTX1);
            sw.WriteLine(strTX2);
            sw.WriteLine(strTX3);
            sw.WriteLine(strTX4);
            sw.WriteLine(strTX5);
            sw.WriteLine(strTX6);
            sw.Close();
        }

        //划分行访问
        private void btn_ToFiles_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "所有文件(*.*)|*.*";//允许打开各种格式的文件，方便设置断点
            openFileDialog.Multiselect = true;//允许多选文件选中状态
            openFileDialog.RestoreDirectory = true;//退出本次工作前恢复目录到上次工作目录
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Each line is appended to a .csv file next to its source, named after its sixth
                // comma field, and lines with fewer than six fields throw. The writer is opened
                // and closed per line, so lines keep their read order and the files keep growing
                // across runs.
                string[] filePaths = openFileDialog.FileNames;
                foreach (string filePath in filePaths)
                {
                    StreamReader sr = File.OpenText(filePath);
                    while (true)
                    {
                        string myline = sr.ReadLine();
                        if (myline != null)
                        {
                            string[] ls = myline.Split(new char[] { ',' });
                            // The path is joined with a backslash, the Windows directory
                            // separator.
                            string path_tmp = System.IO.Path.GetDirectoryName(filePath) + "\\" + ls[5] + ".csv";
                            StreamWriter sw = File.AppendText(path_tmp);
                            sw.WriteLine(myline);
                            sw.Close();
                        }
                        else break;
                    }
                    // Closes each source file before moving on to the next.
                    sr.Close();
                }

            }


        }
        //使用R.S.R指数分析速度监控点的缺失值

        private void btn_T6_Click(object sender, EventArgs e)
        {
            // 使用 RSR 进行实验
            DataTable dt = GetDataTable_A();

            //按列计算1

            List<double> RSR_changeless = new List<double>();
            //按列计算1,实验6
            foreach (DataColumn colT in dt.Columns)
            {
                // Uses the raw table from GetDataTable_A, so missing cells stay empty and are
                // skipped by TryParse instead of being interpolated; the key column yields no
                // values and is skipped.
                List<double> dataT_0 = new List<double>();
                foreach (DataRow rowT in dt.Rows)
                {
                    double tmp;

                    if (double.TryParse(rowT[colT.ColumnName].ToString(), out tmp))
                    {
                        if (tmp <= 20)
                            dataT_0.Add(20);
                        else if (tmp <= 40)
                            dataT_0.Add(40);
                        else if (tmp <= 60)
                            dataT_0.Add(60);
                        else if (tmp <= 80)
                            dataT_0.Add(80);
                        else dataT_0.Add(100);
                    }
                }
                if (dataT_0.Count == 0)
                    continue;
                RSR_changeless.Add(GetRatio(dataT_0));
            }


            //下面执行记录数据
            string strTX1 = "按列得到的R.S.R（尺度20）";
            foreach (double i in RSR_changeless)
            {
                strTX1 += "\t" + i;
            }

            //记录数据
            StreamWriter sw = File.CreateText("Rank-size Ratio.txt");
            // Replaces Rank-size Ratio.txt with this single line, including any output written
            // there by btn_RSR_Click.
            sw.WriteLine(strTX1);
            sw.Close();
        }

        //测试参数，实验3
        private void btn_test1_Click(object sender, EventArgs e)
        {
            //下面是变量控制
            double max_x = 10;
            // max_x caps every value, total_num is the series length, and times serves as both the
            // round number and the scale factor.
            int total_num = 50;
            int times = 0;

            /// 每一种模式下的服从的尺度规律的R.S.R指数
            List<double> RA = new List<double>();
            //每一种模式下的CRG，Ht指数
            List<double> Ht = new List<double>();
            List<double> CRG = new List<double>();

            //每一种模式下数据的方差
            List<double> Va = new List<double>(); ;
            List<double> Gini = new List<double>(); ;
            //计算统一指数
            List<double> UN_1 = new List<double>(); ;
            List<double> UN_2 = new List<double>(); ;
            List<double> UN_3 = new List<double>(); ;
            List<double> UN_4 = new List<double>(); ;
            List<double> UN_5 = new List<double>(); ;
            List<double> UN_6 = new List<double>(); ;

            //下面填数据
            List<double> data_T = new List<double>();
            for (int i = 0; i < total_num; i++) 
                data_T.Add(0);
            List<double> data_T0 = new List<double>();
            for (int i = 0; i < total_num; i++)
                data_T0.Add(Math.Pow(0.9, i));
            bool isStop = false;
            
            // Each round scales the profile by times and clips it at max_x. Rounds continue until
            // the smallest entry reaches the cap, near times ≈ 1,747, so late rounds are almost
            // all 10s. Round 0 is all zeros, which makes GetRatio and GetGini return NaN (0/0) and
            // gives Ht = 1.
            while (!isStop)
            {

                //记录数据方便出错了进行检查
                string path = "Data_" + times.ToString() + ".txt";
                // Writes one Data_<round>.txt per round in the working directory with that round's
                // values, so a run leaves one file per round.
                StreamWriter sw_T = File.CreateText(path);

                //按轮次放大数据，并限制最大值
                for (int i = 0; i < total_num; i++)
                {
                    data_T[i] = 0;
                    data_T[i] = 1 * data_T0[i] * times;

                    if (data_T[i] >= max_x)
                        data_T[i] = max_x;
                    if (data_T[total_num - 1] >= max_x)
                        isStop = true;
                    sw_T.WriteLine(data_T[i].ToString());
                }
                sw_T.Close();
            


                //计算变量

                //计算RSR指数
                RA.Add(GetRatio(data_T) * 2);
                List<double> UN;
                double threshold = 0.5;
                // Every metric list grows by one entry per round in lockstep, which ToFiles needs
                // because it indexes all lists by RA's positions.
                List<double> re_HtCRG_ByColumn = HtCRG(data_T, threshold, out UN);

                
                //记录Ht，CRG指数
                Ht.Add(re_HtCRG_ByColumn[0]);
                CRG.Add(re_HtCRG_ByColumn[1]);

                //指数UM
                UN_1.Add(UN[0]);
                UN_2.Add(UN[1]);
                UN_3.Add(UN[2]);
                UN_4.Add(UN[3]);
                UN_5.Add(UN[4]);
                UN_6.Add(UN[5]);

                //计算数据的方差
                Va.Add(GetVariance(data_T));
                Gini.Add(GetGini(data_T));

                times++;
            }

            //计算结果记录到文件中
            ToFiles(RA, CRG, Ht, Va, Gini, UN_1, UN_2, UN_3, UN_4, UN_5, UN_6);


        }

        //产生数据并计算，实验4
        private void btn_T9_Click(object sender, EventArgs e)
        {
            // num_pieces multiplies every count; stepsNum is the number of iterations, and each
            // iteration is split into 4^(i−1) sub-steps, giving 1 + 4 + 16 + 64 = 85 data sets.
            int num_pieces = 1;
            int stepsNum = 4;

            /// 每一种模式下的服从的尺度规律的R.S.R指数
            List<double> RA = new List<double>();
            //每一种模式下的CRG，Ht指数
            List<double> Ht = new List<double>();
            List<double> CRG = new List<double>();

            //每一种模式下数据的方差
            List<double> Va = new List<double>();
            List<double> Gini = new List<double>();
            //计算统一指数
            List<double> UN_1 = new List<double>();
            List<double> UN_2 = new List<double>();
            List<double> UN_3 = new List<double>();
            List<double> UN_4 = new List<double>();
            List<double> UN_5 = new List<double>();
            List<double> UN_6 = new List<double>();
            //每一种模式下数据的平均值
            List<double> Ave = new List<double>();





            for (int i = 1; i <= stepsNum; i++)//迭代次数
            {

                // Each data set holds all complete earlier iterations plus a partial current one.
                // Example i = 2, j = 1: 4 values of 1/3 from iteration 1, then 16 − 4 + 1 = 13
                // values of 1/9.
                for (int j = 1; j <= NumSteps(num_pieces, i); j++)//j步
                {
                    List<double> data_T = new List<double>();
                    //先计算前面完整的迭代数据
                    for (int stepTmp = 1; stepTmp < i; stepTmp++)
                    {
                        // Iteration s contributes num_pieces · 4^s pieces, each of size 3^−s.
                        for(int iterTmp = 0;iterTmp< NumMinScale_Iter(num_pieces,stepTmp);iterTmp++)
                        data_T.Add(GetMinScale(stepTmp));
                    }
                    //下面求出当前的数据，这里j表示剩余的数据
                    for (int jTmp = 1; jTmp <= NumMinScale_Step(num_pieces, i, j); jTmp++)
                    {
                        data_T.Add(GetMinScale(i));
                    }
                    //以下是计算指标
                    RA.Add(GetRatio(data_T)*2);
                    // The average is recorded only in this experiment, so only here does ToFiles
                    // also fill 0_Average.txt.
                    Ave.Add(data_T.Average());
                    List<double> UN;
                    double threshold = 0.5;
                    List<double> re_HtCRG_ByColumn = HtCRG(data_T, threshold, out UN);

                    //记录Ht，CRG指数
                    Ht.Add(re_HtCRG_ByColumn[0]);
                    CRG.Add(re_HtCRG_ByColumn[1]);

                    //指数UM
                    UN_1.Add(UN[0]);
                    UN_2.Add(UN[1]);
                    UN_3.Add(UN[2]);
                    UN_4.Add(UN[3]);
                    UN_5.Add(UN[4]);
                    UN_6.Add(UN[5]);

                    //计算数据的方差
                    Va.Add(GetVariance(data_T));
                    Gini.Add(GetGini(data_T));
                }
            }

            //计算完后存储
            ToFiles(RA, CRG, Ht, Va, Gini, UN_1, UN_2, UN_3, UN_4, UN_5, UN_6, Ave);

        }

        //计算最小单元的面积
        public double GetMinScale(int i)
        {
            // Piece size (1/3)^i: 1/3 at i = 1, 1/9 at i = 2.
            return Math.Pow(1.0/3, i);
        }

        //计算第i次迭代时最小面积数量
        public int NumMinScale_Iter(int num_pieces, int i)
        {
            // num_pieces · 4^i, computed as a double power and cast to int; i = 0 gives
            // num_pieces.
            return num_pieces * (int)Math.Pow(4,i);
        }

        //计算第i次迭代后有几块
        public int NumSteps(int num_pieces, int i)
        {
            // Sub-step count for iteration i, equal to the piece count of iteration i − 1: 1, 4,
            // 16 and 64 for i = 1…4.
            return NumMinScale_Iter(num_pieces, i-1);
        }

        public int NumMinScale_Step(int num_pieces, int i,int j)
        {
            // Pieces in the current iteration at sub-step j: the new pieces 4^i − 4^(i−1) plus j;
            // for i = 1, j = 1 that is 4 − 1 + 1 = 4.
            int re = NumMinScale_Iter(num_pieces, i) - NumMinScale_Iter(num_pieces, i-1) +j;
            return re;
        }

        // 实验5
        private void btn_T10_Click(object sender, EventArgs e)
        {
            //实验5
            int N_test = 100;
            /// 每一种模式下的服从的尺度规律的R.S.R指数
            List<double> RA = new List<double>();
            //每一种模式下的CRG，Ht指数
            List<double> Ht = new List<double>();
            List<double> CRG = new List<double>();

            //每一种模式下数据的方差
            List<double> Va = new List<double>();
            List<double> Gini = new List<double>();
            //计算统一指数
            List<double> UN_1 = new List<double>();
            List<double> UN_2 = new List<double>();
            List<double> UN_3 = new List<double>();
            List<double> UN_4 = new List<double>();
            List<double> UN_5 = new List<double>();
            List<double> UN_6 = new List<double>();

            // n runs from 1 to 100 in steps of 0.1 added up as doubles, which gives about 990
            // rounds.
            for (double nTmp = 1; nTmp <= N_test; nTmp += 0.1)
            {
                double t1 = 1.2;
                double t2 = 1.1;
                List<double> data_T = new List<double>();
                // Four values of 1.2^n sit above sixteen values of 1.1^n, so the four form a 20%
                // head. The equal head values cannot be split further, so each round gives Ht = 2
                // and a CRG equal to the mean of all 20 values.
                for (int i = 0; i < 4; i++)
                {
                    data_T.Add(Math.Pow(t1, nTmp));
                }
                for (int i = 0; i <16; i++)
                {
                    data_T.Add(Math.Pow(t2, nTmp));
                }
                //以下是计算指标
                RA.Add(GetRatio(data_T) * 2);
                List<double> UN;
                double threshold = 0.5;
                List<double> re_HtCRG_ByColumn = HtCRG(data_T, threshold, out UN);

                //记录Ht，CRG指数
                Ht.Add(re_HtCRG_ByColumn[0]);
                CRG.Add(re_HtCRG_ByColumn[1]);

                //指数UM
                UN_1.Add(UN[0]);
                UN_2.Add(UN[1]);
                UN_3.Add(UN[2]);
                UN_4.Add(UN[3]);
                UN_5.Add(UN[4]);
                UN_6.Add(UN[5]);

                //计算数据的方差
                Va.Add(GetVariance(data_T));
                Gini.Add(GetGini(data_T));
            }
            ToFiles(RA, CRG, Ht, Va, Gini, UN_1, UN_2, UN_3, UN_4, UN_5, UN_6);
        }

        //对飞地数据求双分形指数
        private void btn_T11_Click(object sender, EventArgs e)
        {
            // Stays empty on cancel, which leaves data_T empty and makes HtCRG throw at its first
            // Average.
            string Area_Data = "";
            OpenFileDialog fdlg = new OpenFileDialog();//将对话框命名为fdlg
            fdlg.Filter = "文本文件(*.txt)|*.txt|所有文件(*.*)|*.*";

            if (fdlg.ShowDialog() == DialogResult.OK)
            {
                //StreamReader类添加对StreamReader类的实例方法OpenText找到的文本文件进行流式读取的支持
                StreamReader sr = File.OpenText(fdlg.FileName);
                Area_Data = sr.ReadToEnd();
            }

            //根据txt处理数据
            List<double> data_T = new List<double>();
            // Split by newline first and then by tab, space or comma, so any mix of these
            // separators is accepted.
            string[] datas_txt = Area_Data.Split('\n');
            for (int i = 0; i < datas_txt.Count(); i++)
            {
                string[] arr_txt = datas_txt[i].Split(new char[] {'\t', ' ', ',' });
                for (int j = 0; j < arr_txt.Count(); j++)
                {
                    double tmp;
                    // Every parsed value equal to 255 is dropped before analysis; tokens that fail
                    // to parse are skipped as well.
                    if (double.TryParse(arr_txt[j], out tmp) && tmp != 255)//去噪音，去掉255值
                        data_T.Add(tmp);
                }
            }

            // Fixed threshold of 0.5 rather than the value in textBox2.
            double threshold = 0.5;
            List<double> UN;
            List<double> re_HtCRG_ByColumn = HtCRG(data_T, threshold, out UN);
        }

        //实验模拟数据，实验5
        private void btn_T13_Click(object sender, EventArgs e)
        {
            int N_test = 100;
            /// 每一种模式下的服从的尺度规律的R.S.R指数
            List<double> RA = new List<double>();
            //每一种模式下的CRG，Ht指数
            List<double> Ht = new List<double>();
            List<double> CRG = new List<double>();

            //每一种模式下数据的方差
            List<double> Va = new List<double>();
            List<double> Gini = new List<double>();
            //计算统一指数
            List<double> UN_1 = new List<double>();
            List<double> UN_2 = new List<double>();
            List<double> UN_3 = new List<double>();
            List<double> UN_4 = new List<double>();
            List<double> UN_5 = new List<double>();
            List<double> UN_6 = new List<double>();

            //两组点列，随着轮次增加，分别增加1.05倍、1.1倍
            double a_p1 = 2;
            // Six values start at 2 and four start at 4.
            double a_p2 = 2;
            double a_p3 = 2;
            double a_p4 = 2;
            double a_p5 = 2;
            double a_p6 = 2;

            double a_q1 = 4;
            double a_q2 = 4;
            double a_q3 = 4;
            double a_q4 = 4;

            for (double nTmp = 1; nTmp <= N_test; nTmp ++)
            {
                // Values are added before scaling, so round 1 uses 2 and 4: mean (12 + 16) / 10 =
                // 2.8, head = the four 4s (share 0.4 < 0.5), Ht = 2 and CRG = 2.8.
                List<double> data_T = new List<double>();
                data_T.Add(a_p1);
                data_T.Add(a_p2);
                data_T.Add(a_p3);
                data_T.Add(a_p4);
                data_T.Add(a_p5);
                data_T.Add(a_p6);
                data_T.Add(a_q1);
                data_T.Add(a_q2);
                data_T.Add(a_q3);
                data_T.Add(a_q4);

                //每次轮次增加的倍数
                a_p1 *= 1.05;
                a_p2 *= 1.05;
                a_p3 *= 1.05;
                a_p4 *= 1.05;
                a_p5 *= 1.05;
                a_p6 *= 1.05;

                // The second group grows faster than the first (1.1 versus 1.05 per round), so the
                // gap between the groups widens every round.
                a_q1 *= 1.1;
                a_q2 *= 1.1;
                a_q3 *= 1.1;
                a_q4 *= 1.1;

                //以下是计算指标
                RA.Add(GetRatio(data_T) * 2);
                List<double> UN;
                double threshold = 0.5;
                List<double> re_HtCRG_ByColumn = HtCRG(data_T, threshold, out UN);

                //记录Ht，CRG指数
                Ht.Add(re_HtCRG_ByColumn[0]);
                CRG.Add(re_HtCRG_ByColumn[1]);

                //指数UM
                UN_1.Add(UN[0]);
                UN_2.Add(UN[1]);
                UN_3.Add(UN[2]);
                UN_4.Add(UN[3]);
                UN_5.Add(UN[4]);
                UN_6.Add(UN[5]);

                //计算数据的方差
                Va.Add(GetVariance(data_T));
                Gini.Add(GetGini(data_T));
            }
            ToFiles(RA, CRG, Ht, Va, Gini, UN_1, UN_2, UN_3, UN_4, UN_5, UN_6);
        }


        //写文件函数
        private void ToFiles(List<double> RA, List<double> CRG, List<double> HT, List<double> Va, List<double> Gini, List<double> UN_1, List<double> UN_2, List<double> UN_3, List<double> UN_4, List<double> UN_5, List<double> UN_6, List<double> Ave = null)
        {
            // Creates or truncates twelve fixed-name files in the working directory; 0_Average.txt
            // is created even when Ave is null and then stays empty.
            StreamWriter sw1 = File.CreateText("0_Data_RA.txt");
            StreamWriter sw2 = File.CreateText("0_Data_HT.txt");
            StreamWriter sw3 = File.CreateText("0_Data_CRG.txt");
            StreamWriter sw4 = File.CreateText("0_Data_Va.txt");
            StreamWriter sw5 = File.CreateText("0_Data_Gini.txt");
            StreamWriter sw6 = File.CreateText("0_Unified_1.txt");
            StreamWriter sw7 = File.CreateText("0_Unified_2.txt");
            StreamWriter sw8 = File.CreateText("0_Unified_3.txt");
            StreamWriter sw9 = File.CreateText("0_Unified_4.txt");
            StreamWriter sw10 = File.CreateText("0_Unified_5.txt");
            StreamWriter sw11 = File.CreateText("0_Unified_6.txt");
            StreamWriter sw12 = File.CreateText("0_Average.txt");

            // RA's length drives the loop, so every list, and Ave when given, must have at least
            // as many entries. Each value goes on its own line with five decimals, e.g. 2.5 →
            // 2.50000.
            for (int i = 0; i < RA.Count; i++)
            {
                sw1.WriteLine(RA[i].ToString("0.00000"));
                sw2.WriteLine(HT[i].ToString("0.00000"));
                sw3.WriteLine(CRG[i].ToString("0.00000"));
                sw4.WriteLine(Va[i].ToString("0.00000"));
                sw5.WriteLine(Gini[i].ToString("0.00000"));
                sw6.WriteLine(UN_1[i].ToString("0.00000"));
                sw7.WriteLine(UN_2[i].ToString("0.00000"));
                sw8.WriteLine(UN_3[i].ToString("0.00000"));
                sw9.WriteLine(UN_4[i].ToString("0.00000"));
                sw10.WriteLine(UN_5[i].ToString("0.00000"));
                sw11.WriteLine(UN_6[i].ToString("0.00000"));
                if(Ave!=null)
                {
                    sw12.WriteLine(Ave[i].ToString("0.00000"));
                }
            }

            // Closing flushes the buffered text, so the files are complete only after these calls.
            sw1.Close();
            sw2.Close();
            sw3.Close();
            sw4.Close();
            sw5.Close();
            sw6.Close();
            sw7.Close();
            sw8.Close();
            sw9.Close();
            sw10.Close();
            sw11.Close();
            sw12.Close();
        }

        #endregion


        //测试Fht指数函数
        private void btn_T17_Click(object sender, EventArgs e)
        {
            // Reads the box and the threshold as the compute button does, but computes only Fht,
            // and GetFht sorts data_T in place.
            List<double> data_T = Read_Data();//从txt中读取数据
            double threshold = Read_Threshold();
            double Fht = GetFht(data_T, threshold);
        }


        public double GetFht(List<double> data, double thre)
        {
            double re = -1;
            System.DateTime t1 = System.DateTime.Now;

            // Reference level: the Ht of the untouched data.
            double Ht = GetHt(data, thre);
            // Sorts the caller's list in place into descending order, so from here on data, and
            // the list passed in, is ordered largest first.
            data.Sort();
            data.Reverse();
            List<double> new_data = new List<double>();
            for(int i = 0;i< data.Count;i++)
            {
                new_data.Add(data[i]);
            }
            double new_Ht;
            bool IsBreak = false;
            // Trimming phase: drop the smallest remaining value one at a time until the Ht-index
            // falls by exactly one, leaving new_data as the list at that moment. Once fewer than
            // three values remain, GetHt returns 1.
            while (new_data.Count > 1)
            {
                new_data.RemoveAt(new_data.Count - 1);
                new_Ht = GetHt(new_data, thre);
                if (Ht - new_Ht == 1)
                {
                    IsBreak = true;
                    break;
                }

                System.DateTime t2 = System.DateTime.Now;
                int thre_t = 15;//设置一个阈值
                // Compares the Seconds part of the elapsed time with 15 and gives up with −1 once
                // it reaches that value.
                if ((t2 - t1).Seconds >= thre_t)
                    return -1;
            }

            // The Ht-index never fell by exactly one before a single value remained, so there is
            // no Fht.
            if(IsBreak==false)
            {
                return -1;
            }

            //四种拟合，并计算R2，得到最好的一种，开始拟合
            //先转为数组
            List<double> data_old = new List<double>();
            for (int i = 0; i < data.Count; i++)
            {
                data_old.Add(data[i]);
            }
            double[] X_data = new double[data_old.Count];
            double[] Y_data = new double[data_old.Count];

            for (int i = 0; i < data_old.Count; i++)
            {
                // Uses ranks 1…n as x, so the logarithm and power fits never see x = 0, and the
                // descending values as y.
                X_data[i] = i + 1;
                Y_data[i] = data_old[i];
            }

            //指数拟合
            Tuple<double, double> p1 = MathNet.Numerics.Fit.Exponential(X_data, Y_data, MathNet.Numerics.LinearRegression.DirectRegressionMethod.QR);
            // Each fit is scored by the R² of its predictions against the data; a NaN score
            // becomes −1, so it loses to any valid fit.
            double rr1 = MathNet.Numerics.GoodnessOfFit.RSquared(X_data.Select(x => p1.Item1 * Math.Exp(p1.Item2 * x)), Y_data);
            if (double.IsNaN(rr1))
                rr1 = -1;

            //对数拟合
            Tuple<double, double> p2 = MathNet.Numerics.Fit.Logarithm(X_data, Y_data, MathNet.Numerics.LinearRegression.DirectRegressionMethod.QR);
            double rr2 = MathNet.Numerics.GoodnessOfFit.RSquared(X_data.Select(x => p2.Item1 + p2.Item2 * Math.Log(x)), Y_data);
            if (double.IsNaN(rr2))
                rr2 = -1;

            //幂函数拟合
            Tuple<double, double> p3 = MathNet.Numerics.Fit.Power(X_data, Y_data, MathNet.Numerics.LinearRegression.DirectRegressionMethod.QR);
            double rr3 = MathNet.Numerics.GoodnessOfFit.RSquared(X_data.Select(x => p3.Item1 * Math.Pow(x, p3.Item2)), Y_data);
            if (double.IsNaN(rr3))
                rr3 = -1;

            //抛物线拟合
            double[] p4 = MathNet.Numerics.Fit.Polynomial(X_data, Y_data, 2, MathNet.Numerics.LinearRegression.DirectRegressionMethod.QR);

            // p4 holds the quadratic coefficients lowest order first: p4[0] + p4[1]·x + p4[2]·x².
            double rr4 = MathNet.Numerics.GoodnessOfFit.RSquared(X_data.Select(x => p4[0] + p4[1] * x+p4[2] * x* x), Y_data);
            if (double.IsNaN(rr4))
                rr4 = -1;

            List<double> r = new List<double>();
            r.Add(rr1);
            r.Add(rr2);
            r.Add(rr3);
            r.Add(rr4);
            // Best fit by R². On ties the branch checked first wins, in the order exponential,
            // logarithm, power, quadratic, and if all four scores are −1 the exponential branch
            // runs.
            double max_r = r.Max();

            // count is both the number of extrapolated values and the loop guard, capped at 100 ×
            // n.
            int count = 1;//超过此值返回异常
            IsBreak = false;//记录退出

            //此处拟合使用 collection 类型进行运算，这样写是方便修改
            List<double> new_data_ = new List<double>();
            for (int i = 0; i < data_old.Count; i++)
            {
                new_data_.Add(data_old[i]);
            }
            // Extension phase: append the chosen model's prediction at ranks n + 1, n + 2, … to
            // the full data until the Ht-index rises by exactly one.
            if (max_r == rr1)
            {
                while (count <= 100 * data.Count)//最大数量
                {
                    //求对应函数值
                    double v = data.Count + count;
                    new_data_.Add(p1.Item1 * Math.Exp(p1.Item2 * v));
                    //求Ht
                    double Ht_new = GetHt(new_data_, thre);
                    if (Ht_new - Ht == 1)
                    {
                        IsBreak = true;
                        break;
                    }

                    count++;
                }
            }
            else if (max_r == rr2)
            {
                while (count <= 100 * data.Count)//最大数量
                {
                    //求对应函数值
                    double v = data.Count + count;
                    new_data_.Add(p2.Item1 + p2.Item2 * Math.Log(v));
                    //求Ht
                    double Ht_new = GetHt(new_data_, thre);
                    if (Ht_new - Ht == 1)
                    {
                        IsBreak = true;
                        break;
                    }
                    count++;
                }
            }
            else if (max_r == rr3)
            {
                while (count <= 100 * data.Count)//最大数量
                {
                    //求对应函数值
                    double v = data.Count + count;
                    new_data_.Add(p3.Item1 * (Math.Pow(v, p3.Item2)));
                    //求Ht
                    double Ht_new = GetHt(new_data_, thre);
                    if (Ht_new - Ht == 1)
                    {
                        IsBreak = true;
                        break;
                    }
                    count++;
                }
            }
            else if (max_r == rr4)
            {
                while (count <= 100 * data.Count)//最大数量
                {
                    //求对应函数值
                    double v = data.Count + count;
                    new_data_.Add(p4[0] + p4[1] * v + p4[2] * v * v);
                    //求Ht
                    double Ht_new = GetHt(new_data_, thre);
                    if (Ht_new - Ht == 1)
                    {
                        IsBreak = true;
                        break;
                    }

                    count++;
                }
            }
            // No rise within 100 × n added values, so there is no Fht.
            if (IsBreak == false)
                return -1;
            //计算数据的Fht指数

            int count_e = new_data_.Count - new_data.Count;
            double e_value = 1.0 / count_e;
            double var = data.Count - new_data.Count;
            re = Ht + var * e_value * (var * e_value);
            return re;
        }

        //读取数据求指数
        private void button1_Click_1(object sender, EventArgs e)
        {
            // Read_Threshold throws on a non-numeric threshold and HtCRG throws when no numbers
            // were parsed; neither exception is caught here.
            List<double> data_old = Read_Data();//从txt中读取数据
            double threshold = Read_Threshold();
            List<double> UN;
            List<double> re1 = HtCRG(data_old, threshold, out UN);
            tb_Ht.Text = re1[0].ToString();
            tb_CRG.Text = re1[1].ToString();

            // GetFht, called last, sorts data_old in place; HtCRG, GetRA and GetUM do not depend
            // on the list's order.
            double RA = GetRA(data_old);
            double[] Uni = GetUM(data_old, threshold);
            double UM1 = Uni[0];
            double UM2 = Uni[1];
            tb_RA.Text = RA.ToString();
            tb_UM1.Text = UM1.ToString();
            tb_UM2.Text = UM2.ToString();
            double Fht = GetFht(data_old, threshold);
            // GetFht returns −1 when trimming or extension finds no level change or the time check
            // trips, and that case is shown as N/A.
            if(Fht<0)
            {
                tb_Fht.Text = "N/A";
            }
            else
            {
                tb_Fht.Text = Fht.ToString();
            }
        }
        //返回统一指数
        public double[] GetUM(List<double> data, double threshold)
        {
            // Repeats HtCRG's splitting loop and returns what HtCRG puts in UN[0] and UN[1]: re[0]
            // = Ht + 1 − total mean / first head mean and re[1] = Ht + first tail count / input
            // count, each with the same fallback to Ht.
            double[] re = new double[2];

            double percentage = 0;//计算存储头部数据集所占百分比
            double Ht = 1;

            double total_ave = data.Average();//全部数据的平均值
            double head_ave = 0;//head部分的平均值
            double tail_ave = 0;//tail部分的平均值
            int head_count_0 = data.Count;
            int tail_count_0 = 0;
            bool can_change_other_para = false;
            while (true)
            {
                if (data.Count < 3)
                {
                    break;
                }

                double now_ave = data.Average();
                List<double> head = new List<double>();
                List<double> tail = new List<double>();

                foreach (double x in data)
                {
                    if (x > now_ave)
                        head.Add(x);
                    else tail.Add(x);
                }
                if (!can_change_other_para)
                {
                    if (tail.Count == 0)
                    {
                        tail_ave = 0;
                    }
                    else
                    {
                        tail_ave = tail.Average();
                    }
                    if (head.Count != 0)
                    {
                        head_ave = head.Average();
                    }
                    tail_count_0 = tail.Count;
                    can_change_other_para = true;
                }
                percentage = head.Count * 1.0 / data.Count;
                if (percentage > 0 && percentage < threshold)
                {
                    Ht++;
                    // Reassigns only the local parameter, so the caller's list is not changed.
                    data = head;
                }
                else break;
            }

            // Unified metrics 
            if (head_ave == 0)
            {
                re[0] = Ht;
            }
            else
            {
                re[0] = Ht + 1 - total_ave * 1.0 / head_ave;
            }

            if (tail_count_0 == head_count_0)
            {
                re[1] = Ht;
            }
            else
            {
                re[1] = Ht + tail_count_0 * 1.0 / head_count_0;
            }

            return re;
        }

        //return RA指数
        public double GetRA(List<double> data)
        {
            // Double the rank-size ratio, so results span 0 to 2; [1, 2, 3] gives 2 · 0.5 = 1.
            return GetRatio(data) * 2;
        }

        //按行读取数据
        private void button2_Click(object sender, EventArgs e)
        {
            // Same as button1_Click except that the dialog lists only .txt files; cancelling
            // clears the box.
            string strTemp = "";
            OpenFileDialog fdlg = new OpenFileDialog();//将对话框命名为fdlg
            fdlg.Filter = "Text file (*.txt)|*.txt";

            if (fdlg.ShowDialog() == DialogResult.OK)
            {
                //StreamReader类添加对StreamReader类的实例方法OpenText找到的文本文件进行流式读取的支持
                StreamReader sr = File.OpenText(fdlg.FileName);
                strTemp = sr.ReadToEnd();
            }

            rTxtBox_Input.Text = strTemp;
        }

        //读取GeoTIFF数据
        private void button3_Click(object sender, EventArgs e)
        {
            // Sets only the starting capacity; the builder grows as values are appended.
            StringBuilder sb = new StringBuilder(5);
            //分析数据集
            OpenFileDialog fdlg = new OpenFileDialog();
            fdlg.Filter = "GeoTiff (*.tif)|*.tif";

            if (fdlg.ShowDialog() == DialogResult.OK)
            {
                float[,] values;
                ReadTiff.GetData(fdlg.FileName, out values);
                // Walks the second dimension as output lines and the first as positions within a
                // line, so text line i prints values[0…columns−1, i].
                int rows = values.GetLength(1);
                int columns = values.GetLength(0);
                for (int i = 0; i < rows; i++)
                {
                    for (int j = 0; j < columns; j++)
                    {
                        // The space and newline separators match what Read_Data splits on, so
                        // every grid cell becomes one input value.
                        sb.Append(values[j, i].ToString());
                        sb.Append(' ');
                    }
                    sb.Append('\n');
                }
            }

            // Also runs on cancel, when the builder is empty, so cancelling clears the box.
            rTxtBox_Input.Text = sb.ToString();
        }




        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, and with it toolTip1, before the base form releases
            // its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rTxtBox_Input = new System.Windows.Forms.RichTextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_Ht = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_CRG = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_RA = new System.Windows.Forms.TextBox();
            this.tb_UM1 = new System.Windows.Forms.TextBox();
            this.tb_UM2 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_Fht = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rTxtBox_Input
            // 
            this.rTxtBox_Input.Font = new System.Drawing.Font("SimSun", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rTxtBox_Input.Location = new System.Drawing.Point(15, 16);
            this.rTxtBox_Input.Margin = new System.Windows.Forms.Padding(4);
            this.rTxtBox_Input.Name = "rTxtBox_Input";
            this.rTxtBox_Input.Size = new System.Drawing.Size(412, 374);
            this.rTxtBox_Input.TabIndex = 0;
            this.rTxtBox_Input.Text = "Input";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(543, 23);
            this.textBox2.Margin = new System.Windows.Forms.Padding(4);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(72, 22);
            this.textBox2.TabIndex = 6;
            this.textBox2.Text = "50%";
            this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBox2, "The percent of the head part should be less than this value");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 9.75F);
            this.label5.Location = new System.Drawing.Point(441, 171);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 20);
            this.label5.TabIndex = 44;
            this.label5.Text = "Unified 1";
            this.toolTip1.SetToolTip(this.label5, "Also referred to as UM1");
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 9.75F);
            this.label6.Location = new System.Drawing.Point(441, 207);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 20);
            this.label6.TabIndex = 46;
            this.label6.Text = "Unified 2";
            this.toolTip1.SetToolTip(this.label6, "Also referred to as UM2");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 9.75F);
            this.label1.Location = new System.Drawing.Point(441, 27);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 20);
            this.label1.TabIndex = 36;
            this.label1.Text = "Threshold";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 9.75F);
            this.label2.Location = new System.Drawing.Point(441, 63);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 20);
            this.label2.TabIndex = 38;
            this.label2.Text = "Ht-index";
            // 
            // tb_Ht
            // 
            this.tb_Ht.Location = new System.Drawing.Point(543, 59);
            this.tb_Ht.Margin = new System.Windows.Forms.Padding(4);
            this.tb_Ht.Name = "tb_Ht";
            this.tb_Ht.Size = new System.Drawing.Size(72, 22);
            this.tb_Ht.TabIndex = 37;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 9.75F);
            this.label3.Location = new System.Drawing.Point(441, 99);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 20);
            this.label3.TabIndex = 40;
            this.label3.Text = "CRG index";
            // 
            // tb_CRG
            // 
            this.tb_CRG.Location = new System.Drawing.Point(543, 95);
            this.tb_CRG.Margin = new System.Windows.Forms.Padding(4);
            this.tb_CRG.Name = "tb_CRG";
            this.tb_CRG.Size = new System.Drawing.Size(72, 22);
            this.tb_CRG.TabIndex = 39;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 9.75F);
            this.label4.Location = new System.Drawing.Point(441, 135);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 20);
            this.label4.TabIndex = 42;
            this.label4.Text = "RA index";
            // 
            // tb_RA
            // 
            this.tb_RA.Location = new System.Drawing.Point(543, 131);
            this.tb_RA.Margin = new System.Windows.Forms.Padding(4);
            this.tb_RA.Name = "tb_RA";
            this.tb_RA.Size = new System.Drawing.Size(72, 22);
            this.tb_RA.TabIndex = 41;
            // 
            // tb_UM1
            // 
            this.tb_UM1.Location = new System.Drawing.Point(543, 167);
            this.tb_UM1.Margin = new System.Windows.Forms.Padding(4);
            this.tb_UM1.Name = "tb_UM1";
            this.tb_UM1.Size = new System.Drawing.Size(72, 22);
            this.tb_UM1.TabIndex = 43;
            // 
            // tb_UM2
            // 
            this.tb_UM2.Location = new System.Drawing.Point(543, 203);
            this.tb_UM2.Margin = new System.Windows.Forms.Padding(4);
            this.tb_UM2.Name = "tb_UM2";
            this.tb_UM2.Size = new System.Drawing.Size(72, 22);
            this.tb_UM2.TabIndex = 45;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 9.75F);
            this.label7.Location = new System.Drawing.Point(441, 243);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(78, 20);
            this.label7.TabIndex = 48;
            this.label7.Text = "Fht-index";
            // 
            // tb_Fht
            // 
            this.tb_Fht.Location = new System.Drawing.Point(543, 239);
            this.tb_Fht.Margin = new System.Windows.Forms.Padding(4);
            this.tb_Fht.Name = "tb_Fht";
            this.tb_Fht.Size = new System.Drawing.Size(72, 22);
            this.tb_Fht.TabIndex = 47;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Moccasin;
            this.button1.Font = new System.Drawing.Font("Cambria", 9.8F);
            this.button1.Location = new System.Drawing.Point(446, 357);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(173, 33);
            this.button1.TabIndex = 49;
            this.button1.Text = "Compute metrics";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.LightBlue;
            this.button2.Font = new System.Drawing.Font("Cambria", 9.8F);
            this.button2.Location = new System.Drawing.Point(446, 275);
            this.button2.Margin = new System.Windows.Forms.Padding(4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(173, 33);
            this.button2.TabIndex = 50;
            this.button2.Text = "Read text file";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.LightBlue;
            this.button3.Font = new System.Drawing.Font("Cambria", 9.8F);
            this.button3.Location = new System.Drawing.Point(445, 316);
            this.button3.Margin = new System.Windows.Forms.Padding(4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(173, 33);
            this.button3.TabIndex = 51;
            this.button3.Text = "Read GeoTIFF";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 403);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tb_Fht);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tb_UM2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tb_UM1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tb_RA);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tb_CRG);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tb_Ht);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.rTxtBox_Input);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fractal Metrics of Landscape Gradients";
            this.toolTip1.SetToolTip(this, "根据特定时刻的所有道路的车速，计算深圳的Ht-index");
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion





    }



}
