/*
 * Drives Form1 through reflection the way a user would. Private controls are fetched by field
 * name, text goes into the input and threshold boxes, and the Compute metrics click handler is
 * invoked directly. The result boxes are then parsed back as doubles. One test instead runs the
 * real entry point and inspects the window from an Idle handler.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

//窗体与 ReadTiff 的静态字段不宜并行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ht_index
{
    public class Form1Tests
    {
        //取 Form1 的私有控件
        private static T Control<T>(Form1 form, string name)
        {
            // GetField returns null for a renamed field, so a test then fails with a
            // NullReferenceException rather than an assertion.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        //如程序那样建窗体，填入数据与阈值，点 Compute metrics
        private static Form1 Compute(string input, string threshold)
        {
            Form1 form = new Form1();
            Control<RichTextBox>(form, "rTxtBox_Input").Text = input;
            Control<TextBox>(form, "textBox2").Text = threshold;
            // The handler is called directly rather than through a button, so it gets a null
            // sender and empty EventArgs.
            typeof(Form1).GetMethod("button1_Click_1", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            return form;
        }

        private static double Box(Form1 form, string name)
        {
            // double.Parse throws on text such as N/A, so boxes that may hold it are read as raw
            // text instead.
            return double.Parse(Control<TextBox>(form, name).Text);
        }

        [Fact]
        public void Start_OpensMainWindowWithItsButtons()
        {
            string title = null;
            List<string> buttons = new List<string>();
            EventHandler close = null;
            // Application.Run blocks until the window closes, so the window is inspected in the
            // first Idle event, once the message loop is running; unsubscribing first makes this
            // run only once.
            close = (s, e) =>
            {
                Application.Idle -= close;
                Form form = Application.OpenForms[0];
                title = form.Text;
                // Only top-level controls are scanned, in Controls order, so buttons inside panels
                // would not be listed.
                foreach (Control c in form.Controls)
                {
                    if (c is Button)
                        buttons.Add(c.Text);
                }
                form.Close();
            };
            Application.Idle += close;
            // Main takes no parameters; Invoke returns once form.Close() ends the message loop.
            typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
            Assert.Equal("Fractal Metrics of Landscape Gradients", title);
            Assert.Equal(new[] { "Read GeoTIFF", "Read text file", "Compute metrics" }, buttons);
        }

        [Fact]
        public void ComputeMetrics_FillsAllSixBoxes()
        {
            //均值 127/7 之上只有 64、32，Ht = 2；尾部 5 个，均值 6.2，头部均值 48
            //去掉 1、2、4 后 Ht 降为 1；指数拟合补上 0.5 后 Ht 升为 3，Fht = 2 + (3/4)^2
            Form1 form = Compute("64 32 16 8 4 2 1", "50%");
            Assert.Equal(2, Box(form, "tb_Ht"));
            Assert.Equal(127.0 / 7, Box(form, "tb_CRG"), 9);
            Assert.Equal(177.0 / 378, Box(form, "tb_RA"), 9);
            Assert.Equal(3 - 127.0 / 7 / 48, Box(form, "tb_UM1"), 9);
            Assert.Equal(2 + 5.0 / 7, Box(form, "tb_UM2"), 9);
            Assert.Equal(2 + 0.75 * 0.75, Box(form, "tb_Fht"), 9);
        }

        [Fact]
        public void ComputeMetrics_WithoutFht_ShowsNA()
        {
            //全部相等：去掉哪个数 Ht 都不降，找不到 Fht
            Form1 form = Compute("5 5 5 5", "50%");
            Assert.Equal("N/A", Control<TextBox>(form, "tb_Fht").Text);
        }

        //头部占比须小于阈值；两步以上时 CRG 为相邻两次均值之比的和
        [Theory]
        [InlineData("1 1 1 1 1 1 1 1 1 20 30 100", "50%", 3, 50 / 13.25)]
        [InlineData("64 32 16 8 4 2 1", "25", 1, 0)]
        public void ComputeMetrics_HtStepsAndCRG(string input, string threshold, double ht, double crg)
        {
            // The second case gives the threshold without a percent sign; with a single step, CRG
            // comes out as 0.
            Form1 form = Compute(input, threshold);
            Assert.Equal(ht, Box(form, "tb_Ht"));
            Assert.Equal(crg, Box(form, "tb_CRG"), 9);
        }

        [Fact]
        public void ReadData_TakesNumbersOfTextFileAndRasterLines()
        {
            //文本文件的换行、制表符、逗号，与 Read GeoTIFF 写下的 "a b \n" 行
            Form1 form = new Form1();
            Control<RichTextBox>(form, "rTxtBox_Input").Text = "1\t2,3\r\n4 x\n5 6 \n";
            // The non-numeric token x is skipped, and the trailing space and newline add no
            // values.
            Assert.Equal(new List<double> { 1, 2, 3, 4, 5, 6 }, form.Read_Data());
        }
    }
}
