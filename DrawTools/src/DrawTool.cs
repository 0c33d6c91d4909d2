/*
 * Turns mouse events on a DrawArea into editing actions, with one tool class per kind of action.
 * The creation tools derive from ToolObject. They place a new DrawObject at the click point when
 * it lies inside the drawing's BoundingBox and capture the mouse. They then finish through
 * ToolObject.OnMouseUp, which rescales the first object of GraphicsList to the zoom, records a
 * CommandAdd and usually switches ActiveTool back to Pointer. ToolPointer selects, moves, resizes
 * and rubber-band selects objects, and forwards clicks to button-like objects depending on the
 * owner's login type. ToolDrag pans the drawing through BeginDrag, Drag and EndDrag, and the
 * pointer keeps its mode and last point between calls, so each gesture expects a press before its
 * moves and release.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrawTools
{
    /// <summary>
    /// Serializable holder for a text string, its font and a width and height; the parameterless
    /// constructor leaves text and font null and both sizes at zero.
    /// </summary>
    [Serializable]
    public class DrawStringParam
    {
        public string text;
        public Font font;
        public float Width;
        public float Height;
        public DrawStringParam()
        {
        }
        public DrawStringParam(string text, Font font, float Width, float Height)
        {
            this.text = text;
            this.font = font;
            this.Width = Width;
            this.Height = Height;
        }
    }
    /// <summary>
    /// Base for all tools, with every handler an empty virtual, so a subclass overrides only the
    /// events it reacts to; none of the tools shown here override the wheel handler.
    /// </summary>
    public abstract class DrawTool
    {
        public virtual void OnMouseDown(DrawArea drawArea, MouseEventArgs e) { }
        public virtual void OnMouseMove(DrawArea drawArea, MouseEventArgs e) { }
        public virtual void OnMouseUp(DrawArea drawArea, MouseEventArgs e) { }
        public virtual void OnMouseWheel(DrawArea drawArea, MouseEventArgs e) { }
    }

    /// <summary>
    /// Places a DrawHost with a 1 by 1 starting size at the click point; finishing, zoom rescale
    /// and history come from the inherited ToolObject.OnMouseUp.
    /// </summary>
    class ToolHost : ToolObject
    {
        public ToolHost()
        {
            // GetFileName leaves the bare literal unchanged, so the cursor is loaded from that
            // file name in the application's startup folder.
            Cursor = new Cursor(Application.StartupPath + "\\" + System.IO.Path.GetFileName(@"CloneStampToolCursor.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            // isOutSide returns true when the point lies inside the bounding box, so a click
            // outside the drawing returns here and nothing is added.
            if (!isOutSide(drawArea, e.Location)) return;
            AddNewObject(drawArea, new DrawHost(e.X, e.Y, 1, 1, drawArea));
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = Cursor;

            if (e.Button == MouseButtons.Left)
            {
                Point currentPoint = new Point(e.X, e.Y);
            }
        }
    }

    /// <summary>
    /// Places a 150 by 150 DrawRectangle at the click point; the image, histogram, pie and button
    /// tools derive from it and inherit its OnMouseMove, which keeps this tool's cursor on the
    /// area.
    /// </summary>
    class ToolRectangle : ToolObject
    {
        public ToolRectangle()
        {
            Cursor = new Cursor(Application.StartupPath + "\\" + System.IO.Path.GetFileName(@"CloneStampToolCursor.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            if (!isOutSide(drawArea, e.Location)) return;
            AddNewObject(drawArea, new DrawRectangle(e.X, e.Y, 150, 150, drawArea));
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = Cursor;

            if (e.Button == MouseButtons.Left)
            {
                Point currentPoint = new Point(e.X, e.Y);
            }
        }
    }

    /// <summary>
    /// Creates a DrawImage at the click point; unlike ToolRectangle, no size is passed in.
    /// </summary>
    class ToolImage : ToolRectangle
    {
        public ToolImage()
        {
            Cursor = new Cursor(Application.StartupPath + "\\" + System.IO.Path.GetFileName(@"CloneStampToolCursor.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            if (!isOutSide(drawArea, e.Location)) return;
            AddNewObject(drawArea, new DrawImage(e.X, e.Y, drawArea));
        }
    }

    /// <summary>
    /// Creates a plain DrawRectangleBase at the click point, again with no size passed in.
    /// </summary>
    class ToolImageDynamic : ToolRectangle
    {
        public ToolImageDynamic()
        {
            Cursor = new Cursor(Application.StartupPath + "\\" + System.IO.Path.GetFileName(@"CloneStampToolCursor.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            if (!isOutSide(drawArea, e.Location)) return;
            AddNewObject(drawArea, new DrawRectangleBase(e.X, e.Y, drawArea));
        }
    }

    /// <summary>
    /// Creates a 150 by 150 DrawHistogram whose data string joins a fixed label, the count from
    /// initNum and 50 with commas; with no current meeting the count part is 100.
    /// </summary>
    class ToolHistogram : ToolRectangle
    {
        public ToolHistogram()
        {
            Cursor = new Cursor(Application.StartupPath + "\\" + System.IO.Path.GetFileName(@"CloneStampToolCursor.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            if (!isOutSide(drawArea, e.Location)) return;
            AddNewObject(drawArea, new DrawHistogram(e.X, e.Y, 150, 150, drawArea, "投票," + initNum() + ",50"));
        }
    }

    /// <summary>
    /// Same as ToolHistogram but creates a 100 by 100 DrawPie with the same kind of data string.
    /// </summary>
    class ToolPie : ToolRectangle
    {
        public ToolPie()
        {
            Cursor = new Cursor(Application.StartupPath + "\\" + System.IO.Path.GetFileName(@"CloneStampToolCursor.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            if (!isOutSide(drawArea, e.Location)) return;
            AddNewObject(drawArea, new DrawPie(e.X, e.Y, 100, 100, drawArea, "投票," + initNum() + ",50"));
        }
    }

    /// <summary>
    /// Creates a DrawButton at the click point, passing 180 and 50 after the DrawArea.
    /// </summary>
    class ToolButton : ToolRectangle
    {
        public ToolButton()
        {
            Cursor = new Cursor(Application.StartupPath + "\\" + System.IO.Path.GetFileName(@"CloneStampToolCursor.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            if (!isOutSide(drawArea, e.Location)) return;
            AddNewObject(drawArea, new DrawButton(e.X, e.Y, drawArea, 180, 50));
        }
    }

    /// <summary>
    /// Uses the I-beam cursor and completes the whole placement on the press instead of waiting for
    /// the release.
    /// </summary>
    class ToolApplyList : ToolObject
    {
        public ToolApplyList()
        {
            Cursor = Cursors.IBeam;
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            if (!isOutSide(drawArea, e.Location)) return;
            AddNewObject(drawArea, new DrawApplyList(e.X, e.Y, drawArea, 200, 400));
            // ToolObject.OnMouseUp runs straight away, so the new list is rescaled, normalized and
            // recorded as a CommandAdd within this click. The next two lines then force the
            // default cursor and the pointer tool even while Control is held, which OnMouseUp
            // alone would not do.
            OnMouseUp(drawArea, e);
            drawArea.Cursor = Cursors.Default;
            drawArea.ActiveTool = DrawArea.DrawToolType.Pointer;
        }
    }

    /// <summary>
    /// Same one-click placement as ToolApplyList, for a DrawSpeakCtrl.
    /// </summary>
    class ToolSpeakCtrl : ToolObject
    {
        public ToolSpeakCtrl()
        {
            Cursor = Cursors.IBeam;
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            if (!isOutSide(drawArea, e.Location)) return;
            AddNewObject(drawArea, new DrawSpeakCtrl(e.X, e.Y, drawArea));
            OnMouseUp(drawArea, e);
            drawArea.Cursor = Cursors.Default;
            drawArea.ActiveTool = DrawArea.DrawToolType.Pointer;
        }
    }

    /// <summary>
    /// Pans the drawing; the drag state lives in the drawing object, and this tool only switches
    /// between the Drag and Grab cursor files.
    /// </summary>
    class ToolDrag : ToolObject
    {
        /// <summary>
        /// True from press to release; it only decides which cursor is shown during moves.
        /// </summary>
        bool isMove = false;
        public ToolDrag()
        {
            Cursor = new Cursor(Application.StartupPath + "\\" + System.IO.Path.GetFileName(@"Drag.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            isMove = true;
            drawArea.Cursor = new Cursor(Application.StartupPath + "\\" + System.IO.Path.GetFileName(@"Grab.cur"));
            // Starts the drag at the press point, with no bounding-box check, so a pan may begin
            // anywhere on the area.
            drawArea.drawAreaDoc.drawing.BeginDrag(new Point(e.X, e.Y));
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            if (isMove)
                drawArea.Cursor = new Cursor(Application.StartupPath + "\\" + System.IO.Path.GetFileName(@"Grab.cur"));
            else
                drawArea.Cursor = Cursor;

            // Drag is called on every move, pressed or not, and the drawing's IsDragging result
            // decides whether panels refresh. The refresh passes false while dragging and true on
            // release, after EndDrag.
            drawArea.drawAreaDoc.drawing.Drag(new Point(e.X, e.Y));
            if (drawArea.drawAreaDoc.drawing.IsDragging)
            {
                drawArea.drawAreaDoc.UpdatePanels(false);
            }
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            isMove = false;
            drawArea.Cursor = Cursor;
            drawArea.drawAreaDoc.drawing.EndDrag();
            drawArea.drawAreaDoc.UpdatePanels(true);
        }
    }

    /// <summary>
    /// Selection tool with modes kept across events. Size is used when a press lands on a handle of
    /// a selected object, Move when it lands on an object's body, NetSelection for a rubber band,
    /// and None between gestures.
    /// </summary>
    class ToolPointer : DrawTool
    {
        private enum SelectionMode { None, NetSelection, Move, Size }
        /// <summary>
        /// Result of the border check in Move mode: any TouchBorder value freezes the whole
        /// selection for that mouse step, while EveryThingOK lets it move by the step's delta.
        /// </summary>
        private enum MoveFlag { TouchBorderLft, TouchBorderRight, TouchBorderTop, TouchBorderBottom, EveryThingOK }
        SelectionMode selectMode = SelectionMode.None;
        /// <summary>
        /// Object being dragged by a handle in Size mode, together with that handle's number;
        /// cleared on release after Normalize.
        /// </summary>
        DrawObject resizedObject;
        int resizedObjectHandle;
        /// <summary>
        /// Mouse position at the previous event, used to turn each move into a dx, dy step.
        /// </summary>
        PointF lastPoint = new PointF(0, 0);
        /// <summary>
        /// Press position, the fixed corner of the rubber band.
        /// </summary>
        PointF startPoint = new PointF(0, 0);
        /// <summary>
        /// Undo record created at press time in Size or Move mode; it reaches the history only if a
        /// move event happened before the release.
        /// </summary>
        CommandMove commandMove;
        bool wasMove;
        int moveFlag;
        /// <summary>
        /// One frame instance, placed and shown at the rubber-band rectangle during NetSelection
        /// and hidden on release.
        /// </summary>
        SelectionFrame selectionFrame = null;
        RectangleF backups = RectangleF.Empty;


        public ToolPointer()
        {
            selectionFrame = new SelectionFrame();
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            // Per-gesture state is reset first so a previous gesture's command or mode cannot
            // carry into this one.
            wasMove = false;
            commandMove = null;
            selectMode = SelectionMode.None;
            Point CurrentPoint = new Point(e.X, e.Y);

            // Handles are tested only on already selected objects. The first positive handle
            // number switches to Size mode, and admin logins never enter it.
            foreach (DrawObject selection in drawArea.drawAreaDoc.GraphicsList.Selection)
            {
                int handle = selection.HitTest(CurrentPoint);
                if (handle > 0 && drawArea.Owner.LoginType != Code.ELoginType.ADMIN_USER_LOGIN)
                {
                    selectMode = SelectionMode.Size;
                    resizedObject = selection;
                    resizedObjectHandle = handle;
                    // Only the object being resized stays selected.
                    drawArea.drawAreaDoc.GraphicsList.UnselectAll();
                    selection.Selected = true;
                    // Created before the handle moves, from the list and the drawing's bounding
                    // box; NewPoint is called on it at release.
                    commandMove = new CommandMove(drawArea.drawAreaDoc.GraphicsList,
                        drawArea.drawAreaDoc.drawing.BoundingBox.Location, drawArea.drawAreaDoc.drawing.BoundingBox.Size);
                    break;
                }
            }

            if (selectMode == SelectionMode.None)
            {
                int nCount = drawArea.drawAreaDoc.GraphicsList.Count;
                DrawObject selectedObject = null;

                // List order decides the winner: the first object whose HitTest returns 0, taken
                // as a hit on its body, is used and the search stops.
                for (int n = 0; n < nCount; n++)
                {
                    if (drawArea.drawAreaDoc.GraphicsList[n].HitTest(CurrentPoint) == 0)
                    {
                        selectedObject = drawArea.drawAreaDoc.GraphicsList[n];
                        // With more than one object already selected, the hit object is passed to
                        // MoveSelectionToBack before anything else.
                        if (drawArea.drawAreaDoc.GraphicsList.SelectionCount > 1)
                        {
                            drawArea.drawAreaDoc.GraphicsList.MoveSelectionToBack(selectedObject);
                        }
                        break;
                    }
                }

                if (selectedObject != null && drawArea.Owner.LoginType != Code.ELoginType.ADMIN_USER_LOGIN)
                {
                    // Command logins cannot move objects. A press on a button, beep button, speak
                    // control or apply list is forwarded to it, and other objects are ignored.
                    // selectMode stays None, so the code below still turns this press into a
                    // rubber-band selection.
                    if (drawArea.Owner.LoginType == Code.ELoginType.COMMAND_USER_LOGIN)
                    {
                        if (selectedObject is DrawButton)
                        {
                            selectedObject.Selected = true;
                            DrawButton drawbtn = (DrawButton)selectedObject;
                            drawbtn.OnMouseDown();
                        }
                        else if (selectedObject is DrawBeepBtn)
                        {
                            selectedObject.Selected = true;
                            DrawBeepBtn drawbtn = (DrawBeepBtn)selectedObject;
                            drawbtn.OnMouseDown();
                        }
                        else if (selectedObject is DrawSpeakCtrl)
                        {
                            selectedObject.Selected = true;
                            DrawSpeakCtrl drawbtn = (DrawSpeakCtrl)selectedObject;
                            drawbtn.OnMouseDown();
                        }
                        else if (selectedObject is DrawApplyList)
                        {
                            DrawApplyList drawbtn = (DrawApplyList)selectedObject;
                            drawbtn.OnMouseDown(e.X, e.Y);
                        }
                    }
                    else
                    {
                        selectMode = SelectionMode.Move;
                        // Without Control, pressing an unselected object replaces the selection,
                        // while pressing an already selected one keeps the group so it moves
                        // together. With Control held, the object is added.
                        if ((Control.ModifierKeys & Keys.Control) == 0 && selectedObject.Selected == false)
                        {
                            drawArea.drawAreaDoc.GraphicsList.UnselectAll();
                        }
                        selectedObject.Selected = true;
                        commandMove = new CommandMove(drawArea.drawAreaDoc.GraphicsList,
                            drawArea.drawAreaDoc.drawing.BoundingBox.Location, drawArea.drawAreaDoc.drawing.BoundingBox.Size);
                        drawArea.Cursor = Cursors.SizeAll;
                    }
                }
                else if (selectedObject != null && drawArea.Owner.LoginType == Code.ELoginType.ADMIN_USER_LOGIN)
                {
                    if (selectedObject is DrawButton)
                    {
                        selectedObject.Selected = true;
                        DrawButton drawbtn = (DrawButton)selectedObject;
                        drawbtn.OnMouseDown();
                    }
                    else if (selectedObject is DrawBeepBtn)
                    {
                        selectedObject.Selected = true;
                        DrawBeepBtn drawbtn = (DrawBeepBtn)selectedObject;
                        drawbtn.OnMouseDown();
                    }
                    else if (selectedObject is DrawSpeakCtrl)
                    {
                        selectedObject.Selected = true;
                        DrawSpeakCtrl drawbtn = (DrawSpeakCtrl)selectedObject;
                        drawbtn.OnMouseDown();
                    }
                    else if (selectedObject is DrawApplyList)
                    {
                        DrawApplyList drawbtn = (DrawApplyList)selectedObject;
                        drawbtn.OnMouseDown(e.X, e.Y);
                    }
                    else if (selectedObject is DrawRectangle)
                    {
                        DrawRectangle drawbtn = (DrawRectangle)selectedObject;
                        drawbtn.OnMouseDown(e.X, e.Y);
                    }
                }
            }

            // Reached for a press on empty space and for every branch above that set no mode.
            if (selectMode == SelectionMode.None)
            {
                if ((Control.ModifierKeys & Keys.Control) == 0) drawArea.drawAreaDoc.GraphicsList.UnselectAll();
                selectMode = SelectionMode.NetSelection;
            }

            lastPoint.X = e.X;
            lastPoint.Y = e.Y;
            startPoint.X = e.X;
            startPoint.Y = e.Y;
            // Capturing keeps move and release events coming to this area while the button is
            // held, even outside it.
            drawArea.Capture = true;
            drawArea.Refresh();
            // At press time startPoint equals lastPoint, so this draws a zero-size dashed frame in
            // screen coordinates through RectangleToScreen.
            if (selectMode == SelectionMode.NetSelection)
            {
                ControlPaint.DrawReversibleFrame(
                    drawArea.RectangleToScreen(Rectangle.Round(DrawRectangleBase.GetNormalizedRectangle(startPoint, lastPoint))),
                    Color.Black, FrameStyle.Dashed);
            }
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            PointF CurrentPoint = new PointF(e.X, e.Y);

            // Set on every call, including hover moves, so any move event between press and
            // release makes the release record the CommandMove.
            wasMove = true;
            moveFlag = (int)(MoveFlag.EveryThingOK);

            // With no button held, only the cursor changes: the first object whose HitTest reports
            // a handle supplies GetHandleCursor for it, otherwise the default cursor is used.
            if (e.Button == MouseButtons.None)
            {
                Cursor cursor = null;

                for (int n = 0; n < drawArea.drawAreaDoc.GraphicsList.Count; n++)
                {
                    int handle = drawArea.drawAreaDoc.GraphicsList[n].HitTest(CurrentPoint);
                    if (handle > 0)
                    {
                        cursor = drawArea.drawAreaDoc.GraphicsList[n].GetHandleCursor(handle);
                        break;
                    }
                }
                if (cursor == null) cursor = Cursors.Default;
                drawArea.Cursor = cursor;
                return;
            }

            // Only left-button drags go further; other buttons change nothing.
            if (e.Button != MouseButtons.Left) return;

            // lastPoint advances even when the border check later blocks the move, so a blocked
            // step is dropped, not applied later. Example: lastPoint (100, 50) and a move to (104,
            // 47) give dx 4 and dy -3.
            float dx = e.X - lastPoint.X;
            float dy = e.Y - lastPoint.Y;
            lastPoint.X = e.X;
            lastPoint.Y = e.Y;

            if (selectMode == SelectionMode.Size)
            {
                if (resizedObject != null)
                {
                    // MoveHandleTo gets the absolute mouse position, not the step, so the handle
                    // follows the pointer exactly.
                    resizedObject.MoveHandleTo(CurrentPoint, resizedObjectHandle);
                    drawArea.Refresh();
                }
            }

            if (selectMode == SelectionMode.Move)
            {
                // The first selected object that is, or would be after this step, past an edge of
                // BoundingBox sets moveFlag and ends the loop. A step is blocked only when it
                // heads further out across that edge. Example: box X 10, object X 12 and dx -5
                // give 7 < 10 with dx negative, so TouchBorderLft. The right and bottom tests
                // subtract the object's own width or height from the far edge.
                foreach (DrawObject selection in drawArea.drawAreaDoc.GraphicsList.Selection)
                {
                    if (selection.GetPoint.X < drawArea.drawAreaDoc.drawing.BoundingBox.X ||
                        selection.GetPoint.X + dx < drawArea.drawAreaDoc.drawing.BoundingBox.X)
                    {
                        if (dx < 0) { moveFlag = (int)(MoveFlag.TouchBorderLft); }
                        else
                        {
                            moveFlag = (int)(MoveFlag.EveryThingOK);
                        }
                        break;
                    }
                    else if (selection.GetPoint.Y < drawArea.drawAreaDoc.drawing.BoundingBox.Y ||
                        selection.GetPoint.Y + dy < drawArea.drawAreaDoc.drawing.BoundingBox.Y)
                    {
                        if (dy < 0) { moveFlag = (int)(MoveFlag.TouchBorderTop); }
                        else
                        {
                            moveFlag = (int)(MoveFlag.EveryThingOK);
                        }
                        break;
                    }
                    else if (selection.GetPoint.X > (drawArea.drawAreaDoc.drawing.BoundingBox.Width + drawArea.drawAreaDoc.drawing.BoundingBox.X - selection.GetSize.Width) ||
                        selection.GetPoint.X + dx > (drawArea.drawAreaDoc.drawing.BoundingBox.Width + drawArea.drawAreaDoc.drawing.BoundingBox.X - selection.GetSize.Width))
                    {
                        if (dx > 0) { moveFlag = (int)(MoveFlag.TouchBorderRight); }
                        else
                        {
                            moveFlag = (int)(MoveFlag.EveryThingOK);
                        }
                        break;
                    }
                    else if (selection.GetPoint.Y > (drawArea.drawAreaDoc.drawing.BoundingBox.Height + drawArea.drawAreaDoc.drawing.BoundingBox.Y - selection.GetSize.Height) ||
                        selection.GetPoint.Y + dy > (drawArea.drawAreaDoc.drawing.BoundingBox.Height + drawArea.drawAreaDoc.drawing.BoundingBox.Y - selection.GetSize.Height))
                    {
                        if (dy > 0) { moveFlag = (int)(MoveFlag.TouchBorderBottom); }
                        else
                        {
                            moveFlag = (int)(MoveFlag.EveryThingOK);
                        }
                        break;
                    }
                }
                // The flag applies to the whole selection, so one blocked object freezes all of
                // them for this step and their relative positions stay intact.
                foreach (DrawObject selection in drawArea.drawAreaDoc.GraphicsList.Selection)
                {
                    switch (moveFlag)
                    {
                        case (int)(MoveFlag.TouchBorderLft):
                        case (int)(MoveFlag.TouchBorderRight):
                        case (int)(MoveFlag.TouchBorderTop):
                        case (int)(MoveFlag.TouchBorderBottom):
                            selection.Move(0, 0);
                            break;
                        case (int)(MoveFlag.EveryThingOK):
                            selection.Move(dx, dy);
                            break;
                    }
                }
                drawArea.Cursor = Cursors.SizeAll;
                drawArea.Refresh();
            }

            // The band updates only while the pointer is inside the client rectangle spanning 0 to
            // Width-1 and 0 to Height-1; outside it only a refresh happens.
            if (selectMode == SelectionMode.NetSelection)
            {
                Rectangle rectangle = new Rectangle(0, 0, drawArea.Width - 1, drawArea.Height - 1);
                if (rectangle.Contains(new Point(e.X, e.Y)))
                {
                    // The frame is placed with CalculateReversibleRectangle, while hit testing
                    // below uses the normalized rectangle of the same two points, so dragging in
                    // any direction works.
                    Rectangle rectSelect = drawArea.drawAreaDoc.CalculateReversibleRectangle(Point.Round(startPoint), Point.Round(lastPoint));

                    selectionFrame.Size = rectSelect.Size;
                    selectionFrame.Location = rectSelect.Location;
                    selectionFrame.Show();

                    // Objects intersecting the band become selected and the rest are deselected.
                    // Shrinking the band drops objects again, and selections kept by Control at
                    // press time are cleared too if they lie outside.
                    for (int n = 0; n < drawArea.drawAreaDoc.GraphicsList.Count; n++)
                    {
                        if (!drawArea.drawAreaDoc.GraphicsList[n].Selected
                            && drawArea.drawAreaDoc.GraphicsList[n].IntersectsWith(
                            DrawRectangleBase.GetNormalizedRectangle(startPoint, lastPoint)))
                        {
                            drawArea.drawAreaDoc.GraphicsList[n].Selected = true;
                        }
                        else if (!drawArea.drawAreaDoc.GraphicsList[n].IntersectsWith(
                            DrawRectangleBase.GetNormalizedRectangle(startPoint, lastPoint)))
                        {
                            drawArea.drawAreaDoc.GraphicsList[n].Selected = false;
                        }
                    }
                }
                drawArea.Refresh();
            }
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            PointF CurrentPoint = new PointF(e.X, e.Y);

            // Only the rubber band returns to None here; Size and Move stay set until the next
            // press resets them.
            if (selectMode == SelectionMode.NetSelection)
            {
                selectMode = SelectionMode.None;
                selectionFrame.Hide();
            }

            // Normalize runs once, after all handle moves, on the object resized in this gesture.
            if (resizedObject != null)
            {
                resizedObject.Normalize();
                resizedObject = null;
            }

            // SetToolBar gets true only when two or more objects are selected after the gesture.
            if (drawArea.drawAreaDoc.GraphicsList.SelectionCount < 2)
            {
                drawArea.Owner.SetToolBar(false);
                DrawObject selectedObject = null;
                // Same first-hit search as on press, at the release point. For admin or command
                // logins, a release on a DrawButton or DrawApplyList clears the selection and is
                // forwarded, with the list also getting the coordinates.
                for (int n = 0; n < drawArea.drawAreaDoc.GraphicsList.Count; n++)
                {
                    if (drawArea.drawAreaDoc.GraphicsList[n].HitTest(CurrentPoint) == 0)
                    {
                        selectedObject = drawArea.drawAreaDoc.GraphicsList[n];
                        break;
                    }
                }

                if (selectedObject != null && (drawArea.Owner.LoginType == Code.ELoginType.ADMIN_USER_LOGIN || drawArea.Owner.LoginType == Code.ELoginType.COMMAND_USER_LOGIN))
                {
                    if (selectedObject is DrawButton)
                    {
                        drawArea.drawAreaDoc.GraphicsList.UnselectAll();
                        DrawButton drawbtn = (DrawButton)selectedObject;
                        drawbtn.OnMousUp();
                    }
                    else if (selectedObject is DrawApplyList)
                    {
                        drawArea.drawAreaDoc.GraphicsList.UnselectAll();
                        DrawApplyList drawApply = (DrawApplyList)selectedObject;
                        drawApply.OnMousUp(e.X, e.Y);
                    }
                }
            }
            else
            {
                drawArea.Owner.SetToolBar(true);
            }

            drawArea.Capture = false;
            drawArea.Refresh();

            // A press with no move event before release adds nothing, so plain clicks leave no
            // undo step; NewPoint gets the list and bounding box after the change.
            if (commandMove != null && wasMove)
            {
                commandMove.NewPoint(drawArea.drawAreaDoc.GraphicsList, drawArea.drawAreaDoc.drawing.BoundingBox.Location,
                    drawArea.drawAreaDoc.drawing.BoundingBox.Size);
                drawArea.AddCommandToHistory(commandMove);
                commandMove = null;
            }
        }
    }

    /// <summary>
    /// Base for the creation tools: isOutSide gates where an object may be placed, AddNewObject
    /// inserts it selected and captures the mouse, and OnMouseUp finishes it and records a
    /// CommandAdd.
    /// </summary>
    abstract class ToolObject : DrawTool
    {
        /// <summary>
        /// Instance from GetInstance, read only by initNum for the current meeting.
        /// </summary>
        protected Code.RootNodeSingle m_RootNodeSingle = Code.RootNodeSingle.GetInstance();

        Cursor cursor;
        /// <summary>
        /// Assigning null is ignored and the previous cursor is kept.
        /// </summary>
        protected Cursor Cursor
        {
            get { return cursor; }
            set { if (value != null) { cursor = value; } }
        }

        /// <summary>
        /// Sums GetUnitTotal over every node of the current meeting, each cast to BDigForm. With no
        /// meeting or a total of 0 it returns "100"; with totals 30 and 12 it returns "42".
        /// </summary>
        protected string initNum()
        {
            int num = 0;
            if (m_RootNodeSingle.CurMeet != null)
            {
                foreach (Code.DataInfo.IBaseNode table in ((Code.DataInfo.BaseNode)m_RootNodeSingle.CurMeet).ListNodes)
                {
                    Code.BDigForm tableRoot = (Code.BDigForm)table;
                    num += tableRoot.GetUnitTotal();
                }
            }
            if (num == 0)
            {
                return "100";
            }
            return num + "";
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            // Works only on element 0 of GraphicsList and returns at once when the list is empty.
            if (drawArea.drawAreaDoc.GraphicsList.Count <= 0) return;

            // Each size is divided by the object's previous ScaleVal and multiplied by the zoom as
            // a fraction, then the new ScaleVal is stored. Example: Width 150, ScaleVal 1 and Zoom
            // 200 give 150 / 1 * 2 = 300 and ScaleVal 2.
            drawArea.drawAreaDoc.GraphicsList[0].Width /= drawArea.drawAreaDoc.GraphicsList[0].ScaleVal;
            drawArea.drawAreaDoc.GraphicsList[0].Width *= drawArea.drawAreaDoc.Zoom / 100f;

            drawArea.drawAreaDoc.GraphicsList[0].Height /= drawArea.drawAreaDoc.GraphicsList[0].ScaleVal;
            drawArea.drawAreaDoc.GraphicsList[0].Height *= drawArea.drawAreaDoc.Zoom / 100f;

            drawArea.drawAreaDoc.GraphicsList[0].ScaleVal = drawArea.drawAreaDoc.Zoom / 100f;

            // Only objects whose Type is the string Rect get a MicID, taken from the list's
            // GetMicCount at this moment.
            if (drawArea.drawAreaDoc.GraphicsList[0].Type == "Rect")
            {
                drawArea.drawAreaDoc.GraphicsList[0].MicID = drawArea.drawAreaDoc.GraphicsList.GetMicCount;
            }

            // The CommandAdd is built from the object after rescaling and Normalize, together with
            // the drawing's bounding box.
            drawArea.drawAreaDoc.GraphicsList[0].Normalize();
            drawArea.AddCommandToHistory(new CommandAdd(drawArea.drawAreaDoc.GraphicsList[0],
            drawArea.drawAreaDoc.drawing.BoundingBox.Location, drawArea.drawAreaDoc.drawing.BoundingBox.Size));

            drawArea.Refresh();
            // Holding exactly Control at release keeps the creation tool active for placing more
            // objects; Control combined with another modifier, or no modifier, returns to the
            // pointer.
            if (!(Control.ModifierKeys == Keys.Control))
            { drawArea.ActiveTool = DrawArea.DrawToolType.Pointer; }
            drawArea.Capture = false;
        }

        /// <summary>
        /// Clears the selection so the new object is the only selected one, stamps it with the
        /// owner's page name and id, adds it, and captures the mouse so the release still reaches
        /// the area.
        /// </summary>
        protected void AddNewObject(DrawArea drawArea, DrawObject o)
        {
            drawArea.drawAreaDoc.GraphicsList.UnselectAll();
            o.Selected = true;
            o.pagename = drawArea.Owner.TitleName;
            o.pageid = drawArea.Owner.PageId;
            drawArea.drawAreaDoc.GraphicsList.Add(o);
            drawArea.Capture = true;
        }
        /// <summary>
        /// Returns true when the point is inside the bounding box, edges included, and false when
        /// it is left of, above, right of or below it. Example: a box at (10, 20) sized 100 by 50
        /// accepts x from 10 to 110 and y from 20 to 70.
        /// </summary>
        protected bool isOutSide(DrawArea drawArea, Point mouseLocation)
        {
            if (mouseLocation.X < drawArea.drawAreaDoc.drawing.BoundingBox.X)
                return false;
            else if (mouseLocation.Y < drawArea.drawAreaDoc.drawing.BoundingBox.Y)
                return false;
            else if (mouseLocation.X > drawArea.drawAreaDoc.drawing.BoundingBox.Width + drawArea.drawAreaDoc.drawing.BoundingBox.X)
                return false;
            else if (mouseLocation.Y > drawArea.drawAreaDoc.drawing.BoundingBox.Height + drawArea.drawAreaDoc.drawing.BoundingBox.Y)
                return false;
            else
                return true;
        }
    }
}
