/*
 * Draws a GIF chart of how many jobs the logged-in company has in each of seven states and writes
 * it straight to the response. PublishJobs.JobReport gives one count per state key. The values
 * array, the label array and GetColor's index line up by position, so the legend, the bar chart
 * and the pie chart show each state in the same color.
 */
using System;
using System.Data.SqlClient;
using System.Web;

using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ObriFen.BLL;
using System.Drawing;
using System.Drawing.Imaging;
using ObriFen.Common;
using ObriFen.DBUtility;

namespace ObriFen.Web.User.Company
{
    public partial class jobCount : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The canvas is a 600 by 650 white bitmap, and every coordinate below is in its
            // pixels.
            Bitmap bitmap = new Bitmap(600, 650);
            Graphics g = Graphics.FromImage(bitmap);
            g.Clear(System.Drawing.Color.White);
            //定义竖型文字类型
            StringFormat f = new StringFormat(StringFormatFlags.DirectionVertical);
            //定义一般水平文字类型
            StringFormat p = new StringFormat(StringFormatFlags.DisplayFormatControl);


            string comid = userid;
            PublishJobs pj = new PublishJobs();
            // Each call asks for one category by its key string, so seven separate queries are
            // made for each image.
            int FnoNum = pj.JobReport(comid, "FnoNum");//未发布职位
            int FingNum = pj.JobReport(comid, "FingNum");//还在发中
            int FendNum = pj.JobReport(comid, "FendNum");//即将到期
            int FpauseNum = pj.JobReport(comid, "FpauseNum");//暂停职位
            int FoverNum = pj.JobReport(comid, "FoverNum");//发布已结束
            int jobTNum = pj.JobReport(comid, "jobTNum");// 职位回收站
            int jobToNum = pj.JobReport(comid, "jobToNum");//职位模板



            int[] values = new int[] { FnoNum, FingNum, FendNum, FpauseNum, FoverNum, jobTNum, jobToNum };//定义初始化值
            string[] strValue = new string[] { "未发布", "发布中", "即将到期", "暂停", "发布已结束", "职位回收站", "职位模板" };

            //绘制汉字
            g.DrawString("你的职位数据统计", new Font("宋体", 16), Brushes.Black, 200, 0, p);
            //绘制统计图例
            PointF F1 = new PointF(400, 30);
            PointF F2 = new PointF(460, 30);
            // The legend starts at (400,30) and steps 15 pixels down for each item. Each item is a
            // 20 by 10 swatch with its label 60 pixels to the right, so the seventh item sits at
            // y=120.
            for (int i = 0; i < strValue.Length; i++)
            {
                g.FillRectangle(new SolidBrush(GetColor(i)), F1.X, F1.Y, 20, 10);
                g.DrawRectangle(Pens.Black, F1.X, F1.Y, 20, 10);
                g.DrawString(strValue[i].ToString(), new Font("宋体", 10), Brushes.Black, F2);
                F1.Y = F1.Y + 15;
                F2.Y = F2.Y + 15;
            }

            //绘制柱形柱状图
            for (int i = 0; i < values.Length; i++)
            {
                // Bars stand 35 pixels apart from x=15, and every bar ends at y=405. A count of 20
                // at index 2 gives x=85, a top at 380 and a height of 25, and a count of 0 still
                // draws a 5-pixel stub. Labels with the count run vertically from y=410.
                g.FillRectangle(new SolidBrush(GetColor(i)), i * 35 + 15, 400 - values[i], 20, values[i] + 5);
                g.DrawRectangle(Pens.Black, i * 35 + 15, 400 - values[i], 20, values[i] + 5);
                g.DrawString(strValue[i].ToString() + "【" + values[i].ToString() + "】", new Font("宋体", 10), Brushes.Black, i * 35 + 15, 410, f);
            }
            //绘制饼型图 
            float temp = 0;
            float tempDensity = 0;
            float tempSum = 0;

            for (int i = 0; i < values.Length; i++)
            {
                tempSum += values[i];
            }
            for (int i = 0; i < values.Length; i++)
            {
                // tempSum is a float, so this is a float division: counts of 3 and 1 give sweeps
                // of 270 and 90 degrees. Each slice starts where the previous one ended.
                temp = (values[i] / tempSum) * 360;
                g.FillPie(new SolidBrush(GetColor(i)), 420, 230, 100, 100, tempDensity, temp);
                g.DrawPie(Pens.Black, 420, 230, 100, 100, tempDensity, temp);
                tempDensity = tempDensity + temp;
            }
            // The image is written to the output stream as GIF with no other page output added.
            bitmap.Save(Response.OutputStream, ImageFormat.Gif);
        }
        private Color GetColor(int itemIndex)
        {
            Color retColor;
            #region itemIndex颜色的选择判断

            if (itemIndex == 0)
            {
                retColor = Color.Blue;
            }
            else if (itemIndex == 1)
            {
                retColor = Color.Red;
            }
            else if (itemIndex == 2)
            {
                retColor = Color.Yellow;
            }
            else if (itemIndex == 3)
            {
                retColor = Color.Purple;
            }
            else if (itemIndex == 4)
            {
                retColor = Color.Orange;
            }
            else if (itemIndex == 5)
            {
                retColor = Color.Brown;
            }
            else if (itemIndex == 6)
            {
                retColor = Color.Gray;
            }
            else if (itemIndex == 7)
            {
                retColor = Color.Maroon;
            }
            else if (itemIndex == 8)
            {
                retColor = Color.Maroon;
            }
            else
            {
                retColor = Color.Blue;
            }
            return retColor;
            #endregion
        }
    }
}
