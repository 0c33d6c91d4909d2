/*
 * Draws a vote-style bar chart on a DrawArea canvas. Each column gets a full-height gray slot, a
 * colored bar sized by its count against MaxNum, a percentage above it and a vertically wrapped
 * label below it. The constructor parses a "type,total,percent" string, keeps the three raw parts
 * in lst_data and creates two, three or five columns depending on the type; the settings dialog
 * opened from the context menu later replaces the same fields on every selected histogram. For the
 * vote type, Draw also compares the first column's percentage with passPercent and writes the pass
 * or fail text into a dynamic text object and into Common.CurrentPassStatus, so every repaint
 * updates that shared state. SaveToDataBase queues one row for the chart and one row per column,
 * linked by ID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Code;
using Code.Sqlite;
namespace DrawTools
{
    /// <summary>
    /// 投票统计图分类
    /// </summary>
    public class DrawHistogram : DrawRectangleBase
    {
        /// <summary>
        /// 总人数
        /// </summary>
        public int MaxNum = 100;

        /// <summary>
        /// 通过百分比
        /// </summary>
        public float passPercent = 50;

        /// <summary>
        /// 投票类型
        /// </summary>
        public string controlType = "投票";                   //投票 签到 选举 评级
        /// <summary>
        /// 显示参数设置
        /// </summary>
        public List<HistogramParam> list = new List<HistogramParam>();
        /// <summary>
        /// Raw type, total and pass-percent strings in that order; the constructor and the settings
        /// handler both fill it this way, and SaveToDataBase joins its first three entries into the
        /// subtype column, so it must hold at least three items before saving.
        /// </summary>
        public List<string> lst_data = new List<string>();
        /// <summary>
        /// Class type identifiers.
        /// </summary>
        private String entryType = "Histogram";
        //上下文菜单
        private ContextMenuStrip contextMenu = new ContextMenuStrip();
        #region 列数值

        /// <summary>
        /// Counts for the first five columns by display order. Draw divides each by MaxNum to get
        /// bar height and percentage, so columns past the fifth have no count field of their own.
        /// </summary>
        public float one = 0, two = 0, three = 0, four = 0, five = 0;
        /// <summary>
        /// Percentage of the first column, recomputed on every Draw and used only for the vote pass
        /// check; Clone does not copy it because the next Draw sets it again.
        /// </summary>
        public float agreenPercent = 0;    //赞成的百分比

        #endregion

        /// <summary>
        /// Basic constructor.
        /// </summary>
        public DrawHistogram()
        {

        }//end:DrawHistogram()


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="x">坐标x</param>
        /// <param name="y">坐标y</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="mcontrol">当前窗体</param>
        /// <param name="_controlType">类型</param>
        public DrawHistogram(int x, int y, int width, int height, DrawArea mcontrol, string _controlType)
        {
            // ParentControl is later used by Draw, the dialogs and the settings handler to reach
            // the page's GraphicsList and to convert positions to screen coordinates.
            ParentControl = mcontrol;         //赋值父容器

            //矩形坐标
            Rectangle = new RectangleF(x, y, width, height);
            Initialize();       //初始化

            // _controlType must look like "type,total,percent"; fewer than three parts throws
            // IndexOutOfRangeException, and a non-numeric total or percent makes int.Parse or
            // float.Parse throw FormatException.
            string[] data = _controlType.Split(',');
            controlType = data[0];              //赋值类型
            MaxNum = (int.Parse(data[1]));       //赋值总人数
            passPercent = (float.Parse(data[2]));//赋值通过百分比

            // The unparsed parts are kept as strings so they can be saved back exactly as given.
            lst_data.Clear();
            lst_data.Add(data[0]);
            lst_data.Add(data[1]);
            lst_data.Add(data[2]);
            //根据类型进行添加指定数量的列
            switch (controlType)
            {
                case "投票":
                // Any unrecognised type falls through here and gets the three vote columns, but
                // controlType keeps the unrecognised text, so Draw's vote-only pass check does not
                // run for it.
                default:
                    #region
                    // Labels go through getTextBySetup here, so the list stores already-localized
                    // text, and the lookup in Draw returns that text unchanged.
                    HistogramParam pillar = new HistogramParam(Color.LightGreen, getTextBySetup("赞成"), true);
                    list.Add(pillar);
                    HistogramParam pillar1 = new HistogramParam(Color.LightBlue, getTextBySetup("弃权"), true);
                    list.Add(pillar1);
                    HistogramParam pillar2 = new HistogramParam(Color.OrangeRed, getTextBySetup("反对"), true);
                    list.Add(pillar2);
                    #endregion
                    break;
                // The check-in type has only two columns; Draw derives the second from MaxNum
                // minus the first count, not from two.
                case "签到":
                    #region
                    HistogramParam Qdpillar = new HistogramParam(Color.LightGreen, getTextBySetup("已签到"), true);
                    list.Add(Qdpillar);
                    HistogramParam Qdpillar1 = new HistogramParam(Color.LightBlue, getTextBySetup("未签到"), true);
                    list.Add(Qdpillar1);
                    #endregion
                    break;
                case "选举":
                    #region
                    HistogramParam Jdpillar = new HistogramParam(Color.LightGreen, getTextBySetup("第一候选人"), true);
                    list.Add(Jdpillar);
                    HistogramParam Jdpillar1 = new HistogramParam(Color.LightBlue, getTextBySetup("第二候选人"), true);
                    list.Add(Jdpillar1);
                    HistogramParam Jdpillar2 = new HistogramParam(Color.OrangeRed, getTextBySetup("第三候选人"), true);
                    list.Add(Jdpillar2);
                    HistogramParam Jdpillar3 = new HistogramParam(Color.Purple, getTextBySetup("第四候选人"), true);
                    list.Add(Jdpillar3);
                    HistogramParam Jdpillar4 = new HistogramParam(Color.Pink, getTextBySetup("第五候选人"), true);
                    list.Add(Jdpillar4);
                    #endregion
                    break;
                case "评级":
                    #region
                    HistogramParam Pjpillar = new HistogramParam(Color.LightGreen, getTextBySetup("第一级"), true);
                    list.Add(Pjpillar);
                    HistogramParam Pjpillar1 = new HistogramParam(Color.LightBlue, getTextBySetup("第二级"), true);
                    list.Add(Pjpillar1);
                    HistogramParam Pjpillar2 = new HistogramParam(Color.OrangeRed, getTextBySetup("第三级"), true);
                    list.Add(Pjpillar2);
                    HistogramParam Pjpillar3 = new HistogramParam(Color.Purple, getTextBySetup("第四级"), true);
                    list.Add(Pjpillar3);
                    HistogramParam Pjpillar4 = new HistogramParam(Color.Pink, getTextBySetup("第五级"), true);
                    list.Add(Pjpillar4);
                    #endregion
                    break;

            }
          


        }//end:DrawHistogram()

        /// <summary>
        /// Type name accessor.
        /// </summary>
        public override string Type
        {
            // Type string that Draw and other code compare against to identify object kinds in
            // GraphicsList.
            get { return entryType; }
        }//end:Type

        /// <summary>
        /// 克隆函数
        /// </summary>
        /// <returns></returns>
        public override DrawObject Clone()
        {
            // The parameterless constructor adds no columns, so the loop below rebuilds the column
            // list from this object's entries.
            DrawHistogram result = new DrawHistogram();

            result.Initialize();                    //初始化

            result.Rectangle = Rectangle;           //矩形坐标赋值
            result.controlType = controlType;       //类型赋值
            result.MaxNum = MaxNum;                 //总人数赋值
            result.passPercent = passPercent;       //通过百分比赋值
            for (int i = 0; i < list.Count; i++)
            {
                result.list.Add(list[i]);           //显示参数赋值
            }
            // lst_data gets a new list, so later Clear and Add calls on either object do not
            // affect the other.
            result.lst_data = new List<string>(lst_data);             //存储基本数据格式

            //列数值赋值

            result.one = one;
            result.two = two;
            result.three = three;
            result.four = four;
            result.five = five;

            // prejectivepot is copied here along with the chart fields before the shared base
            // fields are filled in.
            result.prejectivepot = prejectivepot;

            FillDrawObjectFields(result);           //继承下抽象基类的除了zorder的其他字段
            return result;

        }//end:Clone()

        /// <summary>
        /// 绘制函数
        /// </summary>
        /// <param name="g">GDI绘图</param>
        public override void Draw(Graphics g)
        {
            // Border pen width follows the canvas scale, e.g. 2 px at ScaleVal 1 and 3 px at
            // ScaleVal 1.5.
            Pen dPen = new Pen(Color, 2 * ScaleVal);              //设置笔刷

            RectangleF rf = Rectangle;                            //获得图标的矩形区域
            // Font size grows with the chart's width: a 150-wide chart at ScaleVal 1 gets size 10,
            // a 300-wide one gets 20.
            float height = 10 * ScaleVal * rf.Width / 150;        //控件的文字比列系数

            //投票的字体大小         2010-11-24
            Font font = new System.Drawing.Font("Arial", height, FontStyle.Regular);

            //设置笔刷矩形的宽度---根据显示参数的个数均分整个控件宽度
            rf.Width = rf.Width / (list.Count * 2 - 1);

            string temp = String.Empty;

            // With no columns nothing is drawn, and the vote pass status and dynamic text are left
            // as they were.
            if (list.Count < 1)
            {
            }
            else
            {
                // rf.Width is now one slot: the chart width divided into 2n-1 equal parts so bars
                // and gaps alternate, e.g. width 150 with three columns gives slots of 30 and bars
                // starting at 0, 60 and 120.
                for (int i = 0; i < list.Count; i++)//循环显示的个数，按照比率绘制矩形
                {
                    float perVal = 0;
                    SolidBrush agreenBrush = new SolidBrush(list[i].color);
                    //根据高度来绘制在指定范围
                    rf.X += rf.Width * i * 2 + rf.Width / 2 - height / 2 - 4;

                    // Bar height and percentage scale by MaxNum, e.g. Rectangle.Height 200, MaxNum
                    // 100 and one = 40 give an 80-pixel bar and 40%.
                    if (i == 0)
                    {
                        rf.Height = ((Rectangle.Height / MaxNum) * one);
                        perVal = (one / MaxNum) * 100;
                        agreenPercent = perVal;
                    }
                    else if (i == 1)
                    {
                        // For check-in the second bar shows people not yet checked in, e.g. MaxNum
                        // 100 and one = 70 give 30%.
                        if (controlType == "签到")
                        {
                            rf.Height = ((Rectangle.Height / MaxNum) * (MaxNum - one));
                            perVal = ((MaxNum - one) / MaxNum) * 100;
                        }
                        else
                        {
                            rf.Height = ((Rectangle.Height / MaxNum) * two);
                            perVal = (two / MaxNum) * 100; 
                        }
                    }
                    else if (i == 2)
                    {
                        rf.Height = ((Rectangle.Height / MaxNum) * three);
                        perVal = (three / MaxNum) * 100;
                    }
                    else if (i == 3)
                    {
                        rf.Height = ((Rectangle.Height / MaxNum) * four);
                        perVal = (four / MaxNum) * 100;
                    }
                    else if (i == 4)
                    {
                        rf.Height = ((Rectangle.Height / MaxNum) * five);
                        perVal = (five / MaxNum) * 100;
                    }


                    #region 默认的灰色
                    // Gray background slot spanning the full chart height behind each colored bar.
                    SolidBrush gBrush = new SolidBrush(Color.Gray);
                    RectangleF rf1 = rf;
                    rf1.Height = Rectangle.Height;
                    // Undoes the label offset added to rf.X above, so the gray slot starts exactly
                    // at Rectangle.X plus 2 * i slot widths.
                    rf1.X = rf1.X - rf.Width / 2 + height / 2 + 4;

                    g.DrawRectangle(dPen, System.Drawing.Rectangle.Round(GetNormalizedRectangle(rf1)));
                    g.FillRectangle(gBrush, System.Drawing.Rectangle.Round(GetNormalizedRectangle(rf1)));
                    #endregion

                    #region 彩色条状图

                    // Moves the colored bar down so its bottom lines up with the chart's bottom
                    // edge and it grows upward.
                    rf.Y += Rectangle.Height - rf.Height;

                    // Percentage shown with one decimal place, e.g. 33.333 becomes 33.3.
                    double temp1 = System.Math.Round(perVal, 1);//2010-11-20 保留一位小数

                    //绘制百分比数  根据开关的值来显示
                    if (list[i].isShow)
                    {
                        // The percentage is centered horizontally within this rectangle.
                        StringFormat format = new StringFormat
                        {
                            LineAlignment = StringAlignment.Center,
                            Alignment = StringAlignment.Center
                        };
                        // The text box is widened by 200 on each side so long labels are not
                        // clipped, and raised by Height/1.7 so its vertical center sits just above
                        // the top of the gray slot.
                        RectangleF newrec = rf1;

                        newrec.X = newrec.X - 200;
                        newrec.Width = newrec.Width + 400;
                        newrec.Y = newrec.Y - (int)(newrec.Height / 1.7);

                        g.DrawString(temp1.ToString() + "%", font, agreenBrush, newrec, format);
                    }
                   
                    //绘制文字description
                    string description = getTextBySetup(list[i].text);
                
                    //换行处理
                    int countLine = description.Length;
                    // Inserts a newline after every original character so the label reads top to
                    // bottom, e.g. "ABC" becomes "A\nB\nC\n".
                    int insertLine = 1;
                    for (int j = 0; j < countLine; j++)
                    {
                        description = description.Insert(insertLine, "\n");
                        insertLine += 2;
                    }

                    // Keeps the wrapped first label for the vote pass check below.
                    if (i == 0 && controlType == "投票")
                    {
                        temp = description;
                    }

                    // The label is drawn from the bar's offset left edge just below the chart
                    // bottom, and only when the column's show flag is set, like the percentage.
                    if (list[i].isShow) g.DrawString(description,font, agreenBrush, rf.X, rf.Y + rf.Height);

                    // Shifts rf.X back by the same amount the label offset added, so the colored
                    // bar fills the same slot as the gray one.
                    rf.X = rf.X - rf.Width / 2 + height / 2 + 4;
                    g.FillRectangle(agreenBrush, System.Drawing.Rectangle.Round(GetNormalizedRectangle(rf)));

                    // Resets position for the next column, whose offset is computed again from
                    // Rectangle.X; rf keeps its width and height.
                    rf.Location = Rectangle.Location;

                    //清除画刷
                    agreenBrush.Dispose();
                    #endregion
                }


                //---------------------投票结果--begin-----------------------------
                if (controlType == "投票")
                {
                    // Passing is inclusive, e.g. 50 of 100 agreeing with passPercent 50 passes.
                    if (agreenPercent >= passPercent)
                    {
                        SizeF size = g.MeasureString(temp, font);
                        //换行处理后，需要计算新文字的高度
                        float newLine = 0;
                        //换行处理后，需要计算新文字的宽度
                        if (temp.Length == 4)
                        {
                            newLine = (size.Height * 2) / 4;
                        }
                        else if (temp.Length == 6)
                        {
                            newLine = (size.Height * 2) / 6;
                        }
                 
                        float yoffset = (size.Height >= 33 * ScaleVal ? size.Height - newLine : 13 * ScaleVal);
                        SolidBrush rBrush = new SolidBrush(Color.Red);     //红刷子

                        size = g.MeasureString(getTextBySetup("通过！"), font);

                        // Scans the page's objects from last to first and sets the pass caption on
                        // every dynamic text object whose subType marks it as the vote result
                        // display.
                        var graphicsdrawlist = ParentControl.drawAreaDoc.GraphicsList;
                        for (int idx = graphicsdrawlist.Count - 1; idx >= 0; idx--)
                        {
                            if (graphicsdrawlist[idx].Type == "DynamicText")
                            {
                                var drawdynamictext = graphicsdrawlist[idx] as DrawTextDynamic;
                                if (drawdynamictext != null)
                                {
                                    var temptext = graphicsdrawlist[idx] as DrawTextDynamic;
                                    if (temptext != null)
                                    {
                                        if (temptext.subType == "投票结果显示1")
                                        {
                                            temptext.TipText = getTextBySetup("通过！");
                                        }
                                    }
                                }//end find 投票结果显示动态文本
                            }
                        }
                        //end   由总控窗口来编写动态文本显示

                        Common.CurrentPassStatus = getTextBySetup("通过！");
                    }
                    else
                    {
                        //begin   由总控窗口来编写动态文本显示
                   
                        var graphicsdrawlist = ParentControl.drawAreaDoc.GraphicsList;
                        // Same scan as the passing branch, but writes the localized failure text.
                        for (int idx = graphicsdrawlist.Count - 1; idx >= 0; idx--)
                        {
                            if (graphicsdrawlist[idx].Type == "DynamicText")
                            {
                                var drawdynamictext = graphicsdrawlist[idx] as DrawTextDynamic;
                                if (drawdynamictext != null)
                                {
                                    var temptext = graphicsdrawlist[idx] as DrawTextDynamic;
                                    if (temptext != null)
                                    {
                                        if (temptext.subType == "投票结果显示1")
                                        {
                                            temptext.TipText = Code.LanguageHelper.get("draw_histogram_failed");
                                        }
                                     }
                                }//end find 投票结果显示动态文本
                            }
                        }
                     
                        // Only a vote chart that has at least one column reaches this branch and
                        // sets the status.
                        Common.CurrentPassStatus = getTextBySetup("不通过！");
                       
                        //end   由总控窗口来编写动态文本显示
                    }
                }
            }
            //End Draw  释放画刷资源
            dPen.Dispose();
        }//end:Draw()

        /// <summary>
        /// 每一行的文本显示
        /// </summary>
        /// <param name="text"></param>
        public string getTextBySetup(string text)
        {
            // Maps the built-in Chinese column and result labels to LanguageHelper keys; any other
            // text, including labels that are already localized, is returned unchanged.
            switch (text)
            {
                case "赞成":
                    return Code.LanguageHelper.get("draw_histogram_agree");
                case "反对":
                    return Code.LanguageHelper.get("draw_histogram_disagree");
                case "弃权":
                    return Code.LanguageHelper.get("draw_histogram_giveup");

                case "已签到":
                    return Code.LanguageHelper.get("draw_histogram_already_sign");
                case "未签到":
                    return Code.LanguageHelper.get("draw_histogram_never_sign");

                case "第一候选人":
                    return Code.LanguageHelper.get("draw_histogram_one_man");
                case "第二候选人":
                    return Code.LanguageHelper.get("draw_histogram_two_man");
                case "第三候选人":
                    return Code.LanguageHelper.get("draw_histogram_three_man");
                case "第四候选人":
                    return Code.LanguageHelper.get("draw_histogram_four_man");
                case "第五候选人":
                    return Code.LanguageHelper.get("draw_histogram_five_man");

                case "第一级":
                    return Code.LanguageHelper.get("draw_histogram_one_level");
                case "第二级":
                    return Code.LanguageHelper.get("draw_histogram_two_level");
                case "第三级":
                    return Code.LanguageHelper.get("draw_histogram_three_level");
                case "第四级":
                    return Code.LanguageHelper.get("draw_histogram_four_level");
                case "第五级":
                    return Code.LanguageHelper.get("draw_histogram_five_level");

                case "通过！":
                    return Code.LanguageHelper.get("To_adopt_by_vote");
                // Both spellings of the failure text, with or without the exclamation mark, map to
                // the same key.
                case "不通过":
                    return Code.LanguageHelper.get("draw_histogram_failed");
                case "不通过！":
                    return Code.LanguageHelper.get("draw_histogram_failed");
                default:
                    return text;
            }
           
        }

        /// <summary>
        /// 上下文菜单
        /// </summary>
        public override ContextMenuStrip ContextMenu
        {
            // Draw objects expose their own menu; OpenContextMenu fills it on first use.
            get { return contextMenu; }
            set { contextMenu = value; }
        }//end:ContextMenu


        /// <summary>
        /// 双击函数
        /// </summary>
        public override void OnDoubleClick()
        {
            // VoteInfo is shown modally at the chart's top-left corner, converted to screen
            // coordinates when a parent control exists.
            VoteInfo vote = new VoteInfo(ParentControl);

            //控制窗体在控件位置处弹出
            Point pt = new Point((int)Math.Round(this.X), (int)Math.Round(this.Y));
            if (ParentControl != null)
            {
                pt = ParentControl.PointToScreen(pt);
            }
            vote.DesktopLocation = pt;
            vote.StartPosition = FormStartPosition.Manual;

            vote.ShowDialog();

        }//end:OnDoubleClick()

        //-------------------------上下文菜单事件------------------------------begin
    
        public override void InitContextMenu()
        {
            // Rebuilds the single settings item from scratch, so the caption follows the current
            // language each time this runs.
            contextMenu.Items.Clear();  //先清空所有的菜单
            ToolStripMenuItem itemParamSetup = new ToolStripMenuItem(LanguageHelper.get("draw_histogram_right_menu_params_setting"));
            contextMenu.Items.Add(itemParamSetup);
            itemParamSetup.Click -= new EventHandler(itemParamSetup_Click);
            itemParamSetup.Click += new EventHandler(itemParamSetup_Click);
        }//end:InitContextMenu()
        public override void RefreshLanguage()
        {
            // Rebuilding the menu is all that is needed to pick up a language change; chart labels
            // are translated on each Draw.
            InitContextMenu();
        }//end:RefreshLanguage()
        //参数设置
        void itemParamSetup_Click(object sender, EventArgs e)
        {
            // The dialog receives this chart so it can start from the current settings; its result
            // is applied to every selected histogram, not only this one.
            HistogramSetup hs = new HistogramSetup(this);       //创建投票参数弹出窗体对象

            //控制窗体弹出点
            Point pt;
            if (Y < 0)
            {
                pt = new Point((int)Math.Round(this.X), (int)Math.Round((double)0));
            }
            else
            {
                pt = new Point((int)Math.Round(this.X), (int)Math.Round(this.Y));
            }

            if (ParentControl != null)
            {
                pt = ParentControl.PointToScreen(pt);
            }


            // Nothing is changed unless the dialog returns OK.
            if (hs.ShowDialog() == DialogResult.OK)
            {
                // Non-histogram objects in a mixed selection are skipped.
                foreach (var selObj in ParentControl.drawAreaDoc.GraphicsList.Selection)
                {
                    DrawHistogram p = selObj as DrawHistogram;
                    if (p == null) continue;
                    p.MaxNum = hs.totalPeople;  //获得总人数
                    p.passPercent = hs.passPercent; //赞成百分比
                    p.list.Clear();             //清空显示参数
                    // Each selected object is given its own copy of the dialog's list.
                    p.list = new List<HistogramParam>(hs.list);           //赋值显示参数
                    p.controlType = hs.strType;     //控制类型
                    // lst_data is rebuilt in the same type, total, percent order as the
                    // constructor, so SaveToDataBase stores the new settings.
                    p.lst_data.Clear();
                    p.lst_data.Add(p.controlType.ToString());
                    p.lst_data.Add(p.MaxNum.ToString());
                    p.lst_data.Add(p.passPercent.ToString());
                   
                }

                #region 列数值清零

                // Only the clicked chart's counts are reset here; other selected histograms keep
                // their counts.
                one = 0;
                two = 0;
                three = 0;
                four = 0;
                five = 0;

                #endregion

            }

            // Repainting runs Draw again, which also refreshes the vote result text and status.
            ParentControl.Refresh();
        }//end:itemParamSetup_Click()
        //-------------------上下文菜单事件-----------------------------------------end


        public override void OpenContextMenu(bool isMultiSelect, int permission, Point pos)
        {
            // Builds the menu on first use; it stays built until InitContextMenu or
            // RefreshLanguage rebuilds it.
            if (contextMenu.Items.Count == 0)
            {
                InitContextMenu();
            }
            // The menu is shown only when permission is 0; any other value returns without showing
            // it.
            if (permission != 0) return;
            contextMenu.Show(pos);
        }

        /// <summary>
        /// 统计图的数据库存储函数  在保存窗体时用到
        /// </summary>
        /// <param name="msqlite"></param>
        public override void SaveToDataBase(DigSqlite msqlite)
        {
            //存储统计图的基本信息
            GSQLiteCommand cmd = new GSQLiteCommand();
            // One chart row per call; settings are stored as the joined lst_data string and counts
            // as integers.
            cmd.GCommandText = @"INSERT INTO TB_UNIT_HISTOGRAM(PAGE_ID,X,Y,WIDTH,HEIGHT, TAB_INDEX,subtype,ONE,TWO,THREE,FOUR,FIVE) 
                   VALUES (@PAGE_ID, @x, @y, @width, @height, @tabindex,@subtype,@one,@two,@three,@four,@five);";

            cmd.ParametersAddWithValue("@PAGE_ID", pageid);

            // Geometry is truncated to whole pixels, e.g. X 10.7 is stored as 10.
            cmd.ParametersAddWithValue("@x", (int)Rectangle.X);
            cmd.ParametersAddWithValue("@y", (int)Rectangle.Y);
            cmd.ParametersAddWithValue("@width", (int)Rectangle.Width);
            cmd.ParametersAddWithValue("@height", (int)Rectangle.Height);
            // ID is stored as TAB_INDEX and reused in each column row below to link the two
            // tables.
            cmd.ParametersAddWithValue("@tabindex", ID);
            cmd.ParametersAddWithValue("@subtype", lst_data[0] + "," + lst_data[1] + "," + lst_data[2]);

            //列数处理
            cmd.ParametersAddWithValue("@one", (int)one);
            // Fractional counts lose their fractional part when cast to int.
            cmd.ParametersAddWithValue("@two", (int)two);
            cmd.ParametersAddWithValue("@three", (int)three);
            cmd.ParametersAddWithValue("@four", (int)four);
            cmd.ParametersAddWithValue("@five", (int)five);

            // The command is handed to msqlite's command list rather than run here.
            msqlite.InsertIntoSQLiteCmdList(cmd);
            
            //投票统计图显示参数数据库存储
            for (int i = 0; i < list.Count; i++)
            {
                GSQLiteCommand cmd1 = new GSQLiteCommand();
                cmd1.GCommandText = @"INSERT INTO HISTOGARM_PILLAR_INFO(ID, TAB_INDEX, TEXT,SHOW, R, G, B) 
                     VALUES (@id, @tabindex, @text, @show, @r, @g, @b);";
                // The column row key is its position in list, so the saved order matches the
                // display order.
                cmd1.ParametersAddWithValue("@id", i);
                cmd1.ParametersAddWithValue("@tabindex", ID); //将控件的tabIndex当作外键
                cmd1.ParametersAddWithValue("@text", list[i].text);
                // The show flag is stored as the text "True" or "False".
                cmd1.ParametersAddWithValue("@show", list[i].isShow.ToString());
                // Only red, green and blue are stored; the color's alpha is not saved.
                cmd1.ParametersAddWithValue("@r", Convert.ToInt32(list[i].color.R));
                cmd1.ParametersAddWithValue("@g", Convert.ToInt32(list[i].color.G));
                cmd1.ParametersAddWithValue("@b", Convert.ToInt32(list[i].color.B));

                msqlite.InsertIntoSQLiteCmdList(cmd1);
            }//end for
        }//end SaveToDataBase
    }
}
