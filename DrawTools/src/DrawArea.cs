using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DrawTools
{
    /// <summary>
    /// Most public members pass straight through to drawAreaDoc or its GraphicsList. The control
    /// itself handles input routing, buffer painting, the mode string, and the look of default
    /// vote, election, rating, sign-in and projection buttons.
    /// </summary>
    public class DrawArea : UserControl
    {
        /// <summary>
        /// Index into tools for every mouse event. Initialize sets it to Pointer, the Alt handling
        /// in DrawArea_KeyDown switches it between Drag and Pointer, and MouseDown forces it back
        /// to Pointer when it refuses a unit rectangle.
        /// </summary>
        private DrawToolType activeTool;
        /// <summary>
        /// Null until Initialize runs. The mouse handlers index it with no check, so mouse input
        /// must not arrive before Initialize has filled it.
        /// </summary>
        private DrawTool[] tools;
        /// <summary>
        /// Public, and created in the constructor before the refresh task starts. Almost every
        /// member here dereferences it, and its GraphicsList holds the buttons, units, hosts and
        /// volume objects that the meeting handlers change.
        /// </summary>
        public DrawAreaDoc drawAreaDoc;
        /// <summary>
        /// Written only through the Owner setter, which ignores null. MouseDown, OnChangetype,
        /// DrawArea_KeyDown and the projecting branch of OnBufGraphics read it without a null test,
        /// so those paths need an owner to have been set.
        /// </summary>
        private PageDrawFrom owner;
        /// <summary>
        /// Created in Initialize over the document's GraphicsList. CanUndo and CanRedo test it for
        /// null, but AddCommandToHistory, ClearHistory, Undo and Redo call it directly, so those
        /// require Initialize first.
        /// </summary>
        private UndoManager undoManager;
        /// <summary>
        /// Last mouse position in image coordinates, set on every mouse move. The paste menu uses
        /// it as the paste position.
        /// </summary>
        private PointF PastePoint;

        public ContextMenuStrip contextMenu;
        private ToolStripMenuItem CopyToolStripMenuItem;
        private ToolStripMenuItem PasteToolStripMenuItem;
        private ToolStripMenuItem DelToolStripMenuItem;
        private ToolStripMenuItem AlignToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem ValignToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem addHSpaceToolStripMenuItem;
        private ToolStripMenuItem reduceHSpaceToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem equqlHSpaceToolStripMenuItem;
        private ToolStripMenuItem addVSpaceToolStripMenuItem;
        private ToolStripMenuItem reduceVSpaceToolStripMenuItem;
        private ToolStripMenuItem smartCopyToolStripMenuItem;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        public Panel sbPanel;
        private ToolStripMenuItem equalVSpaceToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem moveToTopToolStripMenuItem;
        private ToolStripMenuItem moveToBackToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem arcToolStripMenuItem;
        private ToolStripMenuItem upArcToolStripMenuItem;
        private ToolStripMenuItem downArcToolStripMenuItem;
        private ToolStripMenuItem leftArcToolStripMenuItem;
        private ToolStripMenuItem rightArcToolStripMenuItem;
        private ToolStripMenuItem resizeToolStripMenuItem;
        private ToolStripMenuItem toolStripMenu_Meeting;
        public HScrollBar sbHoriz;
        public VScrollBar sbVert;

        /// <summary>
        /// Singleton fetched once, when the field initialises. Its CurMeet is read by the
        /// unit-rectangle check, when projection starts or ends, and on every CurVoteMode write.
        /// Its MainFrm is used to place the voting-result dialog.
        /// </summary>
        private Code.RootNodeSingle m_RootNodeSingle = Code.RootNodeSingle.GetInstance();
        public Color backGroudColor = Color.White;
        public bool isLoadBackgroudImage = false;
        /// <summary>
        /// Mode that was active before IC sign-in began, restored when it ends.
        /// </summary>
        public string markICSignBeforeMode = "";
        /// <summary>
        /// Last volume batch applied, used to skip repeats. It starts empty so the first real batch
        /// is never skipped.
        /// </summary>
        private string[] markVolume = new string[0];
        /// <summary>
        /// Current mode string, "会议" until something changes it. Write it through CurVoteMode so
        /// the meeting copy stays in step.
        /// </summary>
        private string curVoteMode = "会议";
        /// <summary>
        /// True while an Alt press has switched the tool to Drag. It lets DrawArea_KeyDown change
        /// the tool once on press and once on release, rather than on every repeated key event.
        /// </summary>
        private bool isDrag = false;

        /// <summary>
        /// Container that owns the context menu created in InitializeComponent; the Dispose
        /// override releases it when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only the menu, its texts, the document and the redraw task are set up here. The paint
        /// styles, the tool array and the undo manager wait for Initialize, which the owner has to
        /// call after construction.
        /// </summary>
        public DrawArea()
        {
            InitializeComponent();
            // Must run after InitializeComponent, since it writes into contextMenu items that only
            // exist once the menu is built.
            refreshLangaue();
            this.SuspendLayout();
            this.ResumeLayout(false);
            // AutoScroll lets WinForms show its own scroll bars when child controls extend past
            // the client area. The sbHoriz and sbVert bars built in InitializeComponent start
            // hidden.
            this.AutoScroll = true;
            // The document must exist before the refresh task starts, because TimerRefresh reaches
            // drawAreaDoc through Refresh and OnBufGraphics.
            drawAreaDoc = new DrawAreaDoc(this);
            // LongRunning asks the scheduler for a dedicated thread instead of a pool thread. That
            // suits a loop that sleeps repeatedly and only returns once the control has been
            // detached for 10 s.
            Task.Factory.StartNew(() =>
            {
                TimerRefresh();
            }, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Runs for the control's lifetime on a long-running task started by the constructor. It
        /// registers Refresh in the shared redraw list, then loops until the control has had no
        /// parent for 10 s, when it disposes the control if needed and removes the entry. While
        /// the control has a parent, it redraws every 500 ms, but only when someone is speaking,
        /// projection is off, and the parent form's title matches the current topic. Refresh is
        /// marshalled from this worker thread onto the UI thread.
        /// </summary>
        private void TimerRefresh()
        {
            // The same delegate instance is added now and removed on exit, so Remove finds exactly
            // the entry that Add put in. Other code holding the shared list can invoke it to
            // redraw this area.
            Code.Common.RefreshDrawing refreshDrawing = new Code.Common.RefreshDrawing(Refresh);
            Code.Common.RefreshDrawingList.Add(refreshDrawing);
            // Counts consecutive 100 ms sleeps without a parent; 100 of them make up the 10 s
            // limit.
            int detachedTicks = 0;
            while (true)
            {
                // Having a parent means the area is still placed on a form. The detached countdown
                // in the else branch runs only while Parent is null.
                if (this.Parent != null)
                {
                    // A timed redraw needs at least one entry in Code.Common.SpeakingList and
                    // Code.Common.ProjectionState false. If either fails, the loop only sleeps 500
                    // ms and checks again.
                    if (Code.Common.SpeakingList.Count() > 0 && !Code.Common.ProjectionState)
                    {
                        // The parent is cast to Code.BDigForm and its Text is compared with the
                        // current topic name. Only the area on the topic's form redraws from this
                        // loop; areas on other forms keep sleeping.
                        if ((this.Parent as Code.BDigForm).Text == Code.Common.CurrentTopicStringName)
                        {
                            // TimerTaskTrigger is raised before every timed redraw. This method
                            // never clears it.
                            Code.Common.TimerTaskTrigger = true;
                            // Invoke needs a live window handle, so the call is skipped before the
                            // handle exists or after disposal. Invoke blocks this worker until
                            // Refresh has finished on the UI thread, so redraws started from this
                            // loop never overlap one another.
                            if (this.IsHandleCreated && !this.IsDisposed)
                                this.Invoke(new Action(Refresh));
                        }
                    }
                    // Any pass with a parent resets the count. Only 10 s of continuous detachment
                    // ends the loop; a control that is re-parented in between starts counting from
                    // zero again.
                    detachedTicks = 0;
                    Thread.Sleep(500);
                }
                else
                {
                    Thread.Sleep(100);
                    detachedTicks++;
                    // The method returns right after this test passes, so the count never goes
                    // beyond 100 and this block runs once at most.
                    if (detachedTicks == 100)
                    {
                        if (!this.IsDisposed)
                        {
                            // base.Dispose() runs the Component disposal, which calls the
                            // Dispose(bool) override below with true and so also releases
                            // components and the context menu.
                            base.Dispose();
                        }
                        // Removing the entry stops code that walks the shared list from calling
                        // Refresh on this control after it has been disposed.
                        Code.Common.RefreshDrawingList.Remove(refreshDrawing);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The item indexes follow the AddRange order in InitializeComponent. Separators sit at 4,
        /// 8, 12, 17 and 20 and are skipped. Inserting, removing or reordering a menu item shifts
        /// every later index, so text lands on the wrong entry.
        /// </summary>
        public void refreshLangaue()
        {
            // Item 0 is smartCopyToolStripMenuItem, so the "fast copy" key labels smart copy.
            // Items 1 to 3 are copy, paste and delete, in that order.
            contextMenu.Items[0].Text = Code.LanguageHelper.get("draw_area_fast_copy");
            contextMenu.Items[1].Text = Code.LanguageHelper.get("draw_area_copy");
            contextMenu.Items[2].Text = Code.LanguageHelper.get("draw_area_past");
            contextMenu.Items[3].Text = Code.LanguageHelper.get("draw_area_delete");
            contextMenu.Items[5].Text = Code.LanguageHelper.get("draw_area_move_top");
            contextMenu.Items[6].Text = Code.LanguageHelper.get("draw_area_move_bottom");
            // Item 7 is arcToolStripMenuItem; its dropdown entries get their own texts at the end
            // of this method.
            contextMenu.Items[7].Text = Code.LanguageHelper.get("draw_area_arc");
            // Items 9 to 11 are resize, horizontal align and vertical align. Items 13 to 16 are
            // add and reduce horizontal spacing, then add and reduce vertical spacing.
            contextMenu.Items[9].Text = Code.LanguageHelper.get("draw_area_edit_size");
            contextMenu.Items[10].Text = Code.LanguageHelper.get("draw_area_ha");
            contextMenu.Items[11].Text = Code.LanguageHelper.get("draw_area_va");
            contextMenu.Items[13].Text = Code.LanguageHelper.get("draw_area_inc_h_margin");
            contextMenu.Items[14].Text = Code.LanguageHelper.get("draw_area_dec_h_margin");
            contextMenu.Items[15].Text = Code.LanguageHelper.get("draw_area_inc_v_margin");
            contextMenu.Items[16].Text = Code.LanguageHelper.get("draw_area_dec_v_margin");
            // Item 18 is equalVSpaceToolStripMenuItem and item 19 is equqlHSpaceToolStripMenuItem,
            // so the vertical key is written first.
            contextMenu.Items[18].Text = Code.LanguageHelper.get("draw_area_eq_v_margin");
            contextMenu.Items[19].Text = Code.LanguageHelper.get("draw_area_eq_h_margin");
            // Item 21 is toolStripMenu_Meeting and item 22 is selectAllToolStripMenuItem, the last
            // entry in the menu.
            contextMenu.Items[21].Text = Code.LanguageHelper.get("draw_area_meet_mode");
            contextMenu.Items[22].Text = Code.LanguageHelper.get("draw_area_select_all");

            // The arc submenu is filled in the order up, down, right, left. Its dropdown indexes 0
            // to 3 follow that order.
            ToolStripMenuItem arcItem = contextMenu.Items[7] as ToolStripMenuItem;
            // Only Text values are rewritten, so the method can run again after a language change
            // without touching handlers, shortcuts or visibility.
            arcItem.DropDownItems[0].Text = Code.LanguageHelper.get("draw_area_arc_top");
            arcItem.DropDownItems[1].Text = Code.LanguageHelper.get("draw_area_arc_bottom");
            arcItem.DropDownItems[2].Text = Code.LanguageHelper.get("draw_area_arc_right");
            arcItem.DropDownItems[3].Text = Code.LanguageHelper.get("draw_area_arc_left");
        }

        /// <summary>
        /// Reads and writes the title on drawAreaDoc directly. The control keeps no copy, so the
        /// value always matches what the document holds.
        /// </summary>
        public string TitleName
        {
            get { return drawAreaDoc.Title; }
            set { drawAreaDoc.Title = value; }
        }

        /// <summary>
        /// No range check is made. A value at or above NumberOfDrawTools would leave the tools
        /// index in the mouse handlers out of range.
        /// </summary>
        public DrawToolType ActiveTool
        {
            get { return activeTool; }
            set { activeTool = value; }
        }

        /// <summary>
        /// A null assignment is ignored, so the previous owner stays in place.
        /// </summary>
        public PageDrawFrom Owner
        {
            // Returns the last non-null owner assigned, or null if none has been set yet.
            get { return owner; }
            set
            {
                if (value != null)
                    owner = value;
            }
        }

        /// <summary>
        /// Must run before any mouse, key or undo call, because the tool array and undo manager are
        /// created only here. The undo history wraps the document's GraphicsList. Each tool is
        /// stored at the index of its enum value.
        /// </summary>
        public void Initialize(PageDrawFrom owner)
        {
            // UserPaint and AllPaintingInWmPaint make WinForms skip background erasing and leave
            // all painting to the Paint handler, which only copies the form's buffer.
            // OptimizedDoubleBuffer adds the control's own buffering on top.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Assigning through the property means a null owner here leaves any earlier owner in
            // place.
            Owner = owner;
            // Every call to Initialize resets the tool to Pointer, whatever was active before.
            activeTool = DrawToolType.Pointer;
            // The manager is handed the GraphicsList object that the document holds at this
            // moment.
            undoManager = new UndoManager(drawAreaDoc.GraphicsList);

            // The array length is NumberOfDrawTools, which is 18. The assignments below fill each
            // slot from 0 to 17, so every DrawToolType value except the count itself has a tool.
            tools = new DrawTool[(int)DrawToolType.NumberOfDrawTools];
            tools[(int)DrawToolType.Pointer] = new ToolPointer();
            tools[(int)DrawToolType.Rectangle] = new ToolRectangle();
            tools[(int)DrawToolType.Drag] = new ToolDrag();
            tools[(int)DrawToolType.ZoomSelection] = new ToolZoomSelection();
            tools[(int)DrawToolType.Text] = new ToolText();
            tools[(int)DrawToolType.TextDynamic] = new ToolTextDynamic();
            tools[(int)DrawToolType.Host] = new ToolHost();
            tools[(int)DrawToolType.Title] = new ToolTitle();
            tools[(int)DrawToolType.Pie] = new ToolPie();
            tools[(int)DrawToolType.Histogram] = new ToolHistogram();
            tools[(int)DrawToolType.Button] = new ToolButton();
            tools[(int)DrawToolType.ImageDynamic] = new ToolImageDynamic();
            tools[(int)DrawToolType.Image] = new ToolImage();
            tools[(int)DrawToolType.Volume] = new ToolVolume();
            tools[(int)DrawToolType.BeepBtn] = new ToolBeepBtn();
            // The template tool receives a Graphics from CreateGraphics, so the control's handle
            // must already exist at this point.
            tools[(int)DrawToolType.Template] = new ToolTemplate(this.CreateGraphics());
            tools[(int)DrawToolType.SpeakCtrl] = new ToolSpeakCtrl();
            tools[(int)DrawToolType.ApplyList] = new ToolApplyList();

            // Fitting to the screen comes last, after the tools and the undo manager exist.
            drawAreaDoc.OnFitToScreen();
        }

        /// <summary>
        /// The unit rectangle tool is refused while the meeting has a connection, and the tool
        /// falls back to Pointer. Any tool other than Pointer marks the main form unsaved as soon
        /// as the button goes down.
        /// </summary>
        public void DrawArea_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left and right buttons do anything here. Middle and extra buttons are
            // ignored.
            if (e.Button == MouseButtons.Left)
            {
                // The refusal is checked before the tool sees the press, so no rectangle is
                // started at all. CurMeet must be non-null for ExistConnecton to be called.
                if (activeTool == DrawToolType.Rectangle && m_RootNodeSingle.CurMeet.ExistConnecton())
                {
                    MessageBox.Show(Code.LanguageHelper.get("draw_area_no_allow_add_unit_connect"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    activeTool = DrawToolType.Pointer;
                    return;
                }

                // The tool gets this control and the raw event, and does its own hit-testing,
                // selection or object creation.
                tools[(int)activeTool].OnMouseDown(this, e);
                if (activeTool != DrawToolType.Pointer)
                {
                    // Owner and its root node must be set. The unsaved flag is cleared on any
                    // non-Pointer press, even if the tool then changes nothing.
                    Owner.m_RootNode.MainFrm.IsSave = false;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right click only sets the menu item states and hands the event to the
                // document; no tool sees it.
                OnContextMenu(e);
            }
        }

        private void DrawArea_MouseMove(object sender, MouseEventArgs e)
        {
            // Any exception during the move is dropped, so mouse tracking never throws out of the
            // event.
            try
            {
                // Converts the mouse position into image coordinates for status display and
                // paste-at-cursor. Example: bounding box X = 100, width 500, image width 1000,
                // mouse X = 350 gives (350 − 100) × 1000 / 500 = 500. Y is mapped the same way
                // using heights.
                if (drawAreaDoc.Image != null)
                {
                    // PastePoint is refreshed only while an image is loaded. With no image, the
                    // paste position stays at the last mapped point, or at the origin if none was
                    // ever mapped.
                    PastePoint = new PointF(
                        (e.X - drawAreaDoc.drawing.BoundingBox.X) * drawAreaDoc.Image.Width / drawAreaDoc.drawing.BoundingBox.Width,
                        (float)((e.Y - drawAreaDoc.drawing.BoundingBox.Y) * drawAreaDoc.Image.Height / drawAreaDoc.drawing.BoundingBox.Height));
                    // The status bar shows the mapped image point, not the raw control
                    // coordinates.
                    Code.DataInfo.Showinfo._showinf.OnSetMainStatusBarLabel("Location", PastePoint.ToString());
                }

                // Only moves with the left button held reach the tool, which is how drags and
                // rubber-band selections get their updates.
                if (e.Button == MouseButtons.Left)
                {
                    tools[(int)activeTool].OnMouseMove(this, e);
                }
                else
                {
                    // Any move without the left button resets the cursor. A cursor that a tool set
                    // during a drag does not outlast the button release.
                    this.Cursor = Cursors.Default;
                }
            }
            catch
            {
            }
        }

        private void DrawArea_MouseUp(object sender, MouseEventArgs e)
        {
            // A right-button release is not forwarded; only the left button completes a tool
            // action.
            if (e.Button == MouseButtons.Left)
            {
                tools[(int)activeTool].OnMouseUp(this, e);
            }
        }

        private void DrawArea_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Forwarded for any button, including right; the document decides what a double-click
            // does.
            drawAreaDoc.OnDoubleClick(sender, e);
        }

        /// <summary>
        /// Redraws only when the parent form is the current topic, the first tab in TabSequential,
        /// or SkipLevelSaving is set. SkipLevelSaving is a one-shot flag: it is cleared after the
        /// first redraw it allows. Without a parent, nothing happens.
        /// </summary>
        public override void Refresh()
        {
            // Refresh is overridden, so every caller (the timer loop, Undo, Redo, menu and message
            // handlers) passes through this gate instead of the default WinForms repaint.
            if (this.Parent != null)
            {
                // With an empty TabSequential the first tab stays "", so a parent whose Text is
                // empty also passes the check below.
                string firstTab = "";
                if (Code.Common.TabSequential.Count > 0)
                {
                    firstTab = Code.Common.TabSequential[0];
                }

                // The parent is taken as a Code.BDigForm. Its Text is the page name compared with
                // the current topic and the first tab.
                string parentText = (this.Parent as Code.BDigForm).Text;
                if (parentText == Code.Common.CurrentTopicStringName || parentText == firstTab || Code.Common.SkipLevelSaving)
                {
                    // Draws into the parent's buffer and then repaints; the document's contents
                    // reach the screen only through this call.
                    OnBufGraphics();
                    // Pumps pending window messages so the repaint shows before this call returns.
                    Application.DoEvents();
                    // The flag is cleared after every allowed redraw, not only the one it enabled.
                    // A flag set just before a topic-page redraw is consumed by that redraw.
                    Code.Common.SkipLevelSaving = false;
                }
            }
        }

        public void disp()
        {
        }

        /// <summary>
        /// Widens the shared MinMicID/MaxMicID range to cover every unit on this page. It only ever
        /// widens, so an ID removed from the page still keeps the old bounds. A unit without an
        /// entry in Common.ListUnitPermissions gets one with every right "0".
        /// </summary>
        private void refreshBottomTipLanguae()
        {
            // Reads the document's internal graphicsList field directly and runs on every
            // OnBufGraphics, so the shared range and permission list are updated on each redraw.
            // Example: with MinMicID 5 and MaxMicID 10, units 3 and 12 widen the range to 3 to 12.
            foreach (DrawObject drawObject in drawAreaDoc.graphicsList.graphicsList)
            {
                if (drawObject is DrawRectangle)
                {
                    // Exists scans the whole permission list for each unit, so the work grows with
                    // units times entries. A unit that is already listed is not touched again.
                    if (!Code.Common.ListUnitPermissions.Exists(item => item.Unit_ID == drawObject.MicID))
                        Code.Common.ListUnitPermissions.Add(new Code.PersonnelPermissionInformation { Unit_ID = drawObject.MicID });
                    if (drawObject.MicID < Code.Common.MinMicID)
                        Code.Common.MinMicID = drawObject.MicID;
                    if (drawObject.MicID > Code.Common.MaxMicID)
                        Code.Common.MaxMicID = drawObject.MicID;
                }
            }
        }

        /// <summary>
        /// Only copies the off-screen buffer to the window; all drawing happens in OnBufGraphics.
        /// No buffer yet means nothing is painted.
        /// </summary>
        private void DrawArea_Paint(object sender, PaintEventArgs e)
        {
            // The same lock guards drawing in OnBufGraphics, so Render cannot copy a buffer while
            // it is being cleared or drawn.
            lock (Code.Common.PAIN_LOCKER)
            {
                // Paint expects a Code.BDigForm parent that holds the buffers. Before
                // DrawArea_Resize has allocated them, BuffGraphics is null and nothing is copied.
                Code.BDigForm form = this.Parent as Code.BDigForm;
                if (form.BuffGraphics != null)
                {
                    if (e.Graphics == null)
                        return;
                    // Render copies the whole buffer to the window's Graphics; all actual drawing
                    // happened earlier, in OnBufGraphics.
                    form.BuffGraphics.Render(e.Graphics);
                }
            }
        }

        public void OnBufGraphics()
        {
            // Without a parent, neither drawing nor projection handling runs.
            if (this.Parent == null)
                return;

            Code.BDigForm form = this.Parent as Code.BDigForm;
            // A null buffer, meaning no resize has allocated one yet, skips drawing but still runs
            // the projection code below.
            if (form.BuffGraphics != null)
            {
                // Runs before painting, so the MicID range and permission list are current for
                // anything the document draws in this pass.
                refreshBottomTipLanguae();
                // A new brush is made on each redraw. Gray or white depends only on
                // Code.Common.FullScreenStatus.
                SolidBrush backBrush = null;
                // Gray surround in the normal window, white in full-screen mode. The whole control
                // area is cleared before the document paints over it.
                if (!Code.Common.FullScreenStatus)
                {
                    backBrush = new SolidBrush(Color.Gray);
                }
                else
                {
                    backBrush = new SolidBrush(Color.White);
                }

                // Shares PAIN_LOCKER with DrawArea_Paint, so the buffer is never rendered while it
                // is half cleared or half drawn.
                lock (Code.Common.PAIN_LOCKER)
                {
                    // Fills from (0, 0) at the control's size, which covers the buffer that
                    // DrawArea_Resize allocated at that same size.
                    form.BuffGraphics.Graphics.FillRectangle(backBrush, 0, 0, this.Width, this.Height);
                    // The document paints its objects into the same buffer and gets the control
                    // size for its own scaling and layout.
                    drawAreaDoc.OnPaint(form.BuffGraphics, this.Size);
                }
                // Invalidates and repaints the control. That raises Paint, which copies the filled
                // buffer to the screen.
                base.Refresh();
            }

            // Mirroring to a second screen. The projection form is shown only when more than one
            // screen exists. It goes onto whichever screen is not listed first as primary: if
            // screens[0] is primary it uses screens[1], otherwise screens[0]. With a single screen
            // the projection form is hidden and both shared projection flags are cleared.
            bool projecting = form.ProjectionState;

            // The decision uses the form's own ProjectionState, while the branches below write
            // Code.Common.ProjectionState. These are separate flags.
            if (projecting)
            {
                // With no projection form on the root node, the projecting branch does nothing.
                if (owner.m_RootNode.FrmProjection != null)
                {
                    Screen[] screens = Screen.AllScreens;
                    FrmProjection projection = owner.m_RootNode.FrmProjection as FrmProjection;
                    if (screens.Length > 1)
                    {
                        ((Control)owner.m_RootNode.MainFrm).Invoke(new EventHandler((s, args) =>
                        {
                            // Runs on the main form's thread through Invoke, and the calling
                            // thread waits until it returns before the projection form is set up.
                            owner.m_RootNode.MainFrm.ProjectControlButton(false, true);
                        }));
                        // The projection form receives this area so it can draw the same content
                        // on the second screen.
                        projection.SetGraphicslist(this);
                        // The form is shown first and then moved. The Location set below decides
                        // which screen the maximised window fills.
                        projection.Show();
                        (form.m_RootNode.FrmProjection as FrmProjection).StartPosition = FormStartPosition.CenterScreen;
                        // Example: with screens[0] primary, the form goes to the top-left of
                        // screens[1]. With three screens, only the first two are considered.
                        if (screens[0].Primary)
                        {
                            projection.Location = new Point(screens[1].Bounds.Left, screens[1].Bounds.Top);
                        }
                        else
                        {
                            projection.Location = new Point(screens[0].Bounds.Left, screens[0].Bounds.Top);
                        }
                        // Maximising after the move makes the window fill the chosen screen
                        // instead of the one it first appeared on.
                        projection.WindowState = FormWindowState.Maximized;
                        projection.Refresh();
                        // Set on each projecting redraw while more than one screen exists. Because
                        // TimerRefresh redraws only when this flag is false, timed redraws stop
                        // while projection runs.
                        Code.Common.ProjectionState = true;
                    }
                    else
                    {
                        // With a single screen, the projection form is hidden even though the
                        // form's ProjectionState was set.
                        projection.Hide();
                        Code.Common.FirstTimeOrNot = false;
                        Code.Common.ProjectionState = false;
                    }
                }
            }
            else
            {
                // When not projecting, an existing projection form is still refreshed if two or
                // more screens exist. Only this branch tests owner for null.
                if (owner != null && owner.m_RootNode.FrmProjection != null && Screen.AllScreens != null && Screen.AllScreens.Length > 1)
                {
                    (owner.m_RootNode.FrmProjection as FrmProjection).Refresh();
                }
            }
        }

        /// <summary>
        /// Requires Initialize, since undoManager is created there.
        /// </summary>
        public void AddCommandToHistory(Command command)
        {
            undoManager.AddCommandToHistory(command);
        }

        public void ClearHistory()
        {
            // Same requirement as AddCommandToHistory; the history is cleared through the manager.
            undoManager.ClearHistory();
        }

        /// <summary>
        /// Redraws after undoing so the restored objects show at once.
        /// </summary>
        public void Undo()
        {
            // The manager receives this area so the undone command can act on it.
            undoManager.Undo(this);
            Refresh();
        }

        public void Redo()
        {
            // The manager gets this area, then the area redraws through the Refresh gate. If the
            // parent is neither the current topic nor the first tab, the redone state is not drawn
            // yet.
            undoManager.Redo(this);
            Refresh();
        }

        /// <summary>
        /// False until Initialize has created the undo manager.
        /// </summary>
        public bool CanUndo
        {
            get
            {
                if (undoManager != null)
                    return undoManager.CanUndo;
                return false;
            }
        }

        /// <summary>
        /// False until Initialize has created the undo manager.
        /// </summary>
        public bool CanRedo
        {
            get
            {
                if (undoManager != null)
                    return undoManager.CanRedo;
                return false;
            }
        }

        /// <summary>
        /// msg carries per-unit flags as '0'/'1' characters. Index 7 is the role: '0' marks a
        /// representative, '1' a chairman, and the two are mutually exclusive. Index 6 is the
        /// microphone flag, index 5 voting, index 4 desktop. Any other character leaves that flag
        /// unchanged. Only the first unit with MicID == num is updated.
        /// </summary>
        public void OnMickFunc(string msg, int num)
        {
            try
            {
                // Example: msg "00001011" turns desktop on (index 4 is '1'), voting off (index 5
                // is '0'), microphone on (index 6 is '1'), and makes the unit chairman (index 7 is
                // '1'). Characters 0 to 3 are never read.
                for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
                {
                    // Units are matched by type and MicID. A message for a MicID that is not on
                    // this page changes nothing and raises no error.
                    if (drawAreaDoc.GraphicsList[i] is DrawRectangle && drawAreaDoc.GraphicsList[i].MicID == num)
                    {
                        DrawRectangle unit = (DrawRectangle)drawAreaDoc.GraphicsList[i];
                        // Index 7 is read first, so a message shorter than 8 characters throws
                        // here before any flag changes. The catch swallows the exception.
                        if (msg[7] == '0')
                        {
                            unit.Isrepresent = true;
                            unit.Ischairman = false;
                        }
                        else if (msg[7] == '1')
                        {
                            unit.Ischairman = true;
                            unit.Isrepresent = false;
                        }

                        if (msg[6] == '0')
                            unit.IsMick = false;
                        else if (msg[6] == '1')
                            unit.IsMick = true;

                        if (msg[5] == '0')
                            unit.IsVote = false;
                        else if (msg[5] == '1')
                            unit.IsVote = true;

                        if (msg[4] == '0')
                            unit.Isdesktop = false;
                        else if (msg[4] == '1')
                            unit.Isdesktop = true;

                        // Leaving the loop here means a second unit with the same MicID is never
                        // checked.
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// msg must be at least 4 characters, or Substring throws. Projection messages carry an ID
        /// after a colon, as in "开始投影:&lt;id&gt;". That ID is parsed here and int.Parse throws if
        /// it is missing or not a number.
        /// </summary>
        public void OnVoteStatis(string msg)
        {
            // The prefix tests run before both switches. A projection message carries its ":id"
            // suffix, so it matches no switch case below and is handled only by StartProject or
            // EndProject.
            if (msg.Substring(0, 4) == "开始投影")
            {
                // Only the second colon-separated part is used. Example: "开始投影:12" gives parts[1]
                // = "12" and calls StartProject(12); any later parts are ignored.
                string[] parts = msg.Split(':');
                StartProject(int.Parse(parts[1]));
            }
            // The two prefix tests are separate ifs, but a message cannot begin with both
            // four-character prefixes, so at most one of them runs.
            if (msg.Substring(0, 4) == "结束投影")
            {
                string[] parts = msg.Split(':');
                EndProject(int.Parse(parts[1]));
            }

            // Every start of voting, election or rating, whether local or host-driven, zeroes the
            // five shared weights before the mode-specific handler runs.
            switch (msg)
            {
                case "开始选举":
                case "开始投票":
                case "开始评级":
                case "HostStartVote":
                case "HostStartElection":
                case "HostStartRating":
                    // The weights are zeroed before the mode handler runs, so the handler and
                    // later statistics start from zero.
                    Code.Common.One_weight = 0;
                    Code.Common.Two_weight = 0;
                    Code.Common.Three_weight = 0;
                    Code.Common.Four_weight = 0;
                    Code.Common.Five_weight = 0;
                    break;
            }

            // Handlers without the Host prefix touch only buttons of the last discussion and also
            // set DrawHost panel flags. The Host variants apply to every default button regardless
            // of discussion.
            switch (msg)
            {
                // These handlers only change button and host objects and do not redraw. The
                // changes appear on the next Refresh.
                case "开始投票":
                    EnterVote();
                    break;
                case "结束投票":
                    EndVote();
                    break;
                case "退出投票":
                    QuitVote();
                    break;
                case "开始选举":
                    EnterElection();
                    break;
                case "结束选举":
                    EndSelection();
                    break;
                case "退出选举":
                    QuitElection();
                    break;
                case "开始评级":
                    EnterRating();
                    break;
                case "结束评级":
                    EndRating();
                    break;
                case "退出评级":
                    QuitRating();
                    break;
                case "开始签到":
                    EnterSign();
                    break;
                case "结束签到":
                    EndSign();
                    break;
                case "开始投影":
                    break;
                case "结束投影":
                    break;
                case "HostStartVote":
                    HostEnterVote();
                    break;
                case "HostEndVote":
                    HostEndVote();
                    break;
                case "HostQuitVote":
                    HostQuitVote();
                    break;
                case "HostStartElection":
                    HostEnterElection();
                    break;
                case "HostEndElection":
                    HostEndElection();
                    break;
                case "HostQuitElection":
                    HostQuitElection();
                    break;
                case "HostStartRating":
                    HostEnterRating();
                    break;
                case "HostEndRating":
                    HostEndRating();
                    break;
                case "HostQuitRating":
                    HostQuitRating();
                    break;
                case "HostStartSign":
                    HostEnterSign();
                    break;
                case "HostEndSign":
                    HostEndSign();
                    break;
            }
        }

        /// <summary>
        /// CurVoteMode is read at call time and passed along with the five counts and the optional
        /// flag.
        /// </summary>
        public void OnUpdeStatis(int one, int two, int three, int four, int five, bool is_CurrentRe = false)
        {
            drawAreaDoc.GraphicsList.OnUpdeStatis(one, two, three, four, five, CurVoteMode, is_CurrentRe);
        }

        public void OnUpdateRectangle(int id, string name, string position, string sex, string oldInfo)
        {
            drawAreaDoc.GraphicsList.OnUpdateRectangle(id, name, position, sex, oldInfo);
        }

        /// <summary>
        /// Sends name and position to every unit that has both set; units missing either are
        /// skipped. updatacount is added to the caller's value, not reset, and the same total is
        /// returned. The microphone ID is sent as 4 hex digits.
        /// </summary>
        public int OnUpdateDestCard(ref int updatacount)
        {
            // Objects are picked by Type "Rect" and then cast to DrawRectangle.
            DrawRectangle unit = null;
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i].Type == "Rect")
                {
                    unit = (DrawRectangle)drawAreaDoc.GraphicsList[i];
                    // Example: updatacount is 2 on entry and three units have both name and
                    // position set, so both the variable and the return value end at 5.
                    if (!string.IsNullOrEmpty(unit.personName) && !string.IsNullOrEmpty(unit.position))
                    {
                        string micHex = NetCommunicate.ConverHex.ConverToHex(4, unit.MicID);
                        string nameHex = NetCommunicate.ConverHex.ConverToGBK(unit.personName);
                        string positionHex = NetCommunicate.ConverHex.ConverToGBK(unit.position);
                        // With no current meeting, the ?. skips the send, but the count below
                        // still increases for that unit.
                        Owner.m_RootNode.CurMeet?.SendAll(NetCommunicate.ProtocolAssembly.UpdateNameOffice(micHex, nameHex, positionHex));
                        updatacount = updatacount + 1;
                    }
                }
            }
            return updatacount;
        }

        /// <summary>
        /// Appends each unit's MicID followed by a comma to the caller's string, leaving a trailing
        /// comma. Example: "" with units 3 and 7 gives "3,7,".
        /// </summary>
        public string Ongetids(ref string idlst)
        {
            DrawRectangle unit = null;
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i].Type == "Rect")
                {
                    unit = (DrawRectangle)drawAreaDoc.GraphicsList[i];
                    // Each append builds a new string. The caller's variable gets the result
                    // through ref and also as the return value.
                    idlst = idlst + unit.MicID.ToString() + ",";
                }
            }
            return idlst;
        }

        public void OnUpdeDynamicText(int one, int two, int three, int four, int five, int people)
        {
            drawAreaDoc.GraphicsList.OnUpdeDynamicText(one, two, three, four, five, CurVoteMode, people);
        }

        public void OnUpdeDynamicText2(int one, int two, int three, int four, int five)
        {
            drawAreaDoc.GraphicsList.OnUpdeDynamicText2(one, two, three, four, five, CurVoteMode);
            // Unlike OnUpdeDynamicText, this variant redraws right after updating the list.
            Refresh();
        }

        internal void SetButtonPageName(string oldName, string newName)
        {
            drawAreaDoc.GraphicsList.SetButtonPageName(oldName, newName);
        }

        public void OnSendPicture(Bitmap image)
        {
            // The picture is handed to the list, then the area redraws through the Refresh gate.
            drawAreaDoc.GraphicsList.OnSendPicture(image);
            Refresh();
        }

        public int Drawgetmicnum()
        {
            int micNum = drawAreaDoc.GraphicsList.getmicnum();
            return micNum;
        }

        public string MatchUnit(bool isarg, string id_N)
        {
            return drawAreaDoc.GraphicsList.MatchUnit(isarg, id_N);
        }

        public void WaterImage(string id)
        {
            try
            {
                // Any exception from ChangeIma or from the redraw is swallowed, and the caller
                // gets no sign that the change failed.
                drawAreaDoc.GraphicsList.ChangeIma(id);
                Refresh();
            }
            catch (Exception)
            {
            }
        }

        public List<NetCommunicate.ShowData> MikeInfo(List<NetCommunicate.ShowData> mikeList)
        {
            return drawAreaDoc.GraphicsList.GetMikeInfomation(mikeList);
        }

        public List<string> GetStaticTextList()
        {
            return drawAreaDoc.GraphicsList.GetStaticTextList();
        }

        internal void ShowNameOrPosition(bool showName, bool showPos)
        {
            // The display switch is applied and then redrawn, so labels update without waiting for
            // the timer loop.
            drawAreaDoc.GraphicsList.ShowNameOrPosition(showName, showPos);
            Refresh();
        }

        public void MikeTotal()
        {
            drawAreaDoc.GraphicsList.G_mikeTotal();
        }

        public int GetUnitTotal()
        {
            return drawAreaDoc.GraphicsList.GetUnitTotal();
        }

        public void FirstMike(string Msg)
        {
            drawAreaDoc.GraphicsList.FirstState(Msg);
        }

        /// <summary>
        /// "Sign" always switches to "签到". "Vote" switches to "投票" only from the plain "会议" mode,
        /// so other active modes are kept.
        /// </summary>
        public void FirstMode(string Msg)
        {
            // HostMode always runs first, with the raw message. Messages other than "Sign" and
            // "Vote" change nothing else. Example: with mode "在线", "Vote" leaves the mode at "在线".
            drawAreaDoc.GraphicsList.HostMode(Msg);
            if (Msg == "Sign")
            {
                CurVoteMode = "签到";
            }
            else if (Msg == "Vote")
            {
                if (CurVoteMode == "会议")
                {
                    CurVoteMode = "投票";
                }
            }
        }

        public void FirstHostArgs(string msg)
        {
            drawAreaDoc.GraphicsList.FirstHostArgs(msg);
        }

        internal void SetMicNameToDynamicText(bool open, int micId, string name, string sex, bool isMaster)
        {
            drawAreaDoc.GraphicsList.setMicName(open, micId, name, sex, isMaster);
        }

        public void RefreshArea()
        {
            drawAreaDoc.GraphicsList.Onrefresh();
        }

        public void OpenProjectButton(int iD)
        {
            drawAreaDoc.GraphicsList.OpenProjectState(iD);
        }

        public void CloseProjectButton(int Id)
        {
            drawAreaDoc.GraphicsList.CloseProjectState(Id);
        }

        public void IcCardHandle(int id)
        {
            drawAreaDoc.GraphicsList.IcCardMsg(id);
        }

        public int OnHostIsonly()
        {
            return drawAreaDoc.GraphicsList.HostIsonly();
        }

        public int OnApplyListIsonly()
        {
            return drawAreaDoc.GraphicsList.ApplyListIsonly();
        }

        /// <summary>
        /// Leaving the online check always returns the mode to "会议". Entering sets "在线" before the
        /// units are updated, so they see the new mode.
        /// </summary>
        public void OnMiconline(bool flag, string hex)
        {
            if (!flag)
            {
                // exitonlin runs while the mode still holds its old value; the reset to "会议"
                // follows.
                drawAreaDoc.GraphicsList.exitonlin();
                CurVoteMode = "会议";
            }
            else
            {
                CurVoteMode = "在线";
                drawAreaDoc.GraphicsList.MicOn(CurVoteMode, hex);
            }
        }

        /// <summary>
        /// Follows the same mode rules as the hex overload. Only the MicOn call differs: it takes a
        /// single micId and that unit's online flag.
        /// </summary>
        public void OnMiconline(bool flag, int micId, bool online)
        {
            if (!flag)
            {
                drawAreaDoc.GraphicsList.exitonlin();
                CurVoteMode = "会议";
            }
            else
            {
                CurVoteMode = "在线";
                drawAreaDoc.GraphicsList.MicOn(CurVoteMode, micId, online);
            }
        }

        internal void OnUpdatDynamicMeetingInfo(int idx, string text)
        {
            drawAreaDoc.GraphicsList.OnUpdateDynamicMeetingInfo(idx, text);
        }

        internal void OnUpdatDynamicVoteCountdown(string discussion, string text)
        {
            drawAreaDoc.GraphicsList.OnUpdateDynamicTextVoteCountdown(discussion, text);
        }

        /// <summary>
        /// Leaving the breakdown check resets the mode to "会议". Entering keeps the current mode and
        /// redraws.
        /// </summary>
        public void OnBreakdown(bool flag, Dictionary<int, Code.DataInfo.BackSendObj> breakDownMicDict, int checkCount = 0)
        {
            if (!flag)
            {
                // Leaving does not redraw, unlike entering, so the cleared breakdown state shows
                // on the next Refresh.
                drawAreaDoc.GraphicsList.exitcheckbreakdown();
                CurVoteMode = "会议";
            }
            else
            {
                // The current mode is passed unchanged, and checkCount defaults to 0.
                drawAreaDoc.GraphicsList.BreakdownOn(CurVoteMode, breakDownMicDict, checkCount);
                Refresh();
            }
        }

        /// <summary>
        /// Entering IC sign-in remembers the mode in force beforehand, only on the first entry, so
        /// repeat calls do not overwrite it with "ICSign". Leaving restores that mode. If the
        /// remembered mode was "签到", leaving returns early and the IC sign-in state stays as it is.
        /// </summary>
        public void ICSign(bool flag, bool isSign, int micID)
        {
            if (!flag)
            {
                // Example: entering from "投票" stores "投票" and sets "ICSign"; a second entry keeps
                // "投票" stored; leaving calls exiticsign and restores "投票".
                if (markICSignBeforeMode == "签到")
                    return;
                drawAreaDoc.GraphicsList.exiticsign();
                // markICSignBeforeMode is not cleared here, so it still holds this mode until a
                // later entry from another mode overwrites it.
                CurVoteMode = markICSignBeforeMode;
            }
            else
            {
                if (CurVoteMode != "ICSign")
                {
                    markICSignBeforeMode = CurVoteMode;
                }
                CurVoteMode = "ICSign";
                // The list receives the literal "ICSign" mode together with the unit's ID and its
                // sign state.
                drawAreaDoc.GraphicsList.ICSign(CurVoteMode, isSign, micID);
                Refresh();
            }
        }

        public void AutoConnect(string ip)
        {
            drawAreaDoc.GraphicsList.HostConnect(ip);
        }

        /// <summary>
        /// volumes holds 32 hex strings. Master volume objects take channels 0 to 15; the others
        /// take 16 to 31, remapped to 0 to 15. Batches of any other length are ignored. A batch
        /// identical to the previous one is skipped, and the initial empty array never matches, so
        /// the first batch always applies.
        /// </summary>
        public void OnAudioVolume(string ip, string[] volumes)
        {
            // volumes must be non-null, since Length is read first.
            if (volumes.Length != 32)
                return;
            // SequenceEqual compares element by element, so a new array holding equal strings
            // still counts as a repeat.
            if (volumes.SequenceEqual(markVolume))
                return;

            // The field keeps the caller's array reference, not a copy. If the caller changes that
            // array later, the next comparison sees the changed contents.
            markVolume = volumes;
            List<DrawVolume> volumeList = drawAreaDoc.GraphicsList.GetVolumeList();
            if (volumeList != null && volumeList.Count > 0)
            {
                foreach (DrawVolume volume in volumeList)
                {
                    // Example: a non-master object reads channels 16 to 31, and channel 20 is
                    // stored in slot 4.
                    int start = volume.isMaster ? 0 : 16;
                    int end = volume.isMaster ? 16 : 32;
                    for (int channel = start; channel < end; channel++)
                    {
                        // Parsed as base 16, e.g. "1F" gives 31. A non-hex entry throws.
                        int db = Convert.ToInt32(volumes[channel], 16);
                        // end is 16 only for master objects, so this test is equivalent to
                        // isMaster.
                        if (end == 16)
                        {
                            // The value is passed on as a decimal string, so "1F" is stored as
                            // "31".
                            volume.AddDB(channel, db.ToString());
                        }
                        else
                        {
                            volume.AddDB(channel - 16, db.ToString());
                        }
                    }
                    // Each volume object redraws itself once, after all of its channels are set.
                    volume.Refresh();
                }
            }
        }

        public void OnAudioVolume(string ip, string volume)
        {
        }

        public void OnSignalBatch(List<string> signalBatchList)
        {
            // Reads the curVoteMode field directly; it holds the same value that CurVoteMode
            // returns.
            drawAreaDoc.GraphicsList.XinhaoAndBatch(curVoteMode, signalBatchList);
            Refresh();
        }

        public void UpdateApplyList()
        {
            // Redraws only when ApplyListIsonly returns more than zero.
            if (OnApplyListIsonly() > 0)
                Refresh();
        }

        public List<DrawHost> GetHostList()
        {
            return drawAreaDoc.GraphicsList.GetHostList();
        }

        public List<DrawVolume> GetVolumeList()
        {
            return drawAreaDoc.GraphicsList.GetVolumeList();
        }

        /// <summary>
        /// Every mode change is mirrored into the current meeting's currentMod when a meeting
        /// exists.
        /// </summary>
        public string CurVoteMode
        {
            get { return curVoteMode; }
            set
            {
                // The field is written first, so the copy sent to the meeting matches it exactly.
                curVoteMode = value;
                if (m_RootNodeSingle.CurMeet != null)
                    m_RootNodeSingle.CurMeet.currentMod = curVoteMode;
            }
        }

        /// <summary>
        /// The end-of-vote event fires for every mode except "在线" and "故障".
        /// </summary>
        public void OnChangetype(string curVoteMode)
        {
            // The parameter shadows the field of the same name, so curVoteMode here means the
            // argument. Assigning through the property also updates the meeting's currentMod.
            CurVoteMode = curVoteMode;
            // The graphics list is switched only after the new mode is stored.
            drawAreaDoc.GraphicsList.VotingOrSigning(curVoteMode);
            if (curVoteMode != "在线" && curVoteMode != "故障")
            {
                // owner must be set; this raises the owner's end-of-vote handling with the new
                // mode.
                owner.m_MyEvent_EndVodeEvent(curVoteMode);
            }
        }

        public void OnMicAction(string hex)
        {
            // The unit state change carries the current mode, so the list can interpret the
            // message for that mode.
            drawAreaDoc.GraphicsList.UpdateUnitState(hex, CurVoteMode);
        }

        public void OnMicSignAction(int micID)
        {
            // Sign and unsign make the same call and differ only in the final flag: true for sign,
            // false for unsign. "3" is passed as given.
            drawAreaDoc.GraphicsList.UpdateUnitState(micID, "3", CurVoteMode, true);
            // Redraws through the area the document holds, not through this reference.
            drawAreaDoc.drawArea.Refresh();
        }

        public void OnMicUnSignAction(int micID)
        {
            drawAreaDoc.GraphicsList.UpdateUnitState(micID, "3", CurVoteMode, false);
            drawAreaDoc.drawArea.Refresh();
        }

        /// <summary>
        /// hex must be at least 6 characters, because the third test reads six even after a
        /// 4-character match. "FE0100" cannot share a prefix with FE0F or FE11, so at most one
        /// branch acts per message.
        /// </summary>
        public void OnDataRecv(string hex)
        {
            if (hex.Substring(0, 4) == "FE0F")
            {
                // The whole message is passed to waterApply, and the area then redraws.
                drawAreaDoc.GraphicsList.waterApply(hex);
                Refresh();
            }
            else if (hex.Substring(0, 4) == "FE11")
            {
                // MicOn runs with the current mode, then CloseAllMic runs with the same message,
                // then the area redraws.
                drawAreaDoc.GraphicsList.MicOn(CurVoteMode, hex);
                drawAreaDoc.GraphicsList.CloseAllMic(hex);
                Refresh();
            }

            if (hex.Substring(0, 6) == "FE0100")
            {
                drawAreaDoc.GraphicsList.ChangImage();
                Refresh();
            }
        }

        public void EndOfVoteChangeImage()
        {
            drawAreaDoc.GraphicsList.EndVoteChangeImage();
        }

        /// <summary>
        /// Checks results only while the mode is "投票"; otherwise it does nothing.
        /// </summary>
        public void VoteResult()
        {
            // Compares the mode string exactly, so "ICSign" or "在线" skip the check even during a
            // vote.
            if (CurVoteMode == "投票")
            {
                drawAreaDoc.GraphicsList.checkVoteResult();
            }
        }

        public DataTable EndOfVote(string mode)
        {
            // The table is built by the list for the given mode and returned unchanged.
            return drawAreaDoc.GraphicsList.endOfVote(mode);
        }

        public void InitTick()
        {
            // Starts the list's vote handling; no mode change or redraw happens here.
            drawAreaDoc.GraphicsList.StartVote();
        }

        public void OnEnterSign()
        {
            drawAreaDoc.GraphicsList.entersign();
        }

        public void SingleChangeImage(int oldId, int Id)
        {
            drawAreaDoc.GraphicsList.SingleChangeImage(oldId, Id);
        }

        public void SingChangeMicId(int newId, int oldId, string cuinfo)
        {
            drawAreaDoc.GraphicsList.SingChangeMicId(newId, oldId, cuinfo);
        }

        public DataTable EndOfSign()
        {
            return drawAreaDoc.GraphicsList.endOfSign();
        }

        public bool ButtonState()
        {
            return drawAreaDoc.GraphicsList.AllButtonState();
        }

        public bool Hoststate(string mode)
        {
            return drawAreaDoc.GraphicsList.CurMeetHostMode(mode);
        }

        public void OnCbZoomSelectedIndexChanged(ToolStripComboBox cbZoom, object sender, EventArgs e)
        {
            drawAreaDoc.OncbZoomSelectedIndexChanged(cbZoom, sender, e);
        }

        /// <summary>
        /// Smart copy needs more than one selected object. Resize is disabled whenever the
        /// selection contains a button, beep button or speech-control object. With nothing
        /// selected, every selection-based entry is disabled.
        /// </summary>
        private void OnContextMenu(MouseEventArgs e)
        {
            // Resize starts disabled and is re-enabled only by the selection branches below.
            resizeToolStripMenuItem.Enabled = false;
            // Example: with two units and one DrawButton selected, copy, delete, smart copy and
            // both ordering entries are enabled, but resize stays off.
            if (drawAreaDoc.GraphicsList.SelectionCount > 1)
            {
                bool canResize = true;
                foreach (DrawObject selected in drawAreaDoc.GraphicsList.Selection)
                {
                    if (selected is DrawButton || selected is DrawBeepBtn || selected is DrawSpeakCtrl)
                    {
                        canResize = false;
                        break;
                    }
                }
                // Paste and select-all are not changed here, so they keep their designer states in
                // every branch.
                CopyToolStripMenuItem.Enabled = true;
                DelToolStripMenuItem.Enabled = true;
                smartCopyToolStripMenuItem.Enabled = true;
                moveToTopToolStripMenuItem.Enabled = true;
                moveToBackToolStripMenuItem.Enabled = true;
                resizeToolStripMenuItem.Enabled = canResize;
            }
            else if (drawAreaDoc.GraphicsList.SelectionCount == 1)
            {
                bool canResize = true;
                foreach (DrawObject selected in drawAreaDoc.GraphicsList.Selection)
                {
                    if (selected is DrawButton || selected is DrawBeepBtn || selected is DrawSpeakCtrl)
                    {
                        canResize = false;
                        break;
                    }
                }
                CopyToolStripMenuItem.Enabled = true;
                DelToolStripMenuItem.Enabled = true;
                moveToTopToolStripMenuItem.Enabled = true;
                moveToBackToolStripMenuItem.Enabled = true;
                resizeToolStripMenuItem.Enabled = canResize;
                // Smart copy needs at least two objects, so it is off for a single selection.
                smartCopyToolStripMenuItem.Enabled = false;
            }
            else
            {
                CopyToolStripMenuItem.Enabled = false;
                DelToolStripMenuItem.Enabled = false;
                smartCopyToolStripMenuItem.Enabled = false;
                moveToTopToolStripMenuItem.Enabled = false;
                moveToBackToolStripMenuItem.Enabled = false;
                resizeToolStripMenuItem.Enabled = false;
            }

            // After the items are set, the document handles the right click with the same event.
            drawAreaDoc.OnContextMenu(e);
            // The redraw goes through the Refresh gate, so any selection change made by the
            // document shows at once on the topic page.
            Refresh();
        }

        public void DelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also reached from the Delete key in DrawArea_KeyDown.
            drawAreaDoc.OnDeleteObject();
        }

        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also reached from Ctrl+C in DrawArea_KeyDown.
            drawAreaDoc.OnCopyObject();
        }

        public void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Pastes at the last point mapped in DrawArea_MouseMove, so Ctrl+V lands where the
            // cursor last crossed the image.
            drawAreaDoc.OnPasteObject(PastePoint);
        }

        public void PasteTool(bool refesh)
        {
            // This overload takes only a refresh flag and no position; the document chooses where
            // the paste lands.
            drawAreaDoc.OnPasteObject(refesh);
        }

        public void AlignToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also reached from key 1.
            drawAreaDoc.OnAlignTool();
        }

        public void ValignToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also reached from key 2.
            drawAreaDoc.OnValignTool();
        }

        public void addHSpaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also reached from key 5.
            drawAreaDoc.OnAddHSpaceTool();
        }

        /// <summary>
        /// Wired to the reduce-horizontal-spacing item and to key 6; it calls the document's
        /// horizontal reduce.
        /// </summary>
        public void reduceVSpaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            drawAreaDoc.OnReduceHSpaceTool();
        }

        public void equqlHSpaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also reached from key 3.
            drawAreaDoc.OnEqualHSpaceTool();
        }

        public void equalVSpaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also reached from key 4.
            drawAreaDoc.OnEqualVSpaceTool();
        }

        public void addVSpaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also reached from key 7.
            drawAreaDoc.OnAddVSpaceTool();
        }

        /// <summary>
        /// Wired to the reduce-vertical-spacing item and to key 8.
        /// </summary>
        public void reduceVSpaceToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            drawAreaDoc.OnReduceVSpaceTool();
        }

        public void smartCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also reached from Ctrl+D.
            drawAreaDoc.OnSmartCopy();
        }

        public void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also reached from Ctrl+A.
            drawAreaDoc.OnSelectAllObject();
        }

        public void moveToTopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            drawAreaDoc.OnMoveToTop();
        }

        public void moveToBottomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            drawAreaDoc.OnMoveToBack();
        }

        public void upArcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The arc codes follow the dropdown order: 1 up, 2 down, 3 right, 4 left.
            drawAreaDoc.OnArcTool(1);
        }

        public void downArcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            drawAreaDoc.OnArcTool(2);
        }

        public void rightArcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            drawAreaDoc.OnArcTool(3);
        }

        public void leftArcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            drawAreaDoc.OnArcTool(4);
        }

        /// <summary>
        /// Reallocates both off-screen buffers at the new size on every resize. The maximum buffer
        /// is one pixel larger than the control, and a negative size falls back to 1 × 1. Without a
        /// parent form there is no buffer context to use, so the handler returns. Failures are
        /// ignored.
        /// </summary>
        private void DrawArea_Resize(object sender, EventArgs e)
        {
            try
            {
                if (this.Parent == null)
                    return;

                Code.BDigForm form = this.Parent as Code.BDigForm;
                if (this.Width < 0 || this.Height < 0)
                {
                    form.Buffcontext.MaximumBuffer = new Size(1, 1);
                }
                else
                {
                    form.Buffcontext.MaximumBuffer = new Size(this.Width + 1, this.Height + 1);
                }
                // Each buffer gets its own Graphics from CreateGraphics, so the control's handle
                // must already exist for the allocation to succeed.
                form.BuffGraphics = form.Buffcontext.Allocate(this.CreateGraphics(), new Rectangle(0, 0, this.Width, this.Height));
                form.BuffGraphics2 = form.Buffcontext.Allocate(this.CreateGraphics(), new Rectangle(0, 0, this.Width, this.Height));
                // The document resizes after both buffers exist, so any redraw it starts finds a
                // buffer of the new size.
                drawAreaDoc.OnReSize(sender, e);
            }
            catch
            {
            }
        }

        private void DrawArea_MouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel input goes straight to the document; the scroll bars' own wheel handlers do
            // nothing.
            drawAreaDoc.OnMouseWheel(sender, e);
        }

        private void sbVert_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        private void sbHoriz_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        private void sbVert_Scroll(object sender, ScrollEventArgs e)
        {
        }

        private void sbHoriz_Scroll(object sender, ScrollEventArgs e)
        {
        }

        /// <summary>
        /// Arrow keys step the scroll value by one within 0 to Maximum. The key is then passed on
        /// to DrawArea_KeyDown, so editing shortcuts keep working while a scroll bar has focus.
        /// </summary>
        private void sbScroll_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                    // The value is kept within 0 and Maximum, one step per key press.
                    if (sbVert.Value > 0)
                        sbVert.Value--;
                    break;
                case Keys.Down:
                    if (sbVert.Value < sbVert.Maximum)
                        sbVert.Value++;
                    break;
                case Keys.Left:
                    if (sbHoriz.Value > 0)
                        sbHoriz.Value--;
                    break;
                case Keys.Right:
                    if (sbHoriz.Value < sbHoriz.Maximum)
                        sbHoriz.Value++;
                    break;
            }
            // Marking the key handled stops the scroll bar from acting on it a second time.
            e.Handled = true;
            // this is passed as sender, so the shortcut handlers see the area, not the scroll bar.
            DrawArea_KeyDown(this, e);
        }

        private void sbVert_ValueChanged(object sender, EventArgs e)
        {
            // Fires for key steps and for any other change of Value; the document gets the new
            // value.
            drawAreaDoc.OnVertScrool(sbVert.Value);
        }

        private void sbHoriz_ValueChanged(object sender, EventArgs e)
        {
            // Same as the vertical bar, for the horizontal offset.
            drawAreaDoc.OnHorizScroll(sbHoriz.Value);
        }

        private void resizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The resize request is forwarded with the menu item as sender.
            drawAreaDoc.OnResizeObject(sender, e);
        }

        private void toolStripMenu_Meeting_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Holding Alt alone switches to the Drag tool, and releasing it returns to Pointer. isDrag
        /// makes each switch happen once per press. This runs before the guest check, so guests can
        /// still drag-pan.
        /// </summary>
        private void DrawArea_KeyDown(object sender, KeyEventArgs e)
        {
            // Control.ModifierKeys must equal Keys.Alt exactly, so Alt held with Ctrl or Shift
            // does not switch tools.
            if (Control.ModifierKeys == Keys.Alt && !isDrag)
            {
                isDrag = true;
                ActiveTool = DrawToolType.Drag;
            }
            else if (Control.ModifierKeys != Keys.Alt && isDrag)
            {
                isDrag = false;
                ActiveTool = DrawToolType.Pointer;
            }

            // Guests get no editing shortcuts beyond this point.
            if (Owner.LoginType == Code.ELoginType.COMMAND_USER_LOGIN)
            {
                // Owner must be set, since LoginType is read before this return.
                return;
            }

            // Order matters: Ctrl+D and Ctrl+A are tested before plain D and A, so with Ctrl held
            // they run smart copy or select-all instead of nudging.
            if (e.KeyCode == Keys.Delete)
            {
                DelToolStripMenuItem_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.D)
            {
                smartCopyToolStripMenuItem_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                CopyToolStripMenuItem_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                PasteToolStripMenuItem_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.A)
            {
                selectAllToolStripMenuItem_Click(sender, e);
            }
            else if (e.KeyCode == Keys.W)
            {
                // W, S, A and D do not test Control or Shift, so Shift+W also nudges the selection
                // up.
                drawAreaDoc.OnUpKeyDown();
            }
            else if (e.KeyCode == Keys.S)
            {
                drawAreaDoc.OnDownKeyDown();
            }
            else if (e.KeyCode == Keys.A)
            {
                drawAreaDoc.OnLeftKeyDown();
            }
            else if (e.KeyCode == Keys.D)
            {
                drawAreaDoc.OnRightKeyDown();
            }
            else if (e.Shift && e.KeyCode == Keys.Z)
            {
                // Shift+Z is tested before the else, so Ctrl+Shift+Z fits the view instead of
                // running Undo.
                drawAreaDoc.OnFitToScreen();
            }
            else
            {
                // Z with neither Control nor Shift reaches this block and does nothing.
                if (e.Control && e.KeyCode == Keys.Z)
                    Undo();
                if (e.Control && e.KeyCode == Keys.Y)
                    Redo();
                // The digit keys do not test modifiers, so Ctrl+1 aligns just like 1.
                if (e.KeyCode == Keys.D1)
                    AlignToolStripMenuItem_Click(sender, e);
                if (e.KeyCode == Keys.D2)
                    ValignToolStripMenuItem_Click(sender, e);
                if (e.KeyCode == Keys.D3)
                    equqlHSpaceToolStripMenuItem_Click(sender, e);
                if (e.KeyCode == Keys.D4)
                    equalVSpaceToolStripMenuItem_Click(sender, e);
                if (e.KeyCode == Keys.D5)
                    addHSpaceToolStripMenuItem_Click(sender, e);
                if (e.KeyCode == Keys.D6)
                    reduceVSpaceToolStripMenuItem_Click(sender, e);
                if (e.KeyCode == Keys.D7)
                    addVSpaceToolStripMenuItem_Click(sender, e);
                if (e.KeyCode == Keys.D8)
                    reduceVSpaceToolStripMenuItem_Click_1(sender, e);
            }
        }

        /// <summary>
        /// Button cycle for vote, election and rating: Enter sets IsStart false and IsEnd true; End
        /// sets IsEnd false and IsQuit true; Quit sets IsQuit false and IsStart true. Only default
        /// buttons whose code1 names the mode and whose discussionName equals the last discussion
        /// change.
        /// </summary>
        private void EnterVote()
        {
            // The discussion name is read once per call; buttons tagged with another discussion
            // keep their current state.
            string discussion = Code.DataInfo.BackSendInfo.getInstance().LastDiscussionName;
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i] is DrawButton)
                {
                    DrawButton button = (DrawButton)drawAreaDoc.GraphicsList[i];
                    if (button.discussionName != discussion)
                        continue;
                    // Only default buttons whose code1 is "投票" change; other buttons in the same
                    // discussion are untouched.
                    if (button.Bdefault && button.code1 == "投票")
                    {
                        button.showText = "结束投票";
                        button.Change_FontBrush = new SolidBrush(Color.FromArgb(235, 255, 255));
                        button.Change_BackBrush = new SolidBrush(Color.FromArgb(87, 98, 105));
                        button.IsStart = false;
                        button.IsEnd = true;
                    }
                }
                if (drawAreaDoc.GraphicsList[i] is DrawHost)
                {
                    DrawHost host = (DrawHost)drawAreaDoc.GraphicsList[i];
                    // EnterVote leaves SignOption as it is, while EnterElection and EnterRating
                    // turn it off.
                    host.Bgroupbox5 = false;
                    host.vote = true;
                    host.rating = false;
                    host.election = false;
                    host.Bstart = false;
                }
            }
        }

        private void EnterElection()
        {
            string discussion = Code.DataInfo.BackSendInfo.getInstance().LastDiscussionName;
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i] is DrawButton)
                {
                    DrawButton button = (DrawButton)drawAreaDoc.GraphicsList[i];
                    if (button.discussionName != discussion)
                        continue;
                    if (button.Bdefault && button.code1 == "选举")
                    {
                        button.showText = "结束选举";
                        button.Change_FontBrush = new SolidBrush(Color.FromArgb(235, 255, 255));
                        button.Change_BackBrush = new SolidBrush(Color.FromArgb(87, 98, 105));
                        button.IsStart = false;
                        button.IsEnd = true;
                    }
                }
                if (drawAreaDoc.GraphicsList[i] is DrawHost)
                {
                    DrawHost host = (DrawHost)drawAreaDoc.GraphicsList[i];
                    host.Bgroupbox5 = false;
                    // The host switches to election: election on, vote and rating off, with the
                    // start control and group box disabled.
                    host.SignOption = false;
                    host.Bstart = false;
                    host.election = true;
                    host.vote = false;
                    host.rating = false;
                }
            }
        }

        private void EnterRating()
        {
            string discussion = Code.DataInfo.BackSendInfo.getInstance().LastDiscussionName;
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i] is DrawButton)
                {
                    DrawButton button = (DrawButton)drawAreaDoc.GraphicsList[i];
                    if (button.discussionName != discussion)
                        continue;
                    if (button.Bdefault && button.code1 == "评级")
                    {
                        button.showText = "结束评级";
                        button.Change_FontBrush = new SolidBrush(Color.FromArgb(235, 255, 255));
                        button.Change_BackBrush = new SolidBrush(Color.FromArgb(87, 98, 105));
                        button.IsEnd = true;
                        button.IsStart = false;
                    }
                }
                if (drawAreaDoc.GraphicsList[i] is DrawHost)
                {
                    DrawHost host = (DrawHost)drawAreaDoc.GraphicsList[i];
                    // The host switches to rating: rating on, vote and election off, with the
                    // start control and group box disabled.
                    host.Bgroupbox5 = false;
                    host.SignOption = false;
                    host.Bstart = false;
                    host.rating = true;
                    host.vote = false;
                    host.election = false;
                }
            }
        }

        /// <summary>
        /// Sign-in ignores discussion names: every default sign-in button changes. The host's
        /// sign-in controls are turned off here and back on in EndSign.
        /// </summary>
        private void EnterSign()
        {
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i] is DrawButton)
                {
                    DrawButton button = (DrawButton)drawAreaDoc.GraphicsList[i];
                    // No discussion filter is applied here, so sign-in buttons in every discussion
                    // switch together.
                    if (button.Bdefault && button.code1 == "签到")
                    {
                        button.showText = "结束签到";
                        button.Change_FontBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
                        button.Change_BackBrush = new SolidBrush(Color.FromArgb(10, 117, 186));
                        button.IsEnd = true;
                        button.IsStart = false;
                    }
                }
                if (drawAreaDoc.GraphicsList[i] is DrawHost)
                {
                    DrawHost host = (DrawHost)drawAreaDoc.GraphicsList[i];
                    // The host's group box, start-sign and text controls are turned off while
                    // sign-in runs.
                    host.Bgroupbox4 = false;
                    host.Bstartsign = false;
                    host.Btext = false;
                }
            }
        }

        private void EndSign()
        {
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i] is DrawButton)
                {
                    DrawButton button = (DrawButton)drawAreaDoc.GraphicsList[i];
                    if (button.Bdefault && button.code1 == "签到")
                    {
                        button.showText = "开始签到";
                        button.Change_FontBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
                        button.Change_BackBrush = new SolidBrush(Color.FromArgb(23, 64, 137));
                        button.IsStart = true;
                        button.IsEnd = false;
                    }
                }
                if (drawAreaDoc.GraphicsList[i] is DrawHost)
                {
                    DrawHost host = (DrawHost)drawAreaDoc.GraphicsList[i];
                    // The same three host flags are turned back on, reversing EnterSign.
                    host.Bgroupbox4 = true;
                    host.Bstartsign = true;
                    host.Btext = true;
                }
            }
        }

        /// <summary>
        /// The button whose ProjectID matches switches to its end state and starts projection on
        /// the meeting. Every other projection button is reset to its start state. With only one
        /// screen it warns and returns from the whole loop, so buttons later in the list keep their
        /// current look.
        /// </summary>
        private void StartProject(int id)
        {
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i] is DrawButton)
                {
                    DrawButton button = (DrawButton)drawAreaDoc.GraphicsList[i];
                    // Example: buttons with IDs 1, 2 and 3, with id 2: buttons 1 and 3 are reset
                    // and button 2 starts projection. With one screen, button 1 is reset, the
                    // warning shows at button 2, and button 3 is left alone.
                    if (button.ProjectID == id)
                    {
                        // A matching ID on a non-default button, or one whose code1 is not "投影",
                        // changes nothing.
                        if (button.Bdefault && button.code1 == "投影")
                        {
                            Screen[] screens = Screen.AllScreens;
                            if (screens.Length <= 1)
                            {
                                MessageBox.Show(Code.LanguageHelper.get("draw_area_check_only_one_screen"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            // drawProjectName takes the button's endProject text; the reset branch
                            // below puts startProject back.
                            button.drawProjectName = button.endProject;
                            button.showText = "结束投影";
                            button.Change_FontBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
                            button.Change_BackBrush = new SolidBrush(Color.FromArgb(23, 64, 137));
                            button.IsStart = false;
                            button.IsEnd = true;
                            // CurMeet must be non-null here; projection is started for the
                            // button's own ProjectID.
                            m_RootNodeSingle.CurMeet.StartProject(button.ProjectID);
                        }
                    }
                    else if (button.Bdefault && button.code1 == "投影")
                    {
                        button.showText = "开始投影";
                        button.Change_FontBrush = new SolidBrush(Color.FromArgb(235, 113, 0));
                        button.Change_BackBrush = new SolidBrush(Color.FromArgb(167, 170, 176));
                        button.drawProjectName = button.startProject;
                        button.IsStart = true;
                        button.IsEnd = false;
                    }
                }
            }
        }

        /// <summary>
        /// Closes projection on the meeting first, then restores the matching button to its start
        /// state. Buttons with other IDs are untouched.
        /// </summary>
        private void EndProject(int id)
        {
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i] is DrawButton)
                {
                    DrawButton button = (DrawButton)drawAreaDoc.GraphicsList[i];
                    if (button.ProjectID == id && button.Bdefault && button.code1 == "投影")
                    {
                        // The meeting closes projection before the button's look changes.
                        m_RootNodeSingle.CurMeet.CloseProject(button.ProjectID);
                        button.showText = "开始投影";
                        button.Change_FontBrush = new SolidBrush(Color.FromArgb(235, 113, 0));
                        button.Change_BackBrush = new SolidBrush(Color.FromArgb(167, 170, 176));
                        button.drawProjectName = button.startProject;
                        button.IsEnd = false;
                        button.IsStart = true;
                    }
                }
            }
        }

        private void EndVote()
        {
            string discussion = Code.DataInfo.BackSendInfo.getInstance().LastDiscussionName;
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i] is DrawButton)
                {
                    DrawButton button = (DrawButton)drawAreaDoc.GraphicsList[i];
                    if (button.discussionName != discussion)
                        continue;
                    if (button.Bdefault && button.code1 == "投票")
                    {
                        button.showText = "退出投票";
                        button.Change_FontBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
                        button.Change_BackBrush = new SolidBrush(Color.FromArgb(177, 180, 188));
                        button.IsEnd = false;
                        button.IsQuit = true;
                    }
                }
                if (drawAreaDoc.GraphicsList[i] is DrawHost)
                {
                    DrawHost host = (DrawHost)drawAreaDoc.GraphicsList[i];
                    // EndVote turns the host's start and end controls off and leaves its rating
                    // and election flags as they are.
                    host.Bgroupbox5 = false;
                    host.vote = true;
                    host.Bstart = false;
                    host.Bend = false;
                }
            }
        }

        private void EndSelection()
        {
            string discussion = Code.DataInfo.BackSendInfo.getInstance().LastDiscussionName;
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i] is DrawButton)
                {
                    DrawButton button = (DrawButton)drawAreaDoc.GraphicsList[i];
                    if (button.discussionName != discussion)
                        continue;
                    if (button.Bdefault && button.code1 == "选举")
                    {
                        button.showText = "退出选举";
                        button.Change_FontBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
                        button.Change_BackBrush = new SolidBrush(Color.FromArgb(177, 180, 188));
                        button.IsEnd = false;
                        button.IsQuit = true;
                    }
                }
                if (drawAreaDoc.GraphicsList[i] is DrawHost)
                {
                    DrawHost host = (DrawHost)drawAreaDoc.GraphicsList[i];
                    host.Bgroupbox5 = false;
                    // EndSelection turns the host's start and end controls off and keeps election
                    // on.
                    host.Bstart = false;
                    host.election = true;
                    host.Bend = false;
                }
            }
        }

        private void EndRating()
        {
            string discussion = Code.DataInfo.BackSendInfo.getInstance().LastDiscussionName;
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i] is DrawButton)
                {
                    DrawButton button = (DrawButton)drawAreaDoc.GraphicsList[i];
                    if (button.discussionName != discussion)
                        continue;
                    if (button.Bdefault && button.code1 == "评级")
                    {
                        button.showText = "退出评级";
                        button.Change_FontBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
                        button.Change_BackBrush = new SolidBrush(Color.FromArgb(177, 180, 188));
                        button.IsEnd = false;
                        button.IsQuit = true;
                    }
                }
                if (drawAreaDoc.GraphicsList[i] is DrawHost)
                {
                    DrawHost host = (DrawHost)drawAreaDoc.GraphicsList[i];
                    // EndRating turns the host's start and end controls off and keeps rating on.
                    host.Bgroupbox5 = false;
                    host.Bstart = false;
                    host.rating = true;
                    host.Bend = false;
                }
            }
        }

        private void QuitVote()
        {
            string discussion = Code.DataInfo.BackSendInfo.getInstance().LastDiscussionName;
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i] is DrawButton)
                {
                    DrawButton button = (DrawButton)drawAreaDoc.GraphicsList[i];
                    if (button.discussionName != discussion)
                        continue;
                    if (button.Bdefault && button.code1 == "投票")
                    {
                        button.showText = "开始投票";
                        button.Change_FontBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
                        button.Change_BackBrush = new SolidBrush(Color.FromArgb(0, 153, 79));
                        button.IsQuit = false;
                        button.IsStart = true;
                    }
                }
                if (drawAreaDoc.GraphicsList[i] is DrawHost)
                {
                    DrawHost host = (DrawHost)drawAreaDoc.GraphicsList[i];
                    // QuitVote re-enables the host's group box, start and end controls. Unlike
                    // QuitElection and QuitRating, it does not touch SignOption.
                    host.Bgroupbox5 = true;
                    host.vote = true;
                    host.Bstart = true;
                    host.Bend = true;
                }
            }
        }

        /// <summary>
        /// Opens the result dialog on its own background thread after an 800 ms delay. ShowDialog
        /// runs its own message loop there, and the thread does not keep the process alive. The
        /// dialog sits a third of the main form's size in from its top-left corner. Example: form
        /// at (100, 50), size 1200 × 900 gives (500, 350).
        /// </summary>
        public void showVotingResult()
        {
            Thread resultThread = new Thread(() =>
            {
                Thread.Sleep(800);
                SignListFrm signListFrm = new SignListFrm(m_RootNodeSingle.MainFrm);
                Point dialogLocation = default(Point);
                // Width / 3 uses integer division, so a width of 1000 adds 333.
                dialogLocation.X = ((Form)m_RootNodeSingle.MainFrm).Location.X + ((Control)m_RootNodeSingle.MainFrm).Width / 3;
                dialogLocation.Y = ((Form)m_RootNodeSingle.MainFrm).Location.Y + ((Control)m_RootNodeSingle.MainFrm).Height / 3;
                signListFrm.DesktopLocation = dialogLocation;
                // A Manual start position makes the form use DesktopLocation as set above.
                signListFrm.StartPosition = FormStartPosition.Manual;
                signListFrm.showVotingResult = false;
                // ShowDialog blocks this background thread until the dialog closes, so the Focus
                // call after it runs only once the dialog is gone.
                signListFrm.ShowDialog();
                signListFrm.Focus();
            });
            resultThread.IsBackground = true;
            resultThread.Start();
        }

        private void QuitElection()
        {
            string discussion = Code.DataInfo.BackSendInfo.getInstance().LastDiscussionName;
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i] is DrawButton)
                {
                    DrawButton button = (DrawButton)drawAreaDoc.GraphicsList[i];
                    if (button.discussionName != discussion)
                        continue;
                    if (button.Bdefault && button.code1 == "选举")
                    {
                        button.showText = "开始选举";
                        button.Change_FontBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
                        button.Change_BackBrush = new SolidBrush(Color.FromArgb(233, 120, 0));
                        button.IsQuit = false;
                        button.IsStart = true;
                    }
                }
                if (drawAreaDoc.GraphicsList[i] is DrawHost)
                {
                    DrawHost host = (DrawHost)drawAreaDoc.GraphicsList[i];
                    // QuitElection also turns SignOption back on, which EnterElection had turned
                    // off.
                    host.Bgroupbox5 = true;
                    host.SignOption = true;
                    host.Bstart = true;
                    host.election = true;
                    host.Bend = true;
                }
            }
        }

        private void QuitRating()
        {
            string discussion = Code.DataInfo.BackSendInfo.getInstance().LastDiscussionName;
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i] is DrawButton)
                {
                    DrawButton button = (DrawButton)drawAreaDoc.GraphicsList[i];
                    if (button.discussionName != discussion)
                        continue;
                    if (button.Bdefault && button.code1 == "评级")
                    {
                        button.showText = "开始评级";
                        button.Change_FontBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
                        button.Change_BackBrush = new SolidBrush(Color.FromArgb(8, 95, 249));
                        button.IsQuit = false;
                        button.IsStart = true;
                    }
                }
                if (drawAreaDoc.GraphicsList[i] is DrawHost)
                {
                    DrawHost host = (DrawHost)drawAreaDoc.GraphicsList[i];
                    host.Bgroupbox5 = true;
                    host.SignOption = true;
                    host.Bstart = true;
                    host.rating = true;
                    host.Bend = true;
                }
            }
        }

        /// <summary>
        /// Host variants set all three of IsStart, IsEnd and IsQuit, so the button lands in a
        /// definite state whatever it showed before.
        /// </summary>
        private void HostEnterVote()
        {
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i] is DrawButton)
                {
                    DrawButton button = (DrawButton)drawAreaDoc.GraphicsList[i];
                    if (button.Bdefault && button.code1 == "投票")
                    {
                        button.IsStart = false;
                        button.IsEnd = true;
                        button.IsQuit = false;
                        button.showText = "结束投票";
                        button.Change_FontBrush = new SolidBrush(Color.FromArgb(235, 255, 255));
                        button.Change_BackBrush = new SolidBrush(Color.FromArgb(87, 98, 105));
                    }
                }
                if (drawAreaDoc.GraphicsList[i] is DrawHost)
                {
                    DrawHost host = (DrawHost)drawAreaDoc.GraphicsList[i];
                    // Only the three mode flags change on the host; Bstart, Bend and the group box
                    // flags keep their values.
                    host.vote = true;
                    host.rating = false;
                    host.election = false;
                }
            }
        }

        private void HostEnterElection()
        {
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i] is DrawButton)
                {
                    DrawButton button = (DrawButton)drawAreaDoc.GraphicsList[i];
                    if (button.Bdefault && button.code1 == "选举")
                    {
                        button.IsStart = false;
                        button.IsEnd = true;
                        button.IsQuit = false;
                        button.showText = "结束选举";
                        button.Change_FontBrush = new SolidBrush(Color.FromArgb(235, 255, 255));
                        button.Change_BackBrush = new SolidBrush(Color.FromArgb(87, 98, 105));
                    }
                }
                if (drawAreaDoc.GraphicsList[i] is DrawHost)
                {
                    DrawHost host = (DrawHost)drawAreaDoc.GraphicsList[i];
                    host.vote = false;
                    host.rating = false;
                    host.election = true;
                }
            }
        }

        private void HostEnterRating()
        {
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i] is DrawButton)
                {
                    DrawButton button = (DrawButton)drawAreaDoc.GraphicsList[i];
                    if (button.Bdefault && button.code1 == "评级")
                    {
                        button.IsStart = false;
                        button.IsEnd = true;
                        button.IsQuit = false;
                        button.showText = "结束评级";
                        button.Change_FontBrush = new SolidBrush(Color.FromArgb(235, 255, 255));
                        button.Change_BackBrush = new SolidBrush(Color.FromArgb(87, 98, 105));
                    }
                }
                if (drawAreaDoc.GraphicsList[i] is DrawHost)
                {
                    DrawHost host = (DrawHost)drawAreaDoc.GraphicsList[i];
                    host.vote = false;
                    host.rating = true;
                    host.election = false;
                }
            }
        }

        private void HostEnterSign()
        {
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i] is DrawButton)
                {
                    DrawButton button = (DrawButton)drawAreaDoc.GraphicsList[i];
                    // Unlike EnterSign, HostEnterSign leaves every DrawHost flag unchanged and
                    // touches only the sign-in buttons.
                    if (button.Bdefault && button.code1 == "签到")
                    {
                        button.IsStart = false;
                        button.IsEnd = true;
                        button.showText = "结束签到";
                        button.Change_FontBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
                        button.Change_BackBrush = new SolidBrush(Color.FromArgb(10, 117, 186));
                    }
                }
            }
        }

        private void HostEndSign()
        {
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i] is DrawButton)
                {
                    DrawButton button = (DrawButton)drawAreaDoc.GraphicsList[i];
                    if (button.Bdefault && button.code1 == "签到")
                    {
                        button.IsStart = true;
                        button.IsEnd = false;
                        button.showText = "开始签到";
                        button.Change_FontBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
                        button.Change_BackBrush = new SolidBrush(Color.FromArgb(23, 64, 137));
                    }
                }
            }
        }

        private void HostEndVote()
        {
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i] is DrawButton)
                {
                    DrawButton button = (DrawButton)drawAreaDoc.GraphicsList[i];
                    if (button.Bdefault && button.code1 == "投票")
                    {
                        button.IsStart = false;
                        button.IsEnd = false;
                        button.IsQuit = true;
                        button.showText = "退出投票";
                        button.Change_FontBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
                        button.Change_BackBrush = new SolidBrush(Color.FromArgb(177, 180, 188));
                    }
                }
                if (drawAreaDoc.GraphicsList[i] is DrawHost)
                {
                    DrawHost host = (DrawHost)drawAreaDoc.GraphicsList[i];
                    // HostEndVote sets the same host mode flags as HostEnterVote: vote on, rating
                    // and election off.
                    host.vote = true;
                    host.rating = false;
                    host.election = false;
                }
            }
        }

        /// <summary>
        /// Changes only the election buttons; DrawHost flags keep their current values.
        /// </summary>
        private void HostEndElection()
        {
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i] is DrawButton)
                {
                    DrawButton button = (DrawButton)drawAreaDoc.GraphicsList[i];
                    if (button.Bdefault && button.code1 == "选举")
                    {
                        button.IsStart = false;
                        button.IsEnd = false;
                        button.IsQuit = true;
                        button.showText = "退出选举";
                        button.Change_FontBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
                        button.Change_BackBrush = new SolidBrush(Color.FromArgb(177, 180, 188));
                    }
                }
            }
        }

        /// <summary>
        /// Changes only the rating buttons; DrawHost flags keep their current values.
        /// </summary>
        private void HostEndRating()
        {
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i] is DrawButton)
                {
                    DrawButton button = (DrawButton)drawAreaDoc.GraphicsList[i];
                    if (button.Bdefault && button.code1 == "评级")
                    {
                        button.IsStart = false;
                        button.IsEnd = false;
                        button.IsQuit = true;
                        button.showText = "退出评级";
                        button.Change_FontBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
                        button.Change_BackBrush = new SolidBrush(Color.FromArgb(177, 180, 188));
                    }
                }
            }
        }

        private void HostQuitVote()
        {
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i] is DrawButton)
                {
                    DrawButton button = (DrawButton)drawAreaDoc.GraphicsList[i];
                    if (button.Bdefault && button.code1 == "投票")
                    {
                        button.IsStart = true;
                        button.IsEnd = false;
                        button.IsQuit = false;
                        button.showText = "开始投票";
                        button.Change_FontBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
                        button.Change_BackBrush = new SolidBrush(Color.FromArgb(0, 153, 79));
                    }
                }
                if (drawAreaDoc.GraphicsList[i] is DrawHost)
                {
                    DrawHost host = (DrawHost)drawAreaDoc.GraphicsList[i];
                    // After quitting, vote stays the host's active mode; HostQuitElection and
                    // HostQuitRating select their own modes instead.
                    host.vote = true;
                    host.rating = false;
                    host.election = false;
                }
            }
        }

        private void HostQuitElection()
        {
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i] is DrawButton)
                {
                    DrawButton button = (DrawButton)drawAreaDoc.GraphicsList[i];
                    if (button.Bdefault && button.code1 == "选举")
                    {
                        button.IsStart = true;
                        button.IsEnd = false;
                        button.IsQuit = false;
                        button.showText = "开始选举";
                        button.Change_FontBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
                        button.Change_BackBrush = new SolidBrush(Color.FromArgb(233, 120, 0));
                    }
                }
                if (drawAreaDoc.GraphicsList[i] is DrawHost)
                {
                    DrawHost host = (DrawHost)drawAreaDoc.GraphicsList[i];
                    // The host is left in election mode, with vote and rating off.
                    host.vote = false;
                    host.rating = false;
                    host.election = true;
                }
            }
        }

        private void HostQuitRating()
        {
            for (int i = 0; i < drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawAreaDoc.GraphicsList[i] is DrawButton)
                {
                    DrawButton button = (DrawButton)drawAreaDoc.GraphicsList[i];
                    if (button.Bdefault && button.code1 == "评级")
                    {
                        button.IsStart = true;
                        button.IsEnd = false;
                        button.IsQuit = false;
                        button.showText = "开始评级";
                        button.Change_FontBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
                        button.Change_BackBrush = new SolidBrush(Color.FromArgb(8, 95, 249));
                    }
                }
                if (drawAreaDoc.GraphicsList[i] is DrawHost)
                {
                    DrawHost host = (DrawHost)drawAreaDoc.GraphicsList[i];
                    // The host is left in rating mode, with vote and election off.
                    host.vote = false;
                    host.rating = true;
                    host.election = false;
                }
            }
        }

        private void DrawArea_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// components owns the context menu, so disposing it also releases the menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, components is left alone and only the base disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the context menu. The AddRange order fixes the indexes that refreshLangaue writes
        /// to.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenu = new ContextMenuStrip(this.components);
            this.smartCopyToolStripMenuItem = new ToolStripMenuItem();
            this.CopyToolStripMenuItem = new ToolStripMenuItem();
            this.PasteToolStripMenuItem = new ToolStripMenuItem();
            this.DelToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.moveToTopToolStripMenuItem = new ToolStripMenuItem();
            this.moveToBackToolStripMenuItem = new ToolStripMenuItem();
            this.arcToolStripMenuItem = new ToolStripMenuItem();
            this.upArcToolStripMenuItem = new ToolStripMenuItem();
            this.downArcToolStripMenuItem = new ToolStripMenuItem();
            this.rightArcToolStripMenuItem = new ToolStripMenuItem();
            this.leftArcToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.resizeToolStripMenuItem = new ToolStripMenuItem();
            this.AlignToolStripMenuItem = new ToolStripMenuItem();
            this.ValignToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.addHSpaceToolStripMenuItem = new ToolStripMenuItem();
            this.reduceHSpaceToolStripMenuItem = new ToolStripMenuItem();
            this.addVSpaceToolStripMenuItem = new ToolStripMenuItem();
            this.reduceVSpaceToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.equalVSpaceToolStripMenuItem = new ToolStripMenuItem();
            this.equqlHSpaceToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolStripMenu_Meeting = new ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new ToolStripMenuItem();
            this.sbHoriz = new HScrollBar();
            this.sbVert = new VScrollBar();
            this.sbPanel = new Panel();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new ToolStripItem[] {
            this.smartCopyToolStripMenuItem,
            this.CopyToolStripMenuItem,
            this.PasteToolStripMenuItem,
            this.DelToolStripMenuItem,
            this.toolStripSeparator1,
            this.moveToTopToolStripMenuItem,
            this.moveToBackToolStripMenuItem,
            this.arcToolStripMenuItem,
            this.toolStripSeparator6,
            this.resizeToolStripMenuItem,
            this.AlignToolStripMenuItem,
            this.ValignToolStripMenuItem,
            this.toolStripSeparator2,
            this.addHSpaceToolStripMenuItem,
            this.reduceHSpaceToolStripMenuItem,
            this.addVSpaceToolStripMenuItem,
            this.reduceVSpaceToolStripMenuItem,
            this.toolStripSeparator3,
            this.equalVSpaceToolStripMenuItem,
            this.equqlHSpaceToolStripMenuItem,
            this.toolStripSeparator5,
            this.toolStripMenu_Meeting,
            this.selectAllToolStripMenuItem});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new Size(195, 430);
            // 
            // smartCopyToolStripMenuItem
            // 
            this.smartCopyToolStripMenuItem.DoubleClickEnabled = true;
            this.smartCopyToolStripMenuItem.Name = "smartCopyToolStripMenuItem";
            this.smartCopyToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.D;
            this.smartCopyToolStripMenuItem.Size = new Size(194, 22);
            this.smartCopyToolStripMenuItem.Text = "快速复制";
            this.smartCopyToolStripMenuItem.Click += new EventHandler(this.smartCopyToolStripMenuItem_Click);
            this.smartCopyToolStripMenuItem.Visible = false;
            // 
            // CopyToolStripMenuItem
            // 
            this.CopyToolStripMenuItem.Name = "CopyToolStripMenuItem";
            this.CopyToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.C;
            this.CopyToolStripMenuItem.Size = new Size(194, 22);
            this.CopyToolStripMenuItem.Text = "复制";
            this.CopyToolStripMenuItem.Click += new EventHandler(this.CopyToolStripMenuItem_Click);
            this.CopyToolStripMenuItem.Visible = false;
            // 
            // PasteToolStripMenuItem
            // 
            this.PasteToolStripMenuItem.Name = "PasteToolStripMenuItem";
            this.PasteToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.V;
            this.PasteToolStripMenuItem.Size = new Size(194, 22);
            this.PasteToolStripMenuItem.Text = "粘贴";
            this.PasteToolStripMenuItem.Click += new EventHandler(this.PasteToolStripMenuItem_Click);
            this.PasteToolStripMenuItem.Visible = false;
            // 
            // DelToolStripMenuItem
            // 
            this.DelToolStripMenuItem.Name = "DelToolStripMenuItem";
            this.DelToolStripMenuItem.ShortcutKeys = Keys.Delete;
            this.DelToolStripMenuItem.Size = new Size(194, 22);
            this.DelToolStripMenuItem.Text = "删除";
            this.DelToolStripMenuItem.Click += new EventHandler(this.DelToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(191, 6);
            // 
            // moveToTopToolStripMenuItem
            // 
            this.moveToTopToolStripMenuItem.Name = "moveToTopToolStripMenuItem";
            this.moveToTopToolStripMenuItem.Size = new Size(194, 22);
            this.moveToTopToolStripMenuItem.Text = "移至顶部";
            this.moveToTopToolStripMenuItem.Click += new EventHandler(this.moveToTopToolStripMenuItem_Click);
            // 
            // moveToBackToolStripMenuItem
            // 
            this.moveToBackToolStripMenuItem.Name = "moveToBackToolStripMenuItem";
            this.moveToBackToolStripMenuItem.Size = new Size(194, 22);
            this.moveToBackToolStripMenuItem.Text = "移至底部";
            this.moveToBackToolStripMenuItem.Click += new EventHandler(this.moveToBottomToolStripMenuItem_Click);
            // 
            // arcToolStripMenuItem
            // 
            this.arcToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.upArcToolStripMenuItem,
            this.downArcToolStripMenuItem,
            this.rightArcToolStripMenuItem,
            this.leftArcToolStripMenuItem});
            this.arcToolStripMenuItem.Name = "arcToolStripMenuItem";
            this.arcToolStripMenuItem.Size = new Size(194, 22);
            this.arcToolStripMenuItem.Text = "弧形排列";
            this.arcToolStripMenuItem.Visible = false;
            // 
            // upArcToolStripMenuItem
            // 
            this.upArcToolStripMenuItem.Name = "upArcToolStripMenuItem";
            this.upArcToolStripMenuItem.Size = new Size(100, 22);
            this.upArcToolStripMenuItem.Text = "上弧";
            this.upArcToolStripMenuItem.Click += new EventHandler(this.upArcToolStripMenuItem_Click);
            // 
            // downArcToolStripMenuItem
            // 
            this.downArcToolStripMenuItem.Name = "downArcToolStripMenuItem";
            this.downArcToolStripMenuItem.Size = new Size(100, 22);
            this.downArcToolStripMenuItem.Text = "下弧";
            this.downArcToolStripMenuItem.Click += new EventHandler(this.downArcToolStripMenuItem_Click);
            // 
            // rightArcToolStripMenuItem
            // 
            this.rightArcToolStripMenuItem.Name = "rightArcToolStripMenuItem";
            this.rightArcToolStripMenuItem.Size = new Size(100, 22);
            this.rightArcToolStripMenuItem.Text = "右弧";
            this.rightArcToolStripMenuItem.Click += new EventHandler(this.rightArcToolStripMenuItem_Click);
            // 
            // leftArcToolStripMenuItem
            // 
            this.leftArcToolStripMenuItem.Name = "leftArcToolStripMenuItem";
            this.leftArcToolStripMenuItem.Size = new Size(100, 22);
            this.leftArcToolStripMenuItem.Text = "左弧";
            this.leftArcToolStripMenuItem.Click += new EventHandler(this.leftArcToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(191, 6);
            // 
            // resizeToolStripMenuItem
            // 
            this.resizeToolStripMenuItem.Name = "resizeToolStripMenuItem";
            this.resizeToolStripMenuItem.Size = new Size(194, 22);
            this.resizeToolStripMenuItem.Text = "修改大小";
            this.resizeToolStripMenuItem.Click += new EventHandler(this.resizeToolStripMenuItem_Click);
            // 
            // AlignToolStripMenuItem
            // 
            this.AlignToolStripMenuItem.Name = "AlignToolStripMenuItem";
            this.AlignToolStripMenuItem.Size = new Size(194, 22);
            this.AlignToolStripMenuItem.Text = "中心对齐";
            this.AlignToolStripMenuItem.Visible = false;
            this.AlignToolStripMenuItem.Click += new EventHandler(this.AlignToolStripMenuItem_Click);
            // 
            // ValignToolStripMenuItem
            // 
            this.ValignToolStripMenuItem.Name = "ValignToolStripMenuItem";
            this.ValignToolStripMenuItem.Size = new Size(194, 22);
            this.ValignToolStripMenuItem.Text = "居中对齐";
            this.ValignToolStripMenuItem.Visible = false;
            this.ValignToolStripMenuItem.Click += new EventHandler(this.ValignToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(191, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // addHSpaceToolStripMenuItem
            // 
            this.addHSpaceToolStripMenuItem.Name = "addHSpaceToolStripMenuItem";
            this.addHSpaceToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.F;
            this.addHSpaceToolStripMenuItem.Size = new Size(194, 22);
            this.addHSpaceToolStripMenuItem.Text = "增加水平间距";
            this.addHSpaceToolStripMenuItem.Visible = false;
            this.addHSpaceToolStripMenuItem.Click += new EventHandler(this.addHSpaceToolStripMenuItem_Click);
            // 
            // reduceHSpaceToolStripMenuItem
            // 
            this.reduceHSpaceToolStripMenuItem.Name = "reduceHSpaceToolStripMenuItem";
            this.reduceHSpaceToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.G;
            this.reduceHSpaceToolStripMenuItem.Size = new Size(194, 22);
            this.reduceHSpaceToolStripMenuItem.Text = "减小水平间距";
            this.reduceHSpaceToolStripMenuItem.Visible = false;
            this.reduceHSpaceToolStripMenuItem.Click += new EventHandler(this.reduceVSpaceToolStripMenuItem_Click);
            // 
            // addVSpaceToolStripMenuItem
            // 
            this.addVSpaceToolStripMenuItem.Name = "addVSpaceToolStripMenuItem";
            this.addVSpaceToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.R;
            this.addVSpaceToolStripMenuItem.Size = new Size(194, 22);
            this.addVSpaceToolStripMenuItem.Text = "增加垂直间距";
            this.addVSpaceToolStripMenuItem.Visible = false;
            this.addVSpaceToolStripMenuItem.Click += new EventHandler(this.addVSpaceToolStripMenuItem_Click);
            // 
            // reduceVSpaceToolStripMenuItem
            // 
            this.reduceVSpaceToolStripMenuItem.Name = "reduceVSpaceToolStripMenuItem";
            this.reduceVSpaceToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.T;
            this.reduceVSpaceToolStripMenuItem.Size = new Size(194, 22);
            this.reduceVSpaceToolStripMenuItem.Text = "减小垂直间距";
            this.reduceVSpaceToolStripMenuItem.Visible = false;
            this.reduceVSpaceToolStripMenuItem.Click += new EventHandler(this.reduceVSpaceToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(191, 6);
            this.toolStripSeparator3.Visible = false;
            // 
            // equalVSpaceToolStripMenuItem
            // 
            this.equalVSpaceToolStripMenuItem.Name = "equalVSpaceToolStripMenuItem";
            this.equalVSpaceToolStripMenuItem.Size = new Size(194, 22);
            this.equalVSpaceToolStripMenuItem.Text = "使垂直间距相等";
            this.equalVSpaceToolStripMenuItem.Visible = false;
            this.equalVSpaceToolStripMenuItem.Click += new EventHandler(this.equalVSpaceToolStripMenuItem_Click);
            // 
            // equqlHSpaceToolStripMenuItem
            // 
            this.equqlHSpaceToolStripMenuItem.Name = "equqlHSpaceToolStripMenuItem";
            this.equqlHSpaceToolStripMenuItem.Size = new Size(194, 22);
            this.equqlHSpaceToolStripMenuItem.Text = "使水平间距相等";
            this.equqlHSpaceToolStripMenuItem.Visible = false;
            this.equqlHSpaceToolStripMenuItem.Click += new EventHandler(this.equqlHSpaceToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(191, 6);
            // 
            // toolStripMenu_Meeting
            // 
            this.toolStripMenu_Meeting.Name = "toolStripMenu_Meeting";
            this.toolStripMenu_Meeting.Size = new Size(194, 22);
            this.toolStripMenu_Meeting.Text = "会议模式";
            this.toolStripMenu_Meeting.Visible = false;
            this.toolStripMenu_Meeting.Click += new EventHandler(this.toolStripMenu_Meeting_Click);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.A;
            this.selectAllToolStripMenuItem.Size = new Size(194, 22);
            this.selectAllToolStripMenuItem.Text = "全选";
            this.selectAllToolStripMenuItem.Click += new EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // sbHoriz
            // 
            this.sbHoriz.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.sbHoriz.Location = new Point(0, 682);
            this.sbHoriz.Name = "sbHoriz";
            this.sbHoriz.Size = new Size(918, 17);
            this.sbHoriz.TabIndex = 1;
            this.sbHoriz.Visible = false;
            this.sbHoriz.Scroll += new ScrollEventHandler(this.sbHoriz_Scroll);
            this.sbHoriz.ValueChanged += new EventHandler(this.sbHoriz_ValueChanged);
            this.sbHoriz.KeyDown += new KeyEventHandler(this.sbScroll_KeyDown);
            this.sbHoriz.MouseWheel += new MouseEventHandler(this.sbHoriz_MouseWheel);
            // 
            // sbVert
            // 
            this.sbVert.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.sbVert.Location = new Point(913, 0);
            this.sbVert.Name = "sbVert";
            this.sbVert.Size = new Size(17, 685);
            this.sbVert.TabIndex = 2;
            this.sbVert.Visible = false;
            this.sbVert.Scroll += new ScrollEventHandler(this.sbVert_Scroll);
            this.sbVert.ValueChanged += new EventHandler(this.sbVert_ValueChanged);
            this.sbVert.KeyDown += new KeyEventHandler(this.sbScroll_KeyDown);
            this.sbVert.MouseWheel += new MouseEventHandler(this.sbVert_MouseWheel);
            // 
            // sbPanel
            // 
            this.sbPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.sbPanel.BackColor = Color.FromArgb(224, 224, 224);
            this.sbPanel.BorderStyle = BorderStyle.Fixed3D;
            this.sbPanel.Location = new Point(913, 682);
            this.sbPanel.Name = "sbPanel";
            this.sbPanel.Size = new Size(17, 17);
            this.sbPanel.TabIndex = 3;
            this.sbPanel.Visible = false;
            // 
            // DrawArea
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.sbPanel);
            this.Controls.Add(this.sbHoriz);
            this.Controls.Add(this.sbVert);
            this.ForeColor = Color.White;
            this.Name = "DrawArea";
            this.Size = new Size(926, 695);
            this.Load += new EventHandler(this.DrawArea_Load);
            this.Paint += new PaintEventHandler(this.DrawArea_Paint);
            this.KeyDown += new KeyEventHandler(this.DrawArea_KeyDown);
            this.MouseDoubleClick += new MouseEventHandler(this.DrawArea_MouseDoubleClick);
            this.MouseDown += new MouseEventHandler(this.DrawArea_MouseDown);
            this.MouseMove += new MouseEventHandler(this.DrawArea_MouseMove);
            this.MouseUp += new MouseEventHandler(this.DrawArea_MouseUp);
            this.MouseWheel += new MouseEventHandler(this.DrawArea_MouseWheel);
            this.Resize += new EventHandler(this.DrawArea_Resize);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Values index the tools array built in Initialize. NumberOfDrawTools must stay last and
        /// equal the tool count, because it sizes that array.
        /// </summary>
        public enum DrawToolType : int
        {
            /// <summary>
            /// Pointer is the default tool: Initialize sets it, MouseDown falls back to it, and
            /// releasing Alt returns to it.
            /// </summary>
            Pointer = 0,
            Rectangle = 1,
            /// <summary>
            /// Drag is the tool that holding Alt selects in DrawArea_KeyDown.
            /// </summary>
            Drag = 2,
            ZoomSelection = 3,
            Text = 4,
            TextDynamic = 5,
            Host = 6,
            Title = 7,
            Pie = 8,
            Histogram = 9,
            Button = 10,
            ImageDynamic = 11,
            Image = 12,
            Volume = 13,
            BeepBtn = 14,
            /// <summary>
            /// Template's tool is the only one built with a Graphics, taken from CreateGraphics in
            /// Initialize.
            /// </summary>
            Template = 15,
            SpeakCtrl = 16,
            ApplyList = 17,
            NumberOfDrawTools = 18,
        }
    }
}
