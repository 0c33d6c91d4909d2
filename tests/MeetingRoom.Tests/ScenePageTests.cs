/*
 * These tests edit a scene page the way the mouse and keys do, by calling DrawArea's private
 * handlers through reflection and clicking toolbar items by name. NewPage builds a new project
 * with one meeting and one page, then sets the page to a 1200x700 light yellow background through
 * the page settings dialog. The tests check placing and numbering seats, undo and redo of a move,
 * copy and paste, the background of a second page, and a save-and-reopen round trip that compares
 * the shapes, the view box and a button's fields. They share the collection's main window with the
 * other test classes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Code;
using Code.DataInfo;
using Code.DigFrm;
using DrawTools;
using Xunit;

namespace MeetingRoom.Tests
{
    /// <summary>
    /// Editing a scene page with its tools, as the mouse and keys drive DrawArea.
    /// </summary>
    [Collection("program")]
    public class ScenePageTests
    {
        private readonly ProgramFixture p;

        public ScenePageTests(ProgramFixture fixture)
        {
            p = fixture;
        }

        /// <summary>
        /// A new project with one meeting and one scene page on a 1200x700 background.
        /// </summary>
        private PageDrawFrom NewPage(string project)
        {
            Ui.Answer<ProjectInfoSetFrm>(f =>
            {
                Ui.Type(f, "textBox_projectName", project);
                Ui.Type(f, "textBox_projectLocation", p.Folder);
                Ui.Click(f, "btn_Project_OK");
            });
            Ui.Call(p.Main, "menuNewProject_Click", null, EventArgs.Empty);
            Ui.Answer<MeetInfoFrm>(f =>
            {
                Ui.Type(f, "textBoxName", "会议");
                Ui.Click(f, "buttonOK");
            });
            Ui.Call(p.Main.SolutionExplorer, "createNewMeet");
            MeetNode meet = (MeetNode)p.Root.ListNodeFindChirdByName("会议");
            p.Main.SolutionExplorer.MineSelectNode = meet;
            Ui.Call(p.Main.SolutionExplorer, "ContextNewPage_Click", null, EventArgs.Empty);
            // Single() holds because the meeting was just made and has had only this one page
            // added.
            PageDrawFrom page = meet.ListNodes.OfType<PageDrawFrom>().Single();
            Ui.Answer<PageSetFrm>(f =>
            {
                // The size goes through the dialog's NumericUpDown controls, and the colour is set
                // as the colour button's BackColor, where the test expects the dialog to take it
                // from.
                Ui.Find<NumericUpDown>(f, "domainUpDownWidth").Value = 1200;
                Ui.Find<NumericUpDown>(f, "domainUpDownHeight").Value = 700;
                Ui.Find<Button>(f, "buttonColor").BackColor = Color.LightYellow;
                Ui.Click(f, "buttonOK");
            });
            // Opens PageSetFrm, which the timer registered above answers.
            page.OnPageOption(null, EventArgs.Empty);
            // Paints once so that the new background is in place before any tool is used.
            page.drawArea.Refresh();
            return page;
        }

        private static void Tool(PageDrawFrom page, string name)
        {
            // PerformClick raises the item's Click, just as a user's click on the page's toolbar
            // would.
            Ui.Find<ToolStrip>(page, "toolStrip").Items[name].PerformClick();
        }

        private static void Mouse(DrawArea area, string handler, int x, int y, MouseButtons button = MouseButtons.Left)
        {
            // A single click (count 1) with no wheel delta, sent with the area itself as sender.
            Ui.Call(area, handler, area, new MouseEventArgs(button, 1, x, y, 0));
        }

        private static void Click(DrawArea area, int x, int y)
        {
            Mouse(area, "DrawArea_MouseDown", x, y);
            Mouse(area, "DrawArea_MouseUp", x, y);
        }

        private static void Drag(DrawArea area, Point from, Point to)
        {
            Mouse(area, "DrawArea_MouseDown", from.X, from.Y);
            // One move at the midpoint, then one at the end; dragging from (175,195) to (215,255)
            // moves through (195,225).
            Mouse(area, "DrawArea_MouseMove", (from.X + to.X) / 2, (from.Y + to.Y) / 2);
            Mouse(area, "DrawArea_MouseMove", to.X, to.Y);
            Mouse(area, "DrawArea_MouseUp", to.X, to.Y);
        }

        private static void Key(DrawArea area, Keys keys)
        {
            // Modifier and key are combined in one Keys value, as Control | Keys.C is for a copy.
            Ui.Call(area, "DrawArea_KeyDown", area, new KeyEventArgs(keys));
        }

        private static DrawRectangle PlaceSeat(PageDrawFrom page, int x, int y)
        {
            Tool(page, "toolRectangle");
            Click(page.drawArea, x, y);
            // Index 0 holds the newest object; the placement test's check that the second seat is
            // numbered 2 depends on this.
            return (DrawRectangle)page.drawArea.drawAreaDoc.GraphicsList[0];
        }

        /// <summary>
        /// The shapes by type and place; loading adds an (empty) name caption under each seat.
        /// </summary>
        private static string[] Shapes(DrawAreaDoc doc)
        {
            // Name captions are left out because loading adds them, and the strings are sorted so
            // that list order does not matter; each string is the type name followed by its
            // bounds.
            return doc.GraphicsList.AllObject.Where(o => o.GetType().Name != "DrawText").Select(o => o.GetType().Name + Bounds(o)).OrderBy(o => o).ToArray();
        }

        private static RectangleF Bounds(DrawObject o)
        {
            return new RectangleF(o.X, o.Y, o.Width, o.Height);
        }

        [Fact]
        public void ASecondPageOnceActivatedPaintsItsOwnBackground()
        {
            NewPage("两页");
            MeetNode meet = (MeetNode)p.Root.ListNodeFindChirdByName("会议");
            p.Main.SolutionExplorer.MineSelectNode = meet;
            Ui.Call(p.Main.SolutionExplorer, "ContextNewPage_Click", null, EventArgs.Empty);
            PageDrawFrom second = meet.ListNodes.OfType<PageDrawFrom>().Last();
            // Activated so that the background menu applies to this page and not to the first one.
            second.Activate();
            Ui.Answer<PageSetFrm>(f =>
            {
                Ui.Find<Button>(f, "buttonColor").BackColor = Color.LightGreen;
                Ui.Click(f, "buttonOK");
            });
            Ui.Call(p.Main, "menuPageBackground_Click", null, EventArgs.Empty);

            Bitmap shown = new Bitmap(second.drawArea.Width, second.drawArea.Height);
            using (Graphics g = Graphics.FromImage(shown))
                second.BuffGraphics.Render(g);
            Assert.Equal(Color.LightGreen.ToArgb(), shown.GetPixel(300, 300).ToArgb());
        }

        [Fact]
        public void SeatToolPlacesNumberedUnitsOnTheBackgroundOnly()
        {
            PageDrawFrom page = NewPage("放置");
            DrawRectangle first = PlaceSeat(page, 100, 120);
            DrawRectangle second = PlaceSeat(page, 300, 120);

            // The click point becomes the top-left corner, and the seat is 150x150.
            Assert.Equal(new RectangleF(100, 120, 150, 150), Bounds(first));
            Assert.Equal(new[] { 1, 2 }, new[] { first.MicID, second.MicID });
            // After one placement the area returns to the pointer tool.
            Assert.Equal(DrawArea.DrawToolType.Pointer, page.drawArea.ActiveTool);
            // Outside the background nothing is placed.
            Tool(page, "toolRectangle");
            // x 1300 is beyond the 1200 px width set in NewPage, so the object count stays at 2.
            Click(page.drawArea, 1300, 120);
            Assert.Equal(2, page.drawArea.drawAreaDoc.GraphicsList.Count);
        }

        [Fact]
        public void MovingASeatIsUndoneAndRedone()
        {
            PageDrawFrom page = NewPage("移动");
            DrawRectangle seat = PlaceSeat(page, 100, 120);
            // The press at (175,195) is the centre of the seat at (100,120) with half its size of
            // 75 added; the drag offset of (40,60) moves the seat to (140,180).
            Drag(page.drawArea, new Point(175, 195), new Point(215, 255));
            Assert.Equal(new RectangleF(140, 180, 150, 150), Bounds(seat));

            Ui.Find<ToolStrip>(page, "toolStripEdit").Items["toolUndo"].PerformClick();
            Assert.Equal(new RectangleF(100, 120, 150, 150), Bounds(seat));
            // Ctrl+Y redoes the move that the toolbar's undo reversed.
            Key(page.drawArea, Keys.Control | Keys.Y);
            Assert.Equal(new RectangleF(140, 180, 150, 150), Bounds(seat));

            // A click that moves nothing, then a selection frame over empty ground, adds no step.
            Click(page.drawArea, 215, 255);
            Drag(page.drawArea, new Point(600, 500), new Point(700, 600));
            page.drawArea.Undo();
            // A single Undo returns the seat to (100,120), which shows that the click and the
            // empty selection frame added no undo steps.
            Assert.Equal(new RectangleF(100, 120, 150, 150), Bounds(seat));
        }

        [Fact]
        public void CopiedSeatIsPastedBesideItAndThePasteCanBeUndone()
        {
            PageDrawFrom page = NewPage("复制");
            DrawRectangle seat = PlaceSeat(page, 100, 120);
            // Clicking the seat's centre selects it, so the copy has something to take.
            Click(page.drawArea, 175, 195);
            Key(page.drawArea, Keys.Control | Keys.C);
            // A move with no button pressed puts the cursor at (600,400) before the paste.
            Mouse(page.drawArea, "DrawArea_MouseMove", 600, 400, MouseButtons.None);
            Key(page.drawArea, Keys.Control | Keys.V);

            DrawRectangle pasted = (DrawRectangle)page.drawArea.drawAreaDoc.GraphicsList.Selection.Single();
            Assert.NotSame(seat, pasted);
            // The paste lands at (175,120), 75 px to the right of the original at x 100, and not
            // at the cursor.
            Assert.Equal(new RectangleF(175, 120, 150, 150), Bounds(pasted));
            Assert.Equal(seat.MicID, pasted.MicID);
            page.drawArea.Undo();
            // After one Undo only the original seat is left in the list.
            Assert.Equal(new DrawObject[] { seat }, page.drawArea.drawAreaDoc.GraphicsList.AllObject);
        }

        [Fact]
        public void PageIsSavedAndOpenedAgainWithItsBackgroundViewAndObjectsInPlace()
        {
            PageDrawFrom page = NewPage("保存页面");
            DrawAreaDoc doc = page.drawArea.drawAreaDoc;
            doc.OverZoom(null, "150");
            Tool(page, "toolDrag");
            // The drag tool moves the view by (-100,-50) at 150% zoom; the bounding box is
            // recorded after this as the view that must be restored.
            Drag(page.drawArea, new Point(400, 300), new Point(300, 250));
            Rectangle box = doc.drawing.BoundingBox;
            PlaceSeat(page, 200, 150);
            Tool(page, "toolPie");
            Click(page.drawArea, 420, 150);
            Tool(page, "toolImageDynamic");
            Click(page.drawArea, 600, 150);
            // A topic whose name holds a comma keeps the button's text and countdown.
            doc.GraphicsList.Add(new DrawButton(10, 500, page.drawArea) { pageid = page.PageId, showText = "表决", discussionName = "预算,决算", countdownTS = TimeSpan.FromMinutes(5) });
            // A snapshot taken before saving, to compare with the shapes after reopening.
            string[] objects = Shapes(doc);
            Ui.Call(p.Main, "menuSave_Click", null, EventArgs.Empty);

            // Root and operators are cleared so that the page below can only come from the saved
            // file.
            p.Root.instanceReset();
            p.Root.clearOperUserInfo();
            p.Main.OpenDig(Path.Combine(p.Folder, "保存页面.dig"));
            page = ((MeetNode)p.Root.ListNodeFindChirdByName("会议")).ListNodes.OfType<PageDrawFrom>().Single();
            doc = page.drawArea.drawAreaDoc;

            Assert.Equal(new Size(1200, 700), doc.Image.Size);
            Color back = page.drawArea.backGroudColor;
            Assert.Equal(Color.LightYellow.ToArgb(), back.ToArgb());
            Assert.Equal(box, doc.drawing.BoundingBox);
            Assert.Equal(objects, Shapes(doc));
            DrawButton button = doc.GraphicsList.AllObject.OfType<DrawButton>().Single();
            // The name that comes back has its comma removed, as the expected tuple shows, while
            // the text and the five-minute countdown stay the same.
            Assert.Equal(("表决", "预算决算", TimeSpan.FromMinutes(5)), (button.showText, button.discussionName, button.countdownTS));
            // The first paint after opening gives the projector each object's place on the background.
            page.drawArea.Refresh();
            DrawRectangle seat = doc.GraphicsList.AllObject.OfType<DrawRectangle>().Single();
            // After the paint, the seat's projector point equals its position minus the view box's
            // top-left corner.
            Assert.Equal(new PointF(seat.X - box.X, seat.Y - box.Y), seat.prejectivepot);
        }
    }
}
