/*
 * Draws a pie chart of vote, sign-in, election or rating counts inside an ellipse, with a colored
 * legend to its right, and decides pass or fail for vote charts. The constructor parses a
 * comma-separated string of type, maximum and threshold, then builds one slice descriptor per
 * category. Draw turns the counts one through five into angles out of MaxNum. As a side effect,
 * Draw also writes the vote verdict into matching dynamic text objects on the same canvas and into
 * Code.Common.CurrentPassStatus. SaveToDataBase queues one row for the chart and one per slice,
 * linked by the object's ID.
 */
using System;
using System.Drawing;
using Code;
using System.Windows.Forms;
using Code.Sqlite;
using System.Drawing.Drawing2D;

namespace DrawTools
{
    public class DrawPie : DrawHistogram
    {
        /// <summary>
        /// Returned by the Type override, which is how code such as Draw's scan of the graphics
        /// list tells draw objects apart by string.
        /// </summary>
        string entryType = "Pie";
        /// <summary>
        /// 
        /// </summary>
        public DrawPie()
        {
            
        }
        /// <summary>
        /// _controlType needs at least three comma-separated parts: chart type, maximum count and
        /// pass percentage. Fewer parts throw IndexOutOfRangeException, and non-numeric parts throw
        /// FormatException. float.Parse uses the current culture's decimal separator.
        /// </summary>
        public DrawPie(int x, int y, int width, int height,DrawArea mcontrol,string _controlType)
        {
           
            ParentControl = mcontrol;
            Rectangle = new RectangleF(x, y, width, height);
            // Initialize takes the color and pen width from the last used values.
            Initialize();
            InitContextMenu();
            string[] strs = _controlType.Split(',');
            controlType = strs[0];
            MaxNum =Convert.ToInt32( strs[1]);
            passPercent = float.Parse(strs[2]);
            // lst_data keeps the three settings as strings, which SaveToDataBase later joins back
            // into the subtype column.
            lst_data.Clear();
            
            lst_data.Add(controlType.ToString());
            lst_data.Add(MaxNum.ToString());
            lst_data.Add(passPercent.ToString());
            // The number of slices depends on the type: two for sign-in (signed and not signed),
            // five for election and rating, and three for vote and any unrecognized type. Order
            // matters because Draw maps slice indexes 0 to 4 onto the counts one to five.
            switch (controlType)
            {
                case "签到":
                    HistogramParam signIn = new HistogramParam(Color.LightGreen, getTextBySetup("已签到"), true);
                    list.Add(signIn);
                    HistogramParam signOut = new HistogramParam(Color.LightBlue, getTextBySetup("未签到"), true);
                    list.Add(signOut);
                    break;
                case "选举":
                     HistogramParam candidate1 = new HistogramParam(Color.LightGreen, getTextBySetup("第一候选人"), true);
                    list.Add(candidate1);
                    HistogramParam candidate2 = new HistogramParam(Color.LightBlue, getTextBySetup("第二候选人"), true);
                    list.Add(candidate2);
                    HistogramParam candidate3 = new HistogramParam(Color.OrangeRed, getTextBySetup("第三候选人"), true);
                    list.Add(candidate3);
                    HistogramParam candidate4 = new HistogramParam(Color.Purple, getTextBySetup("第四候选人"), true);
                    list.Add(candidate4);
                    HistogramParam candidate5 = new HistogramParam(Color.Pink, getTextBySetup("第五候选人"), true);
                    list.Add(candidate5);
                    break;
                case "评级":
                    HistogramParam rating1 = new HistogramParam(Color.LightGreen, getTextBySetup("第一级"), true);
                    list.Add(rating1);
                    HistogramParam rating2 = new HistogramParam(Color.LightBlue, getTextBySetup("第二级"), true);
                    list.Add(rating2);
                    HistogramParam rating3 = new HistogramParam(Color.OrangeRed, getTextBySetup("第三级"), true);
                    list.Add(rating3);
                    HistogramParam rating4 = new HistogramParam(Color.Purple, getTextBySetup("第四级"), true);
                    list.Add(rating4);
                    HistogramParam rating5 = new HistogramParam(Color.Pink, getTextBySetup("第五级"), true);
                    list.Add(rating5);
                    break;
                case "投票":
                default:
                    HistogramParam agreen = new HistogramParam(Color.LightGreen, getTextBySetup("赞成"), true);
                    list.Add(agreen);
                    HistogramParam cast = new HistogramParam(Color.LightBlue, getTextBySetup("弃权"), true);
                    list.Add(cast);
                    HistogramParam opposition = new HistogramParam(Color.OrangeRed, getTextBySetup("反对"), true);
                    list.Add(opposition);
                break;
            }
        }

       

        public override string Type
        {
            get
            {
                return entryType;
            }
        }

        /// <summary>
        /// The clone's color and pen width come from Initialize (the last used values), not from
        /// this object. Slice entries are appended one by one to the clone's own list. lst_data,
        /// however, is assigned rather than copied, so both objects refer to the same settings
        /// list.
        /// </summary>
        public override DrawObject Clone()
        {
            DrawPie clone = new DrawPie();
            clone.Initialize();
            clone.Rectangle = Rectangle;
            clone.controlType = controlType;
            clone.MaxNum = MaxNum;
            clone.passPercent = passPercent;
            for (int i = 0; i < list.Count; i++)
            {
                clone.list.Add(list[i]);
            }
            clone.lst_data = lst_data;
            clone.one = one;
            clone.two = two;
            clone.three = three;
            clone.four = four;
            clone.five = five;
            clone.prejectivepot = prejectivepot;
            FillDrawObjectFields(clone);

            return clone;
        }
        public  override void Draw(Graphics g)
        {
            // Font size scales with width and ScaleVal. A 200-wide pie at scale 1 uses 20-point
            // Arial.
            float fontsize = 10.0f * ScaleVal * Rectangle.Width / 100.0f;
            Font font = new Font("Arial", fontsize);
            Pen pen = new Pen(Color, 1 * ScaleVal);
            // The ellipse outline and a full gray disc form the background, so any angle the
            // slices don't cover stays gray.
            g.DrawEllipse(pen, DrawRectangleBase.GetNormalizedRectangle(Rectangle));
            SolidBrush brush = new SolidBrush(Color.Gray);
            g.FillPie(brush, System.Drawing.Rectangle.Round(DrawRectangleBase.GetNormalizedRectangle(Rectangle)), 0, 360);
           
            if (list.Count >= 1)
            {
                float off = 0;
                float txtpor = 0;
                // GDI+ measures pie angles in degrees clockwise from the positive x axis. Each
                // slice starts where the last one ended.
                float beginpor = 0;
                float errpor = 360;//非签到类饼图起始扇面为360（基本起算点90），以screen元素X轴为0轴，起算点为90，顺时针饼图绘制
                // This even split is only a starting value; each index up to 4 overwrites it with
                // its own share.
                float withpor = errpor / list.Count;
                
                for (int i = 0; i < list.Count; i++)
                {

                    SolidBrush lbrush = new SolidBrush(list[i].color);
                    // Each slice's angle is 360 / MaxNum times its count; for example, 20 out of
                    // MaxNum 50 spans 144 degrees. The first slice's percentage is kept in
                    // agreenPercent for the vote check below.
                    if (i == 0)
                    {
                        withpor = errpor / MaxNum * one;
                        txtpor = (one / MaxNum) * 100;
                        agreenPercent = txtpor;
                    }
                    else if (1 == i)
                    {
                        // For sign-in charts, the second slice is the remainder MaxNum - one, so
                        // the two slices together fill the circle.
                        if (controlType == "签到") //签到类型（已签和未签）
                        {
                            txtpor = ((MaxNum - one) / MaxNum) * 100;
                            withpor = (errpor / MaxNum) * (MaxNum - one);
                        }
                        else
                        {
                            withpor = errpor / MaxNum * two;
                            txtpor = (two / MaxNum) * 100;
                        }
                    }
                    else if (2 == i)
                    {
                        withpor = errpor / MaxNum * three;
                        txtpor = (three / MaxNum) * 100;
                    }
                    else if (3 == i)
                    {
                        withpor = errpor / MaxNum * four;
                        txtpor = (four / MaxNum) * 100;
                    }

                    else if (4 == i)
                    {
                        withpor = errpor / MaxNum * five;
                        txtpor = (five / MaxNum) * 100;
                    }
                    // The percentage is shown rounded to one decimal place.
                    double showval = Math.Round((double)txtpor, 1);
                    //off是右边显示状态的偏移画面
                    string str= getTextBySetup(list[i].text) + "：" + showval.ToString() + "%";
                    SizeF size =g.MeasureString(str, font);
                    // Hidden entries skip their text, but off still advances below, so the legend
                    // leaves a blank row in their place.
                    if(list[i].isShow)
                        g.DrawString(str, font, lbrush, Rectangle.X + Rectangle.Width + 10, Rectangle.Y + (Rectangle.Height - size.Height) / 2 + off);

                    // Outline is drawn before fill, each over the same angular range.
                    g.DrawPie(pen, System.Drawing.Rectangle.Round(DrawRectangleBase.GetNormalizedRectangle(Rectangle)), beginpor, withpor);
                    g.FillPie(lbrush, System.Drawing.Rectangle.Round(DrawRectangleBase.GetNormalizedRectangle(Rectangle)), beginpor, withpor);
                    beginpor += withpor;
                    off += size.Height;
                    lbrush.Dispose();
                }
                // Only vote charts decide a verdict. The first slice's percentage is compared with
                // passPercent, and equality counts as passing.
                if (controlType == "投票")
                {
                    if(agreenPercent>=passPercent)
                    {
                        SolidBrush sb = new SolidBrush(Color.Red);
                        SizeF size =g.MeasureString(getTextBySetup("通过！"), font);
                        GraphicsList graphicsList = ParentControl.drawAreaDoc.GraphicsList;
                        // Each DynamicText whose subType is 投票结果显示1 receives the verdict as its
                        // tip text. Because this runs on every paint, the verdict follows the
                        // latest counts.
                        for (int i = graphicsList.Count - 1; i >= 0; i--)
                        {
                            if (graphicsList[i].Type == "DynamicText")
                            {
                               
                                DrawTextDynamic p_point = (DrawTextDynamic)graphicsList[i];
                                if (p_point is DrawTextDynamic && (graphicsList[i] as DrawTextDynamic) != null)
                                {
                                    DrawTextDynamic page_p = graphicsList[i] as DrawTextDynamic;
                                    if (page_p.subType == "投票结果显示1")
                                    {
                                        page_p.TipText = getTextBySetup("通过！");
                                    }
                                }
                            }
                        }
                        // The same verdict is also published globally.
                        Code.Common.CurrentPassStatus = getTextBySetup("通过！");
                    }
                   else
                    {
                        // Failing branch: the same scan writes the failing verdict instead.
                        GraphicsList graphicsList = ParentControl.drawAreaDoc.GraphicsList;
                        for (int i = graphicsList.Count - 1; i >= 0; i--)
                        {
                            if (graphicsList[i].Type == "DynamicText")
                            {
                              
                                DrawTextDynamic p_point = (DrawTextDynamic)graphicsList[i];
                                if (p_point is DrawTextDynamic && (graphicsList[i] as DrawTextDynamic) != null)
                                {
                                    DrawTextDynamic page_p = graphicsList[i] as DrawTextDynamic;
                                    if (page_p.subType == "投票结果显示1")
                                    {
                                        page_p.TipText = getTextBySetup("不通过！");
                                    }
                                }
                            }
                        }
                        Code.Common.CurrentPassStatus = getTextBySetup("不通过！");
                    }
                }
            }
            pen.Dispose();
        }
        public override void SaveToDataBase(DigSqlite msqlite)
        {
            // Counts are truncated to int. ID, not TabIndex, fills TAB_INDEX here and in every
            // slice row, which links the slice rows to this chart row.
            GSQLiteCommand cmd = new GSQLiteCommand();
            cmd.GCommandText = @"INSERT INTO TB_UNIT_PIE(PAGE_ID,X,Y,WIDTH,HEIGHT, TAB_INDEX,subtype,ONE,TWO,THREE,FOUR,FIVE) 
                   VALUES (@PAGE_ID, @x, @y, @width, @height, @tabindex, @subtype,@one,@two,@three,@four,@five);";
            cmd.ParametersAddWithValue("@PAGE_ID", pageid);
            cmd.ParametersAddWithValue("@x", (int)Rectangle.X);
            cmd.ParametersAddWithValue("@y", (int)Rectangle.Y);
            cmd.ParametersAddWithValue("@width", (int)Rectangle.Width);
            cmd.ParametersAddWithValue("@height", (int)Rectangle.Height);
            cmd.ParametersAddWithValue("@tabindex", ID);
            // Rejoins the constructor's three settings into the same comma-separated form it
            // parses.
            cmd.ParametersAddWithValue("@subtype", lst_data[0]+","+lst_data[1]+","+lst_data[2]);
            cmd.ParametersAddWithValue("@one", (int)one);
            cmd.ParametersAddWithValue("@two", (int)two);
            cmd.ParametersAddWithValue("@three", (int)three);
            cmd.ParametersAddWithValue("@four", (int)four);
            cmd.ParametersAddWithValue("@five", (int)five);
            msqlite.InsertIntoSQLiteCmdList(cmd);
            // Queues one HISTOGARM_PILLAR_INFO row per slice, keyed by its list index. Color is
            // stored as R, G and B only, so alpha is lost, and isShow is stored in its string
            // form.
            for (int i = 0; i < list.Count; i++)
            {
                GSQLiteCommand cmdlist = new GSQLiteCommand();
                cmdlist.GCommandText = @"INSERT INTO HISTOGARM_PILLAR_INFO(ID, TAB_INDEX, TEXT,SHOW, R, G, B) 
                     VALUES (@id, @tabindex, @text, @show, @r, @g, @b);";
                cmdlist.ParametersAddWithValue("@id", i);
                cmdlist.ParametersAddWithValue("@tabindex", ID);
                cmdlist.ParametersAddWithValue("@text", list[i].text);
                cmdlist.ParametersAddWithValue("@show", list[i].isShow.ToString());
                cmdlist.ParametersAddWithValue("@r", Convert.ToInt32(list[i].color.R));
                cmdlist.ParametersAddWithValue("@g", Convert.ToInt32(list[i].color.G));
                cmdlist.ParametersAddWithValue("@b", Convert.ToInt32(list[i].color.B));

                msqlite.InsertIntoSQLiteCmdList(cmdlist);
            }
        }
    }
}
