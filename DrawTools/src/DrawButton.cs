/*
 * Draws a clickable button on a DrawArea canvas and, when clicked, sends commands to every client
 * of the current meeting through the shared RootNodeSingle. A standard button (Bdefault) takes its
 * mode from code1. Vote, election and rating step through start, end and quit on successive
 * OnMouseDown calls, sign-in alternates between start and end, and projection, mute and
 * all-microphones-off each send a single event or command. A custom button (Bdefine) instead
 * repeats code2 on a timer between OnMouseDown and OnMousUp. Much state lives in shared Common
 * fields (MuteState, isExitedOrNot, VotingInterval, the sign-in counters), so buttons see each
 * other's changes, and Draw reads those same flags to choose text and brushes. The context menu
 * opens the settings and colour dialogs, and SaveToDataBase queues one INSERT row per button.
 */
using System;
using System.Linq;
using Code;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Timers;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.Threading;
using System.Media;
using Code.DataInfo;
using Code.Sqlite;
using NetCommunicate.CommandAndData;
using NetCommunicate;
using Excel;

namespace DrawTools
{
    /// <summary>
    /// A button
    /// </summary>
    public class DrawButton : DrawRectangleBase
    {
        /// <summary>
        /// Returned by the Type property, so code that checks Type sees this object as "Button".
        /// </summary>
        const string entryUnit = "Button";
        /// <summary>
        /// Backing store for the ContextMenu property. InitContextMenu fills it with exactly two
        /// items, and OpenContextMenu addresses them by index 0 and 1, so that order must be kept.
        /// </summary>
        private ContextMenuStrip contextMenu = new ContextMenuStrip();

        /// <summary>
        /// 按钮表面颜色
        /// </summary>
        public Color PenColor ;
        /// <summary>
        /// Mode key that drives Draw, OnMouseDown, ChangeTextData and the colour setup. The
        /// recognised values are "投票", "选举", "评级", "签到", "投影", "静音" and "关闭所有话筒"; any other value
        /// gets no mode-specific action. It is also copied into Common.CurrentMode on each standard
        /// click and saved as PUSH_CODE.
        /// </summary>
        public string code1;//按下去后发送的代码 

        /// <summary>
        /// SendData broadcasts this command on every timer tick while a custom (Bdefine) button is
        /// held down. It is saved as RELEASE_CODE.
        /// </summary>
        public string code2;//长按后每隔一段间隔发送的代码

        /// <summary>
        /// Visual state of custom buttons, read by RenderButtonExBackground and RenderButtonExText.
        /// Pressed is set in OnMouseDown and Hover in OnMousUp; Normal is only the starting value.
        /// </summary>
        private enum ButtonMode
        { 
            Normal , 
            Hover ,
            Pressed
        }
        /// <summary>
        /// Shared singleton that supplies CurMeet, used for sending commands and raising vote
        /// events, and MainFrm, used to marshal countdown callbacks onto the UI thread.
        /// </summary>
        private RootNodeSingle m_RootNodeSingle = RootNodeSingle.GetInstance();
        /// <summary>
        /// Repeat timer for custom buttons. A new one is created on each press and disabled on
        /// release.
        /// </summary>
        private System.Timers.Timer time;
        /// <summary>
        /// Length of the countdown started with a vote, election or rating. A zero or negative
        /// value starts no countdown. It is saved as hh:mm:ss inside PicPath.
        /// </summary>
        public TimeSpan countdownTS;
        /// <summary>
        /// Countdown currently running for this button, or null. It is only replaced through
        /// EnabledCountdown, which disposes the old one first.
        /// </summary>
        public VoteCountdown voteCountdown;

        /// <summary>
        /// Divisor in fonsize = Rectangle.Width / (Proportion * ScaleVal). Draw resets it on every
        /// paint: 12 for "关闭所有话筒" and 9 for everything else. Example: width 180 with ScaleVal 1
        /// gives 20 at 9 and 15 at 12.
        /// </summary>
        private int Proportion=9;//字体大小的比率
        public float fonsize = 12;//字体大小
        /// <summary>
        /// Milliseconds between repeated sends of code2. TimeInterval passes it straight to
        /// System.Timers.Timer, which requires a value greater than zero.
        /// </summary>
        public int interval = 0;//按键长按发送命令的间隔
        /// <summary>
        /// Label drawn on custom buttons. Its length also picks the font size in the Bdefine branch
        /// of Draw. It is saved as BUTTON_NAME.
        /// </summary>
        public string TextName = "Button";//自定义按钮名字
        /// <summary>
        /// Saved as START_PROJECT_NAME and END_PROJECT_NAME. RefreshLanguage reloads both from the
        /// language resources, replacing any earlier text.
        /// </summary>
        public string startProject = "开始投影";//双击按钮后显示
        public string endProject = "结束投影";//双击按钮后显示
        /// <summary>
        /// Label of projection buttons. Draw passes it through getShowText, whose default branch
        /// returns its argument unchanged, so a null stays null.
        /// </summary>
        public string drawProjectName = null;//双击按钮后显示
        /// <summary>
        /// Draw and OnMouseDown test Bdefault before Bdefine, so when both are true the standard
        /// behaviour wins. When both are false the button neither paints nor reacts to clicks.
        /// </summary>
        public bool Bdefault = true;//默认按钮
        public bool Bdefine = false;//自定义按钮
        /// <summary>
        /// Sign-in total held as decimal text. initNum fills it, a sign-in start overwrites it with
        /// Common.mNumToSign, and the sign-in command reads it back with int.Parse, so it must stay
        /// numeric.
        /// </summary>
        public string SignNum = "";
        /// <summary>
        /// Saved as PROJECT_TITLE.
        /// </summary>
        public string ProjectPage = null;
        /// <summary>
        /// Appended to the projection start and end events and saved as PROJECT_PAGEID. It is -1
        /// until it is set elsewhere.
        /// </summary>
        public int ProjectID = -1;
        public int ButtnFuncTionType = -1;
        /// <summary>
        /// 是否按下开始按钮
        /// </summary>
        public bool IsStart = true;
        /// <summary>
        /// 是否按下了结束按钮
        /// </summary>
        public bool IsEnd = false;
        /// <summary>
        /// 是否按下了退出按钮
        /// </summary>
        public bool IsQuit = false;
        /// <summary>
        /// Text drawn on standard non-projection buttons. It is set from code1 by ChangeTextData
        /// and the event handler and toggled by the mute branch. It is saved as the first part of
        /// PicPath.
        /// </summary>
        public string showText = "";//自定义按钮背景字符
        /// <summary>
        /// Topic name handed to the countdown and recorded as BackSendInfo.LastDiscussionName when
        /// a vote, election or rating starts. It is saved as the second part of PicPath.
        /// </summary>
        public string discussionName = "";
        /// <summary>
        /// Initial showText for buttons built with the positional constructor. getShowText maps it
        /// to the "draw_button_custom" resource.
        /// </summary>
        public string showStartText= "自定义控件";//自定义按钮背景字符

        /// <summary>
        /// Draw paints with the brushes, not these colours. Whenever a colour changes, the matching
        /// brush must be rebuilt, as the event handler and ColorSet_Click do.
        /// </summary>
        public Color FontColor = Color.FromArgb(236, 118, 0);//字体颜色
        public Color BackColor = Color.FromArgb(131, 191, 62);//背景颜色

        public Brush FontBrush = new SolidBrush(Color.FromArgb(236, 118, 0));//字体画刷
        public Brush BackBrush = new SolidBrush(Color.FromArgb(131, 191, 62));//背景画刷

        /// <summary>
        /// Used instead of FontBrush and BackBrush when a standard session button has left its
        /// start state (IsStart false); see Draw.
        /// </summary>
        public Color Change_FontColor = Color.FromArgb(236, 118, 0);//改变按钮之后的颜色
        public Color Change_BackColor = Color.FromArgb(131, 191, 62);//改变按钮之后的颜色

        public Brush Change_FontBrush = new SolidBrush(Color.FromArgb(236, 118, 0));//改变按钮之后的颜色
        public Brush Change_BackBrush = new SolidBrush(Color.FromArgb(131, 191, 62));//改变按钮之后的颜色

        /// <summary>
        /// Starts at Normal, so before the first press a custom button uses the plain gradient.
        /// </summary>
        private ButtonMode mode = ButtonMode.Normal;

        /// <summary>
        /// Used directly by Clone and through chaining by the positional constructor. It subscribes
        /// this button to the owner's event so every button reacts to ChangeTextData-style
        /// broadcasts. It needs control.Owner.Model_mynode.m_MyEvent to be non-null, otherwise a
        /// NullReferenceException is thrown.
        /// </summary>
        public DrawButton(DrawArea control)
        {
            this.ParentControl = control;
            this.ParentControl.Owner.Model_mynode.m_MyEvent.GetEvent += m_MyEvent_GetEvent;
            initNum();
        }


        /// <summary>
        /// The body runs after this(control), so the event subscription and the first initNum call
        /// already happened. Example: with ScaleVal 1.5 and the default size, the rectangle is 270
        /// × 75 and fonsize is 270 / (9 × 1.5) = 20.
        /// </summary>
        public DrawButton(int x, int y, DrawArea control, int width = 180, int height = 50)
            : this(control)
        {
            showText = this.showStartText;
            // Fixed defaults for a fresh button: PenColor feeds the custom-button border pen, and
            // Color feeds the custom gradient.
            this.PenColor = Color.FromArgb(214, 7, 28);
            this.Color = Color.FromArgb(50, 51, 45);
            this.Rectangle = new RectangleF(x, y, width * ScaleVal, height * ScaleVal);
            // Built here for new buttons. Buttons made through the one-argument constructor, such
            // as clones, get their menu lazily in OpenContextMenu.
            this.InitContextMenu();
            initNum();
            // Computed from the scaled width, so the text scales with the button from the start.
            this.fonsize = this.Rectangle.Width / (Proportion * ScaleVal);
        }

        /// <summary>
        /// Sums GetUnitTotal over every node of the current meeting. Example: two nodes reporting
        /// 30 and 20 give "50". A total of zero falls back to "100", whether it comes from no
        /// meeting, an empty node list or nodes reporting zero.
        /// </summary>
        private void initNum()
        {
            int num = 0;
            if (m_RootNodeSingle.CurMeet != null)
            {
                foreach (Code.DataInfo.IBaseNode item in m_RootNodeSingle.CurMeet.ListNodes)
                {
                    // Each node must really be a BDigForm. Any other IBaseNode makes this cast
                    // throw InvalidCastException.
                    BDigForm node = (BDigForm)item;
                    num += node.GetUnitTotal();
                }
            }
            if (num == 0)
            {
                SignNum = "100";
            }
            else SignNum = (num).ToString();
        }

        /// <summary>
        /// 控制自定义控件显示文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void  m_MyEvent_GetEvent(object sender, GEvengArg e)
        {
            // A non-null argument whose message is not "OK" only refreshes the localised text and
            // keeps the colours. A null argument or "OK" also reapplies the fixed per-mode colours
            // below.
            if (e != null && e.GetMsg != "OK")
            {
                // Returns early so a plain text refresh never overwrites colours the user chose
                // with ColorSet_Click.
                ChangeTextData();
                return;
            }

            {
                // Each branch sets the localised start label, a font colour and one background
                // colour. That colour is written to BackColor, Color and BackBrush so the standard
                // path, the custom path and saving all agree. A code1 outside this list leaves
                // text and colours unchanged.
                if (code1 == "投票")
                {
                    showText = getShowText("开始投票");
                    this.FontColor = Color.FromArgb(255, 255, 255);
                    this.FontBrush =new SolidBrush( this.FontColor );
                    this.BackColor = Color.FromArgb(0, 153, 79);
                    this.Color = Color.FromArgb(0, 153, 79);
                    this.BackBrush = new SolidBrush( this.Color);
                }
                else if (code1 == "选举")
                {
                    showText = getShowText("开始选举");
                    this.FontColor = Color.FromArgb(255, 255, 255);
                    this.FontBrush = new SolidBrush(this.FontColor);
                    this.BackColor = Color.FromArgb(233, 120, 0);
                    this.Color = Color.FromArgb(233, 120, 0);
                    this.BackBrush = new SolidBrush(this.Color);
                }
                else if (code1 == "评级")
                {
                    showText = getShowText("开始评级");
                    this.FontColor = Color.FromArgb(255, 255, 255);
                    this.FontBrush = new SolidBrush(this.FontColor);
                    this.BackColor = Color.FromArgb(8, 95, 249);
                    this.Color = Color.FromArgb(8, 95, 249);
                    this.BackBrush = new SolidBrush(this.Color);
                }
                else if (code1 == "签到")
                {
                    showText = getShowText("开始签到");
                    this.FontColor = Color.FromArgb(255, 255, 255);
                    this.FontBrush = new SolidBrush(this.FontColor);
                    this.BackColor = Color.FromArgb(23, 64, 137);
                    this.Color = Color.FromArgb(23, 64, 137);
                    this.BackBrush = new SolidBrush(this.Color);
                }
                else if (code1 == "投影")
                {
                    // Projection is the only mode here with a non-white font colour.
                    showText = getShowText("开始投影");
                    this.FontColor = Color.FromArgb(235, 113, 0);
                    this.FontBrush = new SolidBrush(this.FontColor);
                    this.BackColor = Color.FromArgb(0, 137, 225);
                    this.Color = Color.FromArgb(0, 137, 225);
                    this.BackBrush = new SolidBrush(this.Color);
                }
                else if (code1 == "静音")
                {
                    showText = getShowText("静音");
                    this.FontColor = Color.FromArgb(255, 255, 255);
                    this.FontBrush = new SolidBrush(this.FontColor);
                    this.BackColor = Color.FromArgb(51, 204, 204);
                    this.Color = Color.FromArgb(51, 204, 204);
                    this.BackBrush = new SolidBrush(this.Color);
                }
                else if (code1 == "关闭所有话筒")
                {
                    showText = getShowText("关闭所有话筒");
                    this.FontColor = Color.FromArgb(255, 255, 255);
                    this.FontBrush = new SolidBrush(this.FontColor);
                    this.BackColor = Color.FromArgb(204, 51, 51);
                    this.Color = Color.FromArgb(204, 51, 51);
                    this.BackBrush = new SolidBrush(this.Color);
                }
            }
        }

        /// <summary>
        /// 自定义控件点击属性改变 ，自定义控件显示文字改变
        /// </summary>
        public void ChangeTextData()
        {
            // Same code1-to-label mapping as the event handler, but it touches only showText.
            // Colours and brushes keep whatever they were. An unrecognised code1 leaves showText
            // as it is.
            if (code1 == "投票")
            {
                showText = getShowText("开始投票");
            }
            else if (code1 == "选举")
            {
                showText = getShowText("开始选举");
            }
            else if (code1 == "评级")
            {
                showText = getShowText("开始评级");
            }
            else if (code1 == "签到")
            {
                showText = getShowText("开始签到");
            }
            else if (code1 == "投影")
            {
                showText = getShowText("开始投影");
            }
            else if (code1 == "静音")
            {
                showText = getShowText("静音");
            }
            else if (code1 == "关闭所有话筒")
            {
                showText = getShowText("关闭所有话筒");
            }
        }

        /// <summary>
        /// Resizes by handle number: 1 top-left, 2 top, 3 top-right, 4 right, 5 bottom-right, 6
        /// bottom, 7 bottom-left, 8 left. Width and height are checked separately against a minimum
        /// of 100 × 50 times ScaleVal. A drag that would shrink one axis below its minimum is
        /// ignored on that axis only, so a corner drag can still change the other axis. Other
        /// handle numbers leave the rectangle alone but still recompute the font size.
        /// </summary>
        public override void MoveHandleTo(PointF point, int handleNumber)
        {
            double minWidth = 100 * ScaleVal;
            double minHeight = 50 * ScaleVal;
            switch (handleNumber)
            {
                case 1:
                    // Left-edge handles keep the right edge fixed: the new width is the old width
                    // minus how far the left edge moved. Example with ScaleVal 1, X 100 and width
                    // 180: dragging to X 150 gives width 130 at X 150, while dragging to X 200
                    // would give 80, below 100, so nothing changes.
                    if (this.Rectangle.Width - (point.X - this.Rectangle.X) >= minWidth)
                    {
                        this.Rectangle.Width = this.Rectangle.Width - (point.X - this.Rectangle.X);
                        this.Rectangle.X = point.X;
                    }
                    // Top-edge handles work the same way vertically: the bottom edge stays fixed
                    // and the height shrinks by how far the top edge moved down.
                    if (this.Rectangle.Height - (point.Y - this.Rectangle.Y) >= minHeight)
                    {
                        this.Rectangle.Height = this.Rectangle.Height - (point.Y - this.Rectangle.Y);
                        this.Rectangle.Y = point.Y;
                    }
                    break;
                case 2:
                    if (this.Rectangle.Height - (point.Y - this.Rectangle.Y) >= minHeight)
                    {
                        this.Rectangle.Height = this.Rectangle.Height - (point.Y - this.Rectangle.Y);
                        this.Rectangle.Y = point.Y;
                    }
                    break;
                case 3:
                    // The expression reduces to point.X - Rectangle.X, the same new width that
                    // handles 4 and 5 compute.
                    if (this.Rectangle.Width + (point.X - this.Rectangle.X - this.Rectangle.Width) >= minWidth)
                    {
                        this.Rectangle.Width = this.Rectangle.Width + (point.X - this.Rectangle.X - this.Rectangle.Width);
                    }
                    if (this.Rectangle.Height - (point.Y - this.Rectangle.Y) >= minHeight)
                    {
                        this.Rectangle.Height = this.Rectangle.Height - (point.Y - this.Rectangle.Y);
                        this.Rectangle.Y = point.Y;
                    }
                    break;
                case 4:
                    // Right-edge handles keep X fixed and take the width straight from the
                    // pointer's distance to the left edge.
                    if (point.X - this.Rectangle.X >= minWidth)
                    {
                        this.Rectangle.Width = point.X - this.Rectangle.X;
                    }
                    break;
                case 5:
                    if (point.X - this.Rectangle.X >= minWidth)
                    {
                        this.Rectangle.Width = point.X - this.Rectangle.X;
                    }
                    if (point.Y - this.Rectangle.Y >= minHeight)
                    {
                        this.Rectangle.Height = point.Y - this.Rectangle.Y;
                    }
                    break;
                case 6:
                    if (point.Y - this.Rectangle.Y >= minHeight)
                    {
                        this.Rectangle.Height = point.Y - this.Rectangle.Y;
                    }
                    break;
                case 7:
                    if (this.Rectangle.Width - (point.X - this.Rectangle.X) >= minWidth)
                    {
                        this.Rectangle.Width = this.Rectangle.Width - (point.X - this.Rectangle.X);
                        this.Rectangle.X = point.X;
                    }
                    if (point.Y - this.Rectangle.Y >= minHeight)
                    {
                        this.Rectangle.Height = point.Y - this.Rectangle.Y;
                    }
                    break;
                case 8:
                    if (this.Rectangle.Width - (point.X - this.Rectangle.X) >= minWidth)
                    {
                        this.Rectangle.Width = this.Rectangle.Width - (point.X - this.Rectangle.X);
                        this.Rectangle.X = point.X;
                    }
                    break;

            }

            // The font follows the width after every resize. Example: width 225, Proportion 9 and
            // ScaleVal 1 give 25.
            this.fonsize = this.Rectangle.Width / (Proportion * ScaleVal);
        }
        /// <summary>
        /// 绘制控件到屏幕上
        /// </summary>
        /// <param name="g">屏幕</param>
        public override void Draw(Graphics g)
        {
            // Proportion is picked on every paint, so "关闭所有话筒" always gets a smaller font than
            // other modes at the same width.
            if (code1 == "关闭所有话筒")
            {
                Proportion = 12;
            }
            else Proportion = 9;
            this.fonsize = this.Rectangle.Width / (Proportion * ScaleVal);
            // Standard buttons paint through CreateButton with a black border 2 × ScaleVal wide.
            // Custom buttons use the rounded gradient helpers further down.
            if (this.Bdefault)
            {
                // Projection buttons show drawProjectName rather than showText, and their look
                // does not depend on IsStart.
                if (code1 == "投影")
                {
                    CreateButton(g, this.fonsize, FontBrush,
                                new Pen(Color.Black, 2 * ScaleVal),
                                 BackBrush, getShowText(this.drawProjectName));
                }
                else
                {
                    // The mute button reads the shared Common.MuteState on every paint, so all
                    // mute buttons show the same state whichever one was clicked. It rebuilds its
                    // brushes and then falls through to the normal CreateButton call below.
                    if (code1 == "静音")
                    {
                        if (!Common.MuteState)
                        {
                            showText = "静音";
                            FontColor= Color.FromArgb(255, 255, 255);
                            FontBrush = new SolidBrush(FontColor);
                            BackBrush = new SolidBrush(BackColor);
                        }
                        else
                        {
                            showText = "取消静音";
                            FontColor = Color.FromArgb(255, 255, 255);
                            FontBrush = new SolidBrush(FontColor);
                            // The muted state uses a fixed grey background. The stored BackColor
                            // comes back once the state clears.
                            BackBrush = new SolidBrush(Color.FromArgb(87,98,105));
                        }
                    }
                    else if(code1 != "关闭所有话筒")
                    {
                        // Session buttons and any other code1 draw with the Change_ brushes once
                        // they leave the start state, and return before the normal call. "关闭所有话筒"
                        // skips this test and always uses the normal brushes.
                        if (IsStart == false)
                        {
                            CreateButton(g, this.fonsize, Change_FontBrush,
                                       new Pen(Color.Black, 2 * ScaleVal),
                                       Change_BackBrush, getShowText(this.showText));
                            
                            // Return so the normal-brush CreateButton below does not paint over
                            // the changed look.
                            return;
                        }
                    }

                    CreateButton(g, this.fonsize,
                                  this.FontBrush,
                                  new Pen(Color.Black, 2 * ScaleVal),
                                    this.BackBrush, getShowText(this.showText));
                }
            }
            else if (this.Bdefine)
            {
                float fontSize;
                // Font size steps by label length: up to 6 characters use 16, up to 9 use 10,
                // longer ones use 8, each times ScaleVal.
                if (this.TextName.Length <= 6)
                {
                    fontSize = 16 * ScaleVal;
                }
                else if (this.TextName.Length <= 9)
                {
                    fontSize = 10 * ScaleVal;
                }
                else fontSize = 8 * ScaleVal;
                Font drawFont = new Font("Arial", fontSize, FontStyle.Regular);
                SolidBrush drawBrush = new SolidBrush(Color.Black);
                SizeF textSize = g.MeasureString(this.TextName, drawFont).ToSize();
                Pen bp2 = new Pen(this.PenColor, 4 * ScaleVal);//点击的时候显示的矩形边框颜色
                // The rectangle is rounded to whole pixels and given 10 × ScaleVal corners.
                // Background, border and text are drawn in that order so the text ends up on top.
                Rectangle rectText = System.Drawing.Rectangle.Round(GetNormalizedRectangle(this.Rectangle));
                GraphicsPath path = ColorPaint.GetRoundRectangle(rectText, 10 * ScaleVal);
                RenderButtonExBackground(g, rectText, path);
                RenderButtonExBorder(g, path);
                RenderButtonExText(g);
            }
        }
        //根据控件的状态显示中文字符串
        public string getShowText(string t)
        {
            // Maps a fixed set of Chinese labels to localised strings through LanguageHelper keys.
            // Any other input, including text that is already localised or a project name, is
            // returned unchanged. A null argument reaches the default branch and comes back as
            // null.
            switch (t)
            {
                case "开始投票":
                    return LanguageHelper.get("set_project_window_lv_event_item_start_vote");
                case "结束投票":
                    return LanguageHelper.get("set_project_window_lv_event_item_end_vote");
                case "退出投票":
                    return LanguageHelper.get("set_project_window_lv_event_item_exit_vote");
                case "开始选举":
                    return LanguageHelper.get("set_project_window_lv_event_item_start_xuanju");
                case "结束选举":
                    return LanguageHelper.get("set_project_window_lv_event_item_end_xuanju");
                case "退出选举":
                    return LanguageHelper.get("set_project_window_lv_event_item_exit_xuanju");
                case "开始评级":
                    return LanguageHelper.get("set_project_window_lv_event_item_start_pinji");
                case "结束评级":
                    return LanguageHelper.get("set_project_window_lv_event_item_end_pinji");
                case "退出评级":
                    return LanguageHelper.get("set_project_window_lv_event_item_exit_pinji");
                case "开始签到":
                    return LanguageHelper.get("set_project_window_lv_event_item_start_sign");
                case "结束签到":
                    return LanguageHelper.get("set_project_window_lv_event_item_end_sign");
                case "开始投影":
                    return LanguageHelper.get("draw_button_start_project");
                case "结束投影":
                    return LanguageHelper.get("draw_button_end_project");
                case "自定义控件":
                    return LanguageHelper.get("draw_button_custom");
                case "取消静音":
                    return LanguageHelper.get("set_project_window_lv_event_item_Unmute_False");
                case "静音":
                    return LanguageHelper.get("set_project_window_lv_event_item_Unmute_True");
                case "关闭所有话筒":
                    return LanguageHelper.get("set_project_window_lv_event_item_Unmute_TurnOffAllMicrophones");
                // Prefix of the message OnMouseDown shows when another topic is still running; the
                // topic name is appended after it.
                case "存在未结束的议题,该议题的名称为:":
                    return LanguageHelper.get("There_is_an_unfinished_topic_whose_name_is");
                default:
                    return t;
            }
        }
        /// <summary>
        /// 绘制控件按钮的背景颜色
        /// </summary>
        private void RenderButtonExBackground(Graphics g, Rectangle bounds, GraphicsPath path)
        {
            // Both gradient ends are lightened shades of Color, not BackColor. Normal uses 0.6 at
            // the top and 0.2 at the bottom, Hover raises the top to 0.7, and Pressed swaps to 0.2
            // over 0.6 so the gradient inverts.
            Color TopColor = ColorPaint.GetLightColor(Color, 0.6f);
            Color BottomColor = ColorPaint.GetLightColor(Color, 0.2f);

            switch (mode)
            {
                case ButtonMode.Hover:
                    TopColor = ColorPaint.GetLightColor(Color, 0.7f);
                    break;
                case ButtonMode.Pressed:
                    TopColor = ColorPaint.GetLightColor(Color, 0.2f);
                    BottomColor = ColorPaint.GetLightColor(Color, 0.6f);
                    break;
            }

            // The gradient brush is disposed by the using block. The whole given path is first
            // filled with a solid 0.7 shade, then the gradient is laid over a body path rebuilt
            // from the current Rectangle.
            using (Brush b = new LinearGradientBrush(bounds, TopColor, BottomColor, LinearGradientMode.Vertical))
            {
                g.FillPath(new SolidBrush(ColorPaint.GetLightColor(Color, 0.7f)), path);

                Rectangle rectBody = System.Drawing.Rectangle.Round(GetNormalizedRectangle(this.Rectangle));

                var pathBody = ColorPaint.GetRoundRectangle(rectBody, 10 * ScaleVal);

                g.FillPath(b, pathBody);
            }
        }
        /// <summary>
        /// 绘制控件按钮的边界
        /// </summary>
        /// <param name="g">屏幕／画布</param>
        /// <param name="path">控件在画布上的位置</param>
        private void RenderButtonExBorder(Graphics g, GraphicsPath path)
        {
            // Outline in Color with a default one-unit pen, disposed after drawing.
            using (Pen p = new Pen(Color))
            {
                g.DrawPath(p, path);
            }
        }

        /// <summary>
        /// 绘制按钮显示的文字
        /// </summary>
        /// <param name="g">传递画布</param>
        private void RenderButtonExText(Graphics g)
        {
            // Custom-button text always uses Arial at 10 × ScaleVal, whatever size Draw worked
            // out.
            float fontSize = 10 * ScaleVal;
            Font f = new Font("Arial", fontSize, FontStyle.Regular);
            SizeF textSize = g.MeasureString(TextName, f);
            SolidBrush sb = new SolidBrush(Color.Black);
            // Centres the label by measured size. Example: X 100, width 180 and text width 40 give
            // x = 100 + 90 − 20 = 170; the vertical position works the same way.
            PointF txtPos = new PointF(Rectangle.X + Rectangle.Width / 2 - textSize.Width / 2, Rectangle.Y + Rectangle.Height / 2 - textSize.Height / 2);

            // While pressed, the text moves one unit right and down, on top of the inverted
            // gradient.
            if (mode == ButtonMode.Pressed)
                txtPos = new PointF(txtPos.X + 1, txtPos.Y + 1);

            g.DrawString(TextName, f, sb, txtPos);
        }
        /// <summary>
        /// 初始化右键菜单
        /// </summary>
        public override void InitContextMenu()
        {
            // Clears first, so rebuilding after a language change does not stack duplicate items.
            // Item 0 opens the send settings and item 1 the colour dialog, and OpenContextMenu
            // relies on that order.
            ContextMenu.Items.Clear();
            ToolStripMenuItem itemSet = new ToolStripMenuItem(LanguageHelper.get("draw_button_right_menu_set_send"));
            ContextMenu.Items.Add(itemSet);
            // Removing the handler before adding it keeps exactly one handler per item.
            itemSet.Click -= new EventHandler(itemSet_Click);
            itemSet.Click += new EventHandler(itemSet_Click);
            ToolStripMenuItem itemColorSet = new ToolStripMenuItem(LanguageHelper.get("draw_button_right_menu_set_color"));
            ContextMenu.Items.Add(itemColorSet);
            itemColorSet.Click -= new EventHandler(ColorSet_Click);
            itemColorSet.Click += new EventHandler(ColorSet_Click);
        }
        /// <summary>
        /// 改变语言后更改右键菜单的内容
        /// </summary>
        public override void RefreshLanguage()
        {
            // Rebuilding the menu re-reads the captions from LanguageHelper. The project labels
            // are reloaded too, so the next SaveToDataBase writes the current language's text.
            this.InitContextMenu();
            startProject = LanguageHelper.get("draw_button_start_project"); ;
            endProject = LanguageHelper.get("draw_button_end_project"); ;
        }
        /// <summary>
        /// Handles the Click event of the itemSet control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void itemSet_Click(object sender, EventArgs e)
        {
            // Opens the settings dialog modally at the button's top-left corner. The canvas
            // position is converted to screen coordinates when a parent exists; without one the
            // raw canvas values are used.
            ButtonSet mbuttonset = new ButtonSet(this);
            var pos = new Point((int)System.Math.Round(this.X), (int)System.Math.Round(this.Y));
            if (this.ParentControl != null)
            {
                pos = this.ParentControl.PointToScreen(pos);
            }
            mbuttonset.DesktopLocation = pos;
            mbuttonset.StartPosition = FormStartPosition.Manual;
            mbuttonset.ShowDialog();    
        }
        /// <summary>
        /// Runs the settings dialog without user interaction. It shows it non-modally as a 1 × 1
        /// window at screen position (-100, -100), reads the number from its text box, triggers its
        /// OK action and closes it. The number read before OK is what gets returned.
        /// </summary>
        public int Call_Click()
        {
            int mNum = 0;
            ButtonSet mbuttonset = new ButtonSet(this);
            
            Point pos = new Point((int)System.Math.Round(this.X), (int)System.Math.Round(this.Y));
            if (this.ParentControl != null)
            {
                pos = this.ParentControl.PointToScreen(pos);
            }
            // These assignments replace the converted screen position computed just above.
            pos.X = -100;
            pos.Y = -100;
            mbuttonset.DesktopLocation = pos;
            mbuttonset.StartPosition = FormStartPosition.Manual;
            mbuttonset.Text="";
            mbuttonset.Width = 1;
            mbuttonset.Height = 1;
            // Show returns at once, unlike ShowDialog, so the following calls run while the form
            // is open.
            mbuttonset.Show();
            mNum = mbuttonset.Get_textBox_Num();
            mbuttonset.Call_BtnOK();
            mbuttonset.Close();
            return mNum;
        }
        /// <summary>
        /// Handles the Click event of the ColorSet control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ColorSet_Click(object sender, EventArgs e)
        {
            // The dialog opens with the current BackColor. On OK both Color (custom gradient,
            // clones) and BackColor (standard brush, saving) take the choice. Cancel changes
            // nothing, but the canvas is still repainted.
            ColorDialog cd = new ColorDialog();
            cd.Color = this.BackColor;
            if (cd.ShowDialog() == DialogResult.OK)
            {
                // Rebuilding BackBrush is required because Draw paints standard buttons with the
                // brush, not the colour.
                Color = BackColor = cd.Color;
                this.BackBrush = new SolidBrush(this.BackColor);
            }
            this.ParentControl.Refresh();
        }

        /// <summary>
        /// 设置控件发送图片的右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void itemSetImage_Click(object sender, EventArgs e)
        {
            // After the dialog returns OK, every selected object on the canvas, not just this
            // button, is resized to 180 × 40 and then scaled. Each selected object must be a
            // DrawButton, otherwise the cast throws InvalidCastException.
            ButtonImageSetup mbuttonset = new ButtonImageSetup(this);
            var pos = new Point((int)System.Math.Round(this.X), (int)System.Math.Round(this.Y));
            if (this.ParentControl != null)
            {
                pos = this.ParentControl.PointToScreen(pos);
            }
            mbuttonset.DesktopLocation = pos;
            mbuttonset.StartPosition = FormStartPosition.Manual;
            if (mbuttonset.ShowDialog() == DialogResult.OK)
            {
                for (int i = 0; i < this.ParentControl.drawAreaDoc.GraphicsList.Count; i++)
                {
                    if (this.ParentControl.drawAreaDoc.GraphicsList[i].Selected)
                    {
                        DrawButton NewButton = (DrawButton)this.ParentControl.drawAreaDoc.GraphicsList[i];
                        NewButton.GetSize = new SizeF(180, 40);
                        NewButton.Width *= ScaleVal;
                        // GetSize sets the unscaled size first, and these lines multiply it by
                        // ScaleVal.
                        NewButton.Height *= ScaleVal;
                        this.ParentControl.Refresh();
                    }
                }
            }
        }

        public override void OpenContextMenu(bool isMultiSelect, int permission, Point pos)
        {
            // Buttons made with the one-argument constructor, such as clones, start with an empty
            // menu and get it built here on first use.
            if (contextMenu.Items.Count == 0)
            {
                InitContextMenu();
            }
            // While a session is running or waiting to be quit, both items are disabled and the
            // menu is not shown at all, because Show is only reached in the last branch.
            if (IsEnd || IsQuit)
            {
                ContextMenu.Items[1].Enabled = false;
                ContextMenu.Items[0].Enabled = false;
            }
            else
            {
                // In the start state both items are re-enabled, undoing an earlier disable from a
                // running session.
                if (IsStart == true)
                {
                    ContextMenu.Items[1].Enabled = true;
                    ContextMenu.Items[0].Enabled = true;
                }
                // With permission 2 the canvas selection is cleared and no menu appears.
                if (permission == 2)//议程为会前审核
                {
                    this.ParentControl.drawAreaDoc.GraphicsList.UnselectAll();
                }
                else
                {
                    if (Bdefault)
                    {
                        if (code1 == "投影")
                        {
                            ContextMenu.Items[1].Enabled = true;
                        }
                        else ContextMenu.Items[1].Enabled = true;
                    }
                    else if (Bdefine)
                    {
                        ContextMenu.Items[1].Enabled = true;

                    }
                    // ContextMenuStrip.Show(Point) expects screen coordinates, so callers must
                    // pass pos already converted.
                    contextMenu.Show(pos);
                }
            }
        }

        public override DrawObject Clone()
        {
            // The copy is built with the one-argument constructor, so it subscribes to the event
            // and computes SignNum on its own. IsStart, IsEnd, IsQuit, FontColor, the Change_
            // colours and brushes, SignNum and showStartText are not copied, so the clone starts
            // in the start state with default Change_ colours.
            DrawButton NewButton = new DrawButton(this.ParentControl);
            NewButton.showText = showText;

            // RectangleF is a struct, so the clone gets its own copy and moving one button does
            // not move the other.
            NewButton.Rectangle = this.Rectangle;
            NewButton.code1 = this.code1;
            NewButton.code2 = this.code2;
            NewButton.Bdefault = this.Bdefault;
            NewButton.Bdefine = this.Bdefine;
            NewButton.Color = Color;
            NewButton.PenColor = this.PenColor;
            NewButton.ProjectPage = this.ProjectPage;
            NewButton.TextName = this.TextName;
            NewButton.prejectivepot = this.prejectivepot;
            NewButton.drawProjectName = this.drawProjectName;
            NewButton.startProject = this.startProject;
            NewButton.endProject = this.endProject;
            NewButton.ProjectID = this.ProjectID;
            // Brushes are reference types, so original and clone share these brush objects until
            // either one assigns a new brush.
            NewButton.FontBrush = this.FontBrush;
            NewButton.BackBrush = this.BackBrush;
            NewButton.interval = this.interval;
            NewButton.BackColor = this.BackColor;
            NewButton.countdownTS = this.countdownTS;
            NewButton.discussionName = this.discussionName;
            FillDrawObjectFields(NewButton);

            return NewButton;
        }

        /// <summary>
        /// Overrides the base ContextMenu with this button's own strip. Replacing it also changes
        /// what OpenContextMenu shows.
        /// </summary>
        public override ContextMenuStrip ContextMenu
        {
            get { return contextMenu; }
            set { contextMenu = value; }
        }

        public override string Type
        {
            get { return entryUnit; }
        }

        /// <summary>
        /// Double-click does nothing here. Sessions and projection are driven only by OnMouseDown.
        /// </summary>
        public override void OnDoubleClick()
        {
        }

        /// <summary>
        /// Always disposes any running countdown first, so true restarts from the full countdownTS
        /// and false only stops it. A new countdown starts only for a positive duration.
        /// </summary>
        private void EnabledCountdown(bool enabled)
        {
            voteCountdown?.Dispose();
            voteCountdown = null;

            if (enabled)
            {
                if (countdownTS.TotalMilliseconds > 0)
                {
                    voteCountdown = new VoteCountdown(discussionName, countdownTS);
                    // The callback is marshalled onto the main form's thread with Invoke, so
                    // MainFrm must exist when the countdown ends. If the button is still in IsEnd,
                    // OnMouseDown runs the end step as though clicked; if the user already ended
                    // the session, only a repaint happens.
                    voteCountdown.EndVoteEvent += (sender, e) =>
                    {
                        RootNodeSingle.GetInstance().MainFrm.Invoke(new Action(() =>
                        {
                            if (IsEnd)
                            {
                                OnMouseDown();
                            }
                            ParentControl.Refresh();
                        }));
                    };

                    voteCountdown.Start();
                }
            }
        }

        /// <summary>
        /// 按钮单机事件
        /// </summary>
        /// 
        public void OnMouseDown()//根据单击的依次调用方法
        {
            // Both guards return silently when there is no current meeting or no connection,
            // before any state changes.
            if (m_RootNodeSingle.CurMeet == null)
            {
                return;
            }
            if (Code.Common.ConnectionStatus == false)
            {
                return;
            }

            // Standard buttons are ignored while Common.VotingInterval is true. It is set for one
            // second at the end of each completed click, so a second click within that second does
            // nothing.
            if (Bdefault)//系统标准控件
            {
                if (Common.VotingInterval == true)
                    return;

                // Assigned before the unfinished-topic check, so a rejected click still changes
                // CurrentMode.
                Code.Common.CurrentMode = this.code1;
                // For session modes, starting while Common.isExitedOrNot is false shows a message
                // naming Common.UnderwayName and stops. Each start sets that flag false, and each
                // quit (or sign-in end) sets it true.
                if (code1 != "投影" && code1 != "静音" && code1 !="关闭所有话筒")
                {
                    if (IsStart == true && Code.Common.isExitedOrNot == false)//弹窗提示  "存在未结束的议题,该议题的名称为:"  开始投票或者选举或者评级未结束！！
                    {
                        MessageBox.Show(getShowText("存在未结束的议题,该议题的名称为:") + Common.UnderwayName);
                        return;
                    }
                }
                // On a start, the running topic is set to the current topic name, which the check
                // above reports if another start is tried too early.
                if (IsStart == true)
                {
                    if (code1 != "投影" && code1 != "静音" && code1 != "关闭所有话筒")
                    {
                        Code.Common.UnderwayName = Common.CurrentTopicStringName;//设置正在进行的议题为该议题
                    }
                }

                if (IsStart == true)//开始投票按下去
                {
                    if (code1 != "投影" && code1 != "静音" && code1 != "关闭所有话筒")
                    {
                        // Every start resets the sign indicators and counters. It then counts
                        // units whose Unit_DisableSignIn is "1" into both SignInNumber and
                        // NoVotingNumber, and counts those also listed in SignBefore into
                        // SignInAndProhibitVoting, at most once each thanks to the break. Example:
                        // 10 units, 3 marked "1", one of them in SignBefore gives 3, 3 and 1.
                        Common.OneSignIndicates = "";//新加内容
                        Common.TwoSignIndicates = "";//新加内容
                        Common.ThreeSignIndicates = "";//新加内容
                        Common.FourSignIndicates = "";//新加内容
                        Common.FiveSignIndicates = "";//新加内容
                        Common.SignInNumber = 0;
                        Code.Common.NoVotingNumber = 0;
                        Code.Common.SignInAndProhibitVoting = 0;

                        foreach (PersonnelPermissionInformation persoom in Code.Common.ListUnitPermissions)
                        {
                            if (persoom.Unit_DisableSignIn == "1")//该单元不允许签到
                            {
                                Common.SignInNumber++;
                            }
                            if (persoom.Unit_DisableSignIn == "1")
                            {
                                Code.Common.NoVotingNumber++;
                                foreach (int item in Code.Common.SignBefore)
                                {
                                    if (item == persoom.Unit_ID)
                                    {
                                        Code.Common.SignInAndProhibitVoting++;
                                        break;
                                    }
                                }
                            }
                        }

                        // In sign-before mode the expected count is all units minus the disabled
                        // ones, e.g. 10 − 3 = 7. Otherwise TotalPeople and mNumToSign are set to
                        // the unit count only when they are not yet positive, so earlier values
                        // are kept.
                        if (Common.is_SignBeforeForm)
                        {
                            Common.mNumToSign = Common.ListUnitPermissions.Count - Common.SignInNumber;
                        }
                        else
                        {
                            if (Common.TotalPeople <= 0)
                            {
                                Common.TotalPeople = Common.ListUnitPermissions.Count;
                            }
                            if (Common.mNumToSign <= 0)
                            {
                                Common.mNumToSign = Common.ListUnitPermissions.Count;
                            }
                        }

                        // For non-sign-in sessions, histograms whose controlType matches code1 get
                        // their maximum: SignedNum in sign-before mode, TotalPeople otherwise. In
                        // sign-before mode an empty SignBefore list shows a reminder and stops
                        // before any command is sent, although the counters above were already
                        // reset.
                        if (code1 != "签到")
                        {
                            if (Common.is_SignBeforeForm)
                            {
                                if (Common.SignBefore.Count <= 0)
                                {
                                    System.Windows.Forms.MessageBox.Show(LanguageHelper.get("Sign_before_form_reminder"), "tip");
                                    return;
                                }

                                foreach (DrawObject lineShape in this.ParentControl.drawAreaDoc.GraphicsList.graphicsList)
                                {
                                    //如果是表格控件
                                    if (lineShape is DrawHistogram)
                                    {
                                        DrawHistogram histogram = (DrawHistogram)lineShape;
                                        if (histogram.controlType == code1)
                                        {
                                            histogram.MaxNum = Code.Common.SignedNum;
                                        }
                                    }
                                }

                            }
                            else
                            {
                                foreach (DrawObject lineShape in this.ParentControl.drawAreaDoc.GraphicsList.graphicsList)
                                {
                                    //如果是表格控件
                                    if (lineShape is DrawHistogram)
                                    {
                                        DrawHistogram histogram = (DrawHistogram)lineShape;
                                        if (histogram.controlType == code1)
                                        {
                                            histogram.MaxNum = Code.Common.TotalPeople;
                                        }
                                    }
                                }
                            }
                        }

                        // A sign-in start clears the previous sign list and copies mNumToSign into
                        // SignNum, which the start command below sends. Matching histograms scale
                        // to the same value.
                        if (code1 == "签到")
                        {
                            Common.SignBefore.Clear();//清空
                            Common.numBeradd = 0;

                            this.SignNum = Common.mNumToSign.ToString();

                            foreach(DrawObject lineShape in this.ParentControl.drawAreaDoc.GraphicsList.graphicsList)
                            {
                                //如果是表格控件
                                if (lineShape is DrawHistogram)
                                {
                                   
                                    DrawHistogram histogram = (DrawHistogram)lineShape;

                                    if (histogram.controlType == code1)
                                    {
                                        histogram.MaxNum = Code.Common.mNumToSign;
                                    }
                                }
                            }
                        }

                        // Each session start appends one report row, carrying the meeting name and
                        // code1 as the voting mode, to the shared ReportListInformation.
                        Common.CurrentPassStatus = "";
                        ApieceOfData ReportInformation = new ApieceOfData();//相当于议程Excel中的一行
                        ReportInformation.MeetingName = Common.CurrentMeetingName;//议程中每一行圆毛的属性的值
                        ReportInformation.VotingDetails.VotingMode = code1;
                        Common.ReportListInformation.Add(ReportInformation);
                    }
                }

                    // A vote, election or rating start broadcasts a command made of a fixed
                    // prefix, two flag digits and a fixed suffix. ForTheFirstTime sets the first
                    // digit to 1 and is_SignBeforeForm the second. Example: true and false give
                    // "000600020310FCFC". It goes out before the connection check inside the
                    // switch.
                    if ((code1 == "投票" || code1 == "选举" || code1 == "评级") && IsStart == true)
                    {
                        //0006 0002 03 01 00 FCFC
                        string mDownToSelf = "0006000203";
                        string str5 = "0";
                        string str6 = "0";
                        if (Common.ForTheFirstTime == true)
                        {
                            str5 = "1";
                        }
                        if (Common.is_SignBeforeForm == true)
                        {
                            str6 = "1";
                        }
                        mDownToSelf = mDownToSelf + str5 + str6 + "FCFC";
                        m_RootNodeSingle.CurMeet?.SendAll(mDownToSelf);
                    }
                    // Vote, election and rating take three clicks, IsStart → IsEnd → IsQuit →
                    // IsStart: start, end (CheckVoting asks for the counts), then quit. Sign-in
                    // takes two, IsStart → IsEnd → IsStart. Projection, mute and
                    // all-microphones-off do not change these flags here.
                    switch (code1)
                    {
                        case "投票":
                            // Without a connection a message is shown and the method returns. Like
                            // every early return, this skips the one-second VotingInterval lock at
                            // the end.
                            if (m_RootNodeSingle.CurMeet.ExistConnecton() == false)
                            {
                                System.Windows.Forms.MessageBox.Show(LanguageHelper.get("draw_button_disconnect"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            if (IsStart == true)
                            {
                                // ProcessVotingData is set before the busy check, so it stays true
                                // even when the start is refused below.
                                ByteBuffer.ProcessVotingData = true;//开始投票时设置可以读数据
                                if (m_RootNodeSingle.CurMeet.CurMeetButtonState() || m_RootNodeSingle.CurMeet.CurMeetHostState("投票"))
                                {
                                    System.Windows.Forms.MessageBox.Show(LanguageHelper.get("draw_button_vote_or_sign_ing"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }

                                // Each client's CurrentMode is cleared before the meeting enters
                                // the new mode.
                                foreach (MyNetClient s in m_RootNodeSingle.CurMeet.ClientList)
                                {
                                    s.CurrentMode = false;
                                }
                                m_RootNodeSingle.CurMeet?.SendAll(ProtocolAssembly.VoteMode + ProtocolAssembly.EnterVoting);
                                BackSendInfo.getInstance().LastDiscussionName = discussionName;

                                EnabledCountdown(true);

                                m_RootNodeSingle.CurMeet.m_MyEvent_GetVoteEvent("开始投票");
                                this.ParentControl.Owner.m_MyEvent_switchProjectWindow("StartVotePage");
                                this.IsStart = false;
                                this.IsEnd = true;
                                // Clears the vote result text ("投票结果显示1") so the display starts
                                // empty for the new vote.
                                for (int i = this.ParentControl.drawAreaDoc.GraphicsList.Count - 1; i >= 0; i--)
                                {
                                    //消空投票表决数据
                                    if (this.ParentControl.drawAreaDoc.GraphicsList[i].Type == "DynamicText")
                                    {
                                        DrawTextDynamic textDynamic = this.ParentControl.drawAreaDoc.GraphicsList[i] as DrawTextDynamic;
                                        if (textDynamic != null)
                                        {
                                            var txt = this.ParentControl.drawAreaDoc.GraphicsList[i] as DrawTextDynamic;
                                            if (txt != null)
                                            {
                                                if (txt.subType == "投票结果显示1")
                                                {
                                                    txt.text = "";
                                                }
                                            }
                                        }
                                    }
                                }
                                Code.Common.isExitedOrNot = false;
                            }
                            else if (this.IsEnd == true)
                            {
                                // End step: move to the quit state, ask clients for counts, stop
                                // the countdown, raise the end event and switch the projection
                                // page.
                                this.IsEnd = false;
                                this.IsQuit = true;
                                m_RootNodeSingle.CurMeet?.SendAll(ProtocolAssembly.CheckVoting);//请求检查票数
                                EnabledCountdown(false);
                                m_RootNodeSingle.CurMeet.m_MyEvent_GetVoteEvent("结束投票");
                                this.ParentControl.Owner.m_MyEvent_switchProjectWindow("EndVotePage");

                                //刷新主框架中同步的最终的投票结果
                                for (int i = this.ParentControl.drawAreaDoc.GraphicsList.Count - 1; i >= 0; i--)
                                {
                                    // Each vote result text copies its TipText into the visible
                                    // text. A null TipText leaves the text as it was.
                                    if (this.ParentControl.drawAreaDoc.GraphicsList[i].Type == "DynamicText")
                                    {
                                        DrawTextDynamic textDynamic = this.ParentControl.drawAreaDoc.GraphicsList[i] as DrawTextDynamic;
                                        if (textDynamic != null)
                                        {
                                            var txt = this.ParentControl.drawAreaDoc.GraphicsList[i] as DrawTextDynamic;
                                            if (txt != null)
                                            {
                                                if (txt.subType == "投票结果显示1")
                                                {
                                                    if (txt.TipText != null)
                                                        txt.text = txt.TipText;
                                                }
                                            }
                                        }
                                    }
                                }


                            }
                            else if (IsQuit == true)
                            {
                                // Quit step: clears the TipText that the end step copies from,
                                // then returns to the start state and broadcasts QuitVoting.
                                for (int i = this.ParentControl.drawAreaDoc.GraphicsList.Count - 1; i >= 0; i--)
                                {
                                    //消空投票表决数据
                                    if (this.ParentControl.drawAreaDoc.GraphicsList[i].Type == "DynamicText")
                                    {
                                        DrawTextDynamic textDynamic = this.ParentControl.drawAreaDoc.GraphicsList[i] as DrawTextDynamic;
                                        if (textDynamic != null)
                                        {
                                            var txt = this.ParentControl.drawAreaDoc.GraphicsList[i] as DrawTextDynamic;
                                            if (txt != null)
                                            {
                                                if (txt.subType == "投票结果显示1")
                                                {
                                                    txt.TipText = "";
                                                }
                                            }
                                        }
                                    }
                                }

                                this.IsQuit = false;
                                this.IsStart = true;
                                m_RootNodeSingle.CurMeet?.SendAll(ProtocolAssembly.QuitVoting);//server
                                m_RootNodeSingle.CurMeet.m_MyEvent_GetVoteEvent("退出投票");
                                BackSendInfo.getInstance().LastVoteMode = "投票";
                                this.ParentControl.Owner.m_MyEvent_switchProjectWindow("QuitVotePage");
                                EnabledCountdown(false);
                                Code.Common.isExitedOrNot = true;
                                // ProcessVotingData is cleared on a background task after one
                                // second, so incoming voting data is still processed briefly after
                                // the quit command.
                                Task.Factory.StartNew(() =>
                                {
                                    Thread.Sleep(1000);
                                    ByteBuffer.ProcessVotingData = false;

                                }, TaskCreationOptions.LongRunning);
                            }
                            break;
                        case "选举":
                            // Election mirrors the vote branch, including the "投票" argument to
                            // CurMeetHostState, but uses ElectionMode and leaves the dynamic texts
                            // alone. Its end step raises events before sending CheckVoting.
                            if (m_RootNodeSingle.CurMeet.ExistConnecton() == false)
                            {
                                System.Windows.Forms.MessageBox.Show(LanguageHelper.get("draw_button_disconnect"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            if (IsStart == true)
                            {
                                ByteBuffer.ProcessVotingData = true;//开始投票时设置可以读数据
                                if (m_RootNodeSingle.CurMeet.CurMeetButtonState() || m_RootNodeSingle.CurMeet.CurMeetHostState("投票"))
                                {
                                    System.Windows.Forms.MessageBox.Show(LanguageHelper.get("draw_button_vote_or_sign_ing"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }
                                foreach (MyNetClient s in m_RootNodeSingle.CurMeet.ClientList)
                                {
                                    s.CurrentMode = false;
                                }
                                m_RootNodeSingle.CurMeet?.SendAll(ProtocolAssembly.ElectionMode + ProtocolAssembly.EnterVoting);
                                BackSendInfo.getInstance().LastDiscussionName = discussionName;

                                EnabledCountdown(true);

                                m_RootNodeSingle.CurMeet.m_MyEvent_GetVoteEvent("开始选举");
                                this.ParentControl.Owner.m_MyEvent_switchProjectWindow("StartElectionPage");
                                this.IsStart = false;
                                this.IsEnd = true;
                                Code.Common.isExitedOrNot = false;
                            }
                            else if (this.IsEnd == true)
                            {
                                this.IsEnd = false;
                                this.IsQuit = true;
                                m_RootNodeSingle.CurMeet.m_MyEvent_GetVoteEvent("结束选举");
                                this.ParentControl.Owner.m_MyEvent_switchProjectWindow("EndElectionPage");
                                EnabledCountdown(false);

                                m_RootNodeSingle.CurMeet?.SendAll(ProtocolAssembly.CheckVoting);
                            }
                            else if (this.IsQuit == true)
                            {
                                this.IsQuit = false;
                                this.IsStart = true;
                                m_RootNodeSingle.CurMeet.m_MyEvent_GetVoteEvent("退出选举");
                                BackSendInfo.getInstance().LastVoteMode = "选举";

                                EnabledCountdown(false);

                                this.ParentControl.Owner.m_MyEvent_switchProjectWindow("QuitElectionPage");
                                m_RootNodeSingle.CurMeet?.SendAll(ProtocolAssembly.QuitVoting);
                                Code.Common.isExitedOrNot = true;
                                Task.Factory.StartNew(() =>
                                {
                                    Thread.Sleep(1000);
                                    ByteBuffer.ProcessVotingData = false;

                                }, TaskCreationOptions.LongRunning);
                            }
                            break;
                        case "签到":
                            if (m_RootNodeSingle.CurMeet.ExistConnecton() == false)
                            {
                                System.Windows.Forms.MessageBox.Show(LanguageHelper.get("draw_button_disconnect"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            if (IsStart == true)
                            {
                                // Same busy check and client reset as for votes. The sign-in
                                // command then carries the expected count.
                                ByteBuffer.ProcessVotingData = true;//开始投票时设置可以读数据
                                if (m_RootNodeSingle.CurMeet.CurMeetButtonState() || m_RootNodeSingle.CurMeet.CurMeetHostState("投票"))
                                {
                                    System.Windows.Forms.MessageBox.Show(LanguageHelper.get("draw_button_vote_or_sign_ing"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }
                                foreach (MyNetClient s in m_RootNodeSingle.CurMeet.ClientList)
                                {
                                    s.CurrentMode = false;
                                }
                                if (BackSendInfo.getInstance().IsNeedICSign)
                                {
                                    // int.Parse throws FormatException if SignNum holds
                                    // non-numeric text. The number is formatted by ConverToHex
                                    // with the fixed first argument 3 before being placed into
                                    // EnterSign.
                                    int SignNum = int.Parse(this.SignNum);
                                    string mySendNum = NetCommunicate.ConverHex.ConverToHex(3, SignNum);
                                    m_RootNodeSingle.CurMeet?.SendAll(ProtocolAssembly.EnterSign(mySendNum));
                                }
                                else
                                {
                                    int SignNum = int.Parse(this.SignNum);
                                    string mySendNum = NetCommunicate.ConverHex.ConverToHex(3, SignNum);
                                    m_RootNodeSingle.CurMeet?.SendAll(ProtocolAssembly.EnterSign(mySendNum));
                                }

                                //电子签到
                                m_RootNodeSingle.CurMeet.m_MyEvent_GetVoteEvent("开始签到");
                                this.ParentControl.Owner.m_MyEvent_switchProjectWindow("StartSignPage");
                                this.IsStart = false;
                                this.IsEnd = true;
                                // Resets the sign-in texts: the result text to a single space, the
                                // signed count to "0", and the expected count to
                                // Common.mNumToSign.
                                for (int i = this.ParentControl.drawAreaDoc.GraphicsList.Count - 1; i >= 0; i--)
                                {
                                    if (this.ParentControl.drawAreaDoc.GraphicsList[i].Type == "DynamicText")
                                    {
                                        DrawTextDynamic textDynamic = this.ParentControl.drawAreaDoc.GraphicsList[i] as DrawTextDynamic;
                                        if (textDynamic != null)
                                        {
                                            var txt = this.ParentControl.drawAreaDoc.GraphicsList[i] as DrawTextDynamic;
                                            if (txt != null)
                                            {
                                                if (txt.subType == "签到结果显示1")
                                                {
                                                    txt.text = " ";
                                                }
                                                if (txt.subType == "已签到数")
                                                {
                                                    txt.text = "0";
                                                }
                                                if (txt.subType == "应签到人数")
                                                {
                                                    txt.text = Code.Common.mNumToSign.ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                                Code.Common.isExitedOrNot = false;
                            }
                            else if (this.IsEnd == true)
                            {
                                // Ending a sign-in returns straight to the start state with no
                                // quit step, shows the final result from TipText, and notifies the
                                // main form through exiticsign when it exists.
                                if (BackSendInfo.getInstance().IsNeedICSign)//是否需要电子考勤
                                {
                                    m_RootNodeSingle.CurMeet?.SendAll(ProtocolAssembly.EndSign);// 发送结束签到命令
                                }
                                else
                                {
                                    m_RootNodeSingle.CurMeet?.SendAll(ProtocolAssembly.EndSign);// 发送结束签到命令
                                }

                                m_RootNodeSingle.CurMeet.m_MyEvent_GetVoteEvent("结束签到");

                                this.ParentControl.Owner.m_MyEvent_switchProjectWindow("EndSignPage");
                                this.IsStart = true;
                                this.IsEnd = false;

                                //更新主框架中的最终签到结果
                                for (int i = this.ParentControl.drawAreaDoc.GraphicsList.Count - 1; i >= 0; i--)
                                {
                                    if (this.ParentControl.drawAreaDoc.GraphicsList[i].Type == "DynamicText")
                                    {
                                        DrawTextDynamic textDynamic = this.ParentControl.drawAreaDoc.GraphicsList[i] as DrawTextDynamic;
                                        if (textDynamic != null)
                                        {
                                            var txt = this.ParentControl.drawAreaDoc.GraphicsList[i] as DrawTextDynamic;
                                            if (txt != null)
                                            {
                                                if (txt.subType == "签到结果显示1")
                                                {
                                                    if (txt.TipText != null)
                                                        txt.text = txt.TipText;
                                                }
                                            }
                                        }
                                    }
                                }
                                //更新主框架中的最终签到结果
                                if (m_RootNodeSingle.MainFrm != null)
                                {
                                    m_RootNodeSingle.MainFrm.exiticsign();
                                }
                                Code.Common.isExitedOrNot = true;
                                Task.Factory.StartNew(() =>
                                {
                                    Thread.Sleep(1000);
                                    ByteBuffer.ProcessVotingData = false;

                                }, TaskCreationOptions.LongRunning);

                            }
                            break;
                        case "评级":
                            // Rating mirrors the election branch with RatingMode and its own page
                            // names.
                            if (m_RootNodeSingle.CurMeet.ExistConnecton() == false)
                            {
                                System.Windows.Forms.MessageBox.Show(LanguageHelper.get("draw_button_disconnect"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            if (IsStart == true)
                            {
                                ByteBuffer.ProcessVotingData = true;//开始评级时设置可以读数据
                                if (m_RootNodeSingle.CurMeet.CurMeetButtonState() || m_RootNodeSingle.CurMeet.CurMeetHostState("投票"))
                                {
                                    System.Windows.Forms.MessageBox.Show(LanguageHelper.get("draw_button_vote_or_sign_ing"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }
                                foreach (MyNetClient s in m_RootNodeSingle.CurMeet.ClientList)
                                {
                                    s.CurrentMode = false;
                                }
                                m_RootNodeSingle.CurMeet?.SendAll(ProtocolAssembly.RatingMode + ProtocolAssembly.EnterVoting);
                                BackSendInfo.getInstance().LastDiscussionName = discussionName;

                                EnabledCountdown(true);

                                m_RootNodeSingle.CurMeet.m_MyEvent_GetVoteEvent("开始评级");
                                this.ParentControl.Owner.m_MyEvent_switchProjectWindow("StartRatingPage");
                                this.IsStart = false;
                                this.IsEnd = true;
                                Code.Common.isExitedOrNot = false;
                            }
                            else if (this.IsEnd == true)
                            {
                                this.IsEnd = false;
                                this.IsQuit = true;
                                EnabledCountdown(false);
                                m_RootNodeSingle.CurMeet.m_MyEvent_GetVoteEvent("结束评级");
                                this.ParentControl.Owner.m_MyEvent_switchProjectWindow("EndRatingPage");

                                m_RootNodeSingle.CurMeet?.SendAll(ProtocolAssembly.CheckVoting);
                            }
                            else if (this.IsQuit == true)
                            {
                                this.IsQuit = false;
                                this.IsStart = true;
                                m_RootNodeSingle.CurMeet.m_MyEvent_GetVoteEvent("退出评级");
                                BackSendInfo.getInstance().LastVoteMode = "评级";

                                EnabledCountdown(false);

                                this.ParentControl.Owner.m_MyEvent_switchProjectWindow("QuitRatingPage");
                                m_RootNodeSingle.CurMeet?.SendAll(ProtocolAssembly.QuitVoting);
                                Code.Common.isExitedOrNot = true;
                                Task.Factory.StartNew(() =>
                                {
                                    Thread.Sleep(1000);
                                    ByteBuffer.ProcessVotingData = false;

                                }, TaskCreationOptions.LongRunning);
                            }
                            break;
                        case "投影":
                            // Starting a projection needs at least two screens, otherwise a
                            // message is shown. ProjectID is appended to the event, e.g. ProjectID
                            // 3 gives "开始投影:3". Neither branch changes IsStart or IsEnd here.
                            if (IsStart == true)//开始投影
                            {
                                System.Windows.Forms.Screen[] screens = System.Windows.Forms.Screen.AllScreens;
                                if (screens.Length <= 1)
                                {
                                    System.Windows.Forms.MessageBox.Show(LanguageHelper.get("draw_button_check_only_one_screen"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }
                                Common.SkipLevelSaving = true;
                                Common.ProjectionState = true;
                                m_RootNodeSingle.CurMeet.m_MyEvent_GetVoteEvent("开始投影:" + this.ProjectID.ToString());
                            }
                            else if (IsEnd == true)//结束投影
                            {
                                Common.SkipLevelSaving = true;
                                Common.ProjectionState = false;
                                m_RootNodeSingle.CurMeet.m_MyEvent_GetVoteEvent("结束投影:" + this.ProjectID.ToString());
                            }
                            break;
                        case "静音":
                            {
                                // Toggles the shared Common.MuteState and sends the matching
                                // command. Draw reads the same flag, so every mute button follows
                                // on the next repaint.
                                if (!Common.MuteState)
                                {
                                    Common.MuteState = true;
                                    this.showText = getShowText("取消静音");
                                    m_RootNodeSingle.CurMeet?.SendAll(ProtocolAssembly.Mute_TRUE);
                                }
                                else
                                {
                                    Common.MuteState = false;
                                    this.showText = getShowText("静音");
                                    m_RootNodeSingle.CurMeet?.SendAll(ProtocolAssembly.Mute_FALSE);
                                }
                            }
                            break;
                        case "关闭所有话筒":
                            // Sends one command with no local state change.
                            m_RootNodeSingle.CurMeet?.SendAll(ProtocolAssembly.TurnOffAllMicrophones);
                            break;
                        default:
                            break;
                    }
                    // The one-second lock applies to every standard click that reaches this point,
                    // whichever mode it was.
                    Code.Common.VotingInterval = true;
                    Task.Factory.StartNew(() =>
                    {
                        Thread.Sleep(1000);
                        Code.Common.VotingInterval = false;

                    }, TaskCreationOptions.LongRunning);
            }
            else if(this.Bdefine)
            {
                // A custom button switches to the pressed look and starts repeating code2.
                // System.Timers.Timer raises its first tick only after one full interval, not at
                // the moment of the press.
                mode = ButtonMode.Pressed;
                TimeInterval();
                this.ParentControl.Refresh();
            }
        }

        /// <summary>
        /// 鼠标松开
        /// </summary>
        public void OnMousUp()
        {
            // Only custom buttons react to release: back to the hover look, and the repeat timer
            // stops if one was started.
            if (this.Bdefine)
            {
                mode = ButtonMode.Hover;
                this.ParentControl.Refresh();
                if (time != null)
                    time.Enabled = false;
            }
        }
        /// <summary>
        /// 定义定时器
        /// </summary>
        private void TimeInterval()
        {
            // Each press creates a new timer. With AutoReset it ticks repeatedly until OnMousUp
            // disables it, and Elapsed runs on a thread-pool thread, so SendData runs off the UI
            // thread.
            time = new System.Timers.Timer(interval);//可以通过调整计时器间隔来实现精确的计时
            time.Elapsed += new System.Timers.ElapsedEventHandler(SendData);
            time.AutoReset = true;//控制是否重复出发事件，默认为重复
            time.Enabled = true;//启用计时器
        }

        /// <summary>
        /// 定时器触发的事件
        /// </summary>
        /// <param name="send"></param>
        /// <param name="e"></param>
        private void SendData(object send, ElapsedEventArgs e)
        {
            // Broadcasts code2 once per tick. With no current meeting, the null-conditional skips
            // the send.
            m_RootNodeSingle.CurMeet?.SendAll(code2);
        }
        /// <summary>
        /// 保存信息到数据库中
        /// </summary>
        /// <param name="msqlite"></param>
        public override void SaveToDataBase(DigSqlite msqlite)
        {
            // Builds a parameterised INSERT for TB_UNIT_BUTTON and queues it with
            // InsertIntoSQLiteCmdList; nothing is executed here. Position and size are truncated
            // to whole numbers, e.g. 12.7 becomes 12.
            GSQLiteCommand sqlcmd = new GSQLiteCommand();
            sqlcmd.GCommandText = "INSERT INTO TB_UNIT_BUTTON(PAGE_ID,X,Y,WIDTH,HEIGHT, TAB_INDEX, PUSH_CODE, RELEASE_CODE,B_DEFAULT,B_DEFINE,SIGN_NUM,PicPath,INTERVAL,BUTTON_NAME,PROJECT_TITLE,"
                                  + "PROJECT_PAGEID,START_PROJECT_NAME,END_PROJECT_NAME,COLOR_R,COLOR_G,COLOR_B) \r\n                   VALUES (@PAGE_ID, @x, @y, @width, @height, @tabindex, @code1, @code2,"
                                  + "@default,@bdefine,@signum,@PicPath,@interval,@btnname,@protitle,@projectid,@startproject,@endproject,@R,@G,@B);";
            sqlcmd.ParametersAddWithValue("@PAGE_ID", pageid);
            sqlcmd.ParametersAddWithValue("@x", (int)this.Rectangle.X);
            sqlcmd.ParametersAddWithValue("@y", (int)this.Rectangle.Y);
            sqlcmd.ParametersAddWithValue("@width", (int)this.Rectangle.Width);
            sqlcmd.ParametersAddWithValue("@height", (int)this.Rectangle.Height);
            // The object's ID is stored in the TAB_INDEX column.
            sqlcmd.ParametersAddWithValue("@tabindex", this.ID);
            sqlcmd.ParametersAddWithValue("@code1", code1);
            sqlcmd.ParametersAddWithValue("@code2", code2);
            // PicPath packs three comma-joined values. Example: showText "A", discussionName "B"
            // and a five-minute countdown give "A,B,00:05:00". The hh format writes only the hours
            // component, so a countdown of 1 day 2 hours is stored as "02:00:00".
            sqlcmd.ParametersAddWithValue("@PicPath", showText+","+discussionName+","+ countdownTS.ToString(@"hh\:mm\:ss"));
            sqlcmd.ParametersAddWithValue("@default", Bdefault);
            sqlcmd.ParametersAddWithValue("@bdefine", Bdefine);
            // SIGN_NUM comes from shared globals, not from this button's SignNum: mNumToSign for
            // sign-in buttons and TotalPeople for all others.
            if (this.code1 == "签到")
            {
                sqlcmd.ParametersAddWithValue("@signum", Common.mNumToSign);
            }
            else
            {
                sqlcmd.ParametersAddWithValue("@signum", Common.TotalPeople);

            }
            sqlcmd.ParametersAddWithValue("@interval", this.interval);
            sqlcmd.ParametersAddWithValue("@btnname", TextName);
            sqlcmd.ParametersAddWithValue("@protitle", ProjectPage);
            sqlcmd.ParametersAddWithValue("@projectid", ProjectID);
            sqlcmd.ParametersAddWithValue("@startproject", startProject);
            sqlcmd.ParametersAddWithValue("@endproject", endProject);
            // Only the red, green and blue parts of BackColor are stored. Alpha is dropped, and
            // Color, which the custom gradient uses, is not saved separately.
            sqlcmd.ParametersAddWithValue("@R",System.Convert.ToInt32( BackColor.R));
            sqlcmd.ParametersAddWithValue("@G", System.Convert.ToInt32(BackColor.G));
            sqlcmd.ParametersAddWithValue("@B", System.Convert.ToInt32(BackColor.B));
            msqlite.InsertIntoSQLiteCmdList(sqlcmd);

        }
    }
}
