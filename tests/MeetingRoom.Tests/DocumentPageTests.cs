/*
 * Drives the main window's IC card reader and its Word/PDF import through their menu handlers, on
 * the shared program fixture whose root and main window carry state from test to test. The reader
 * test puts a card on the reader by appending its UID to a watched file, then stops the reader and
 * waits for its inventory thread to end. The document tests build a project with a current meeting
 * by answering each dialog before the call that opens it. They then import a hand-written two-page
 * PDF and check the page after a save and reopen, projection of the active page, and a file the
 * renderer rejects.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Code;
using Code.DataInfo;
using Code.DigFrm;
using DrawTools;
using Xunit;

namespace MeetingRoom.Tests
{
    /// <summary>
    /// The desktop IC card reader (through the RFIDLIB stand-in) and Word/PDF pages (through the
    /// document renderer stand-in, which needs pdftoppm for PDF files).
    /// </summary>
    [Collection("program")]
    public class DocumentPageTests
    {
        private readonly ProgramFixture p;

        public DocumentPageTests(ProgramFixture fixture)
        {
            p = fixture;
        }

        /// <summary>
        /// Pumps the window's messages at most 100 times, 50 ms apart (about five seconds),
        /// stopping early once done holds; it never fails by itself, so the caller's assert
        /// decides.
        /// </summary>
        private static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void CardOnTheReaderShowsItsUidInTheStatusBar()
        {
            string cards = Path.Combine(p.Folder, "ic_cards.txt");
            File.WriteAllText(cards, "");
            // The file starts empty, so no card is on the reader until the test appends a line to
            // it.
            Environment.SetEnvironmentVariable("RFID_CARDS_FILE", cards);
            Ui.Call(p.Main, "menuICReader_Click", null, EventArgs.Empty);
            ICInstanceClazz reader = p.Root.ICInstanceClazz;
            ToolStripItem label = p.Main.Controls.OfType<StatusStrip>().Single().Items["statusIC"];
            try
            {
                File.AppendAllText(cards, "04A1B2C3\n");
                WaitFor(() => label.Text == "04A1B2C3");
                Assert.Equal("04A1B2C3", label.Text);
            }
            finally
            {
                // Stopping alone is not waited on: the private inventory thread is joined by
                // polling so it does not keep reading during later tests in the collection.
                reader.stop();
                Thread inventory = (Thread)typeof(ICInstanceClazz).GetField("InvenThread", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(reader);
                WaitFor(() => !inventory.IsAlive);
            }
        }

        /// <summary>
        /// A PDF written by hand: a wide first page and a tall second one.
        /// </summary>
        private static string TwoPagePdf(string file)
        {
            // Object i is written as number i + 1, matching the references: catalog 1, page tree
            // 2, and pages 3 and 4, the first 200 by 100 (wide) and the second 100 by 200 (tall).
            string[] objects = { "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R 4 0 R] /Count 2 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 200 100] >>", "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 100 200] >>" };
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            StringBuilder xref = new StringBuilder("xref\n0 5\n0000000000 65535 f \n");
            for (int i = 0; i < objects.Length; i++)
            {
                // Each xref entry is the byte offset where its object begins, which is pdf.Length
                // before the object is appended; for the first object that is 9, the length of
                // "%PDF-1.4\n". ASCII keeps characters and bytes equal.
                xref.AppendFormat("{0:D10} 00000 n \n", pdf.Length);
                pdf.AppendFormat("{0} 0 obj {1} endobj\n", i + 1, objects[i]);
            }
            // pdf.Length is read before this call appends the xref, so startxref points at where
            // the xref table begins.
            pdf.AppendFormat("{0}trailer << /Size 5 /Root 1 0 R >>\nstartxref\n{1}\n%%EOF\n", xref, pdf.Length);
            File.WriteAllText(file, pdf.ToString(), Encoding.ASCII);
            return file;
        }

        /// <summary>
        /// A new project with one current meeting, through the file menu and the explorer.
        /// </summary>
        private MeetNode NewProjectWithMeeting(string project)
        {
            // The answer is registered before the menu call that shows the dialog, and fills it
            // once it opens.
            Ui.Answer<ProjectInfoSetFrm>(f =>
            {
                Ui.Type(f, "textBox_projectName", project);
                Ui.Type(f, "textBox_projectLocation", p.Folder);
                Ui.Click(f, "btn_Project_OK");
            });
            Ui.Call(p.Main, "menuNewProject_Click", null, EventArgs.Empty);
            string name = "文档会议";
            Ui.Answer<MeetInfoFrm>(f =>
            {
                Ui.Type(f, "textBoxName", name);
                Ui.Find<CheckBox>(f, "checkBoxCurrent").Checked = true;
                Ui.Click(f, "buttonOK");
            });
            Ui.Call(p.Main.SolutionExplorer, "createNewMeet");
            return (MeetNode)p.Root.ListNodeFindChirdByName(name);
        }

        /// <summary>
        /// The meeting menu's "import Word/PDF page", answering the file dialog with the file.
        /// </summary>
        private void Import(MeetNode meet, string file)
        {
            // The selected node is the meeting that the context-menu import adds its page to.
            p.Main.SolutionExplorer.MineSelectNode = meet;
            Ui.Answer<PdfSetFrm>(f =>
            {
                Ui.Type(f, "textBoxPdfPath", file);
                Ui.Click(f, "buttonOK");
            });
            Ui.Call(p.Main.SolutionExplorer, "ContextLoadPdf_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void ImportedPdfPageIsSavedAndOpenedAgain()
        {
            MeetNode meet = NewProjectWithMeeting("文档工程");
            Import(meet, TwoPagePdf(Path.Combine(p.Folder, "议程.pdf")));
            Assert.Equal(2, meet.ListNodes.OfType<PdfPageFrom>().Single().Pages.Count);
            Ui.Call(p.Main, "menuSave_Click", null, EventArgs.Empty);

            // Resetting the root before opening makes the checked page come from the saved .dig
            // file, named after the project, rather than from memory.
            p.Root.instanceReset();
            p.Main.OpenDig(Path.Combine(p.Folder, "文档工程.dig"));

            PdfPageFrom page = ((MeetNode)p.Root.ListNodeFindChirdByName(meet.TitleName)).ListNodes.OfType<PdfPageFrom>().Single();
            Assert.Equal("议程", page.TitleName);
            Assert.Equal(EPageType.WORDPDF_PAGE, page.PageType);
            Assert.Equal(2, page.Pages.Count);
            // Each page keeps its orientation through rendering, save and reopen.
            Assert.True(page.Pages[0].Width > page.Pages[0].Height);
            Assert.True(page.Pages[1].Width < page.Pages[1].Height);
        }

        [Fact]
        public void OpenProjectionProjectsTheActivePageOfTwo()
        {
            MeetNode meet = NewProjectWithMeeting("投影工程");
            Import(meet, TwoPagePdf(Path.Combine(p.Folder, "第一份.pdf")));
            Import(meet, TwoPagePdf(Path.Combine(p.Folder, "第二份.pdf")));
            PdfPageFrom[] pages = meet.ListNodes.OfType<PdfPageFrom>().ToArray();
            // Only the activated second page is projected, so the states read false then true.
            pages[1].Activate();
            Ui.Call(p.Main, "menuOpenProjection_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { false, true }, pages.Select(page => page.ProjectionState));
            Ui.Call(p.Main, "menuCloseProjection_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void FileTheRendererCannotReadAddsNoPageAndSaysWhy()
        {
            MeetNode meet = NewProjectWithMeeting("坏文件工程");
            string bad = Path.Combine(p.Folder, "坏文件.pdf");
            File.WriteAllText(bad, "not a PDF");
            string message = null;
            // The error box is closed by this handler, which keeps its text for the assert.
            Ui.DismissMessage(text => message = text);
            Import(meet, bad);
            Assert.Empty(meet.ListNodes);
            Assert.StartsWith("pdftoppm", message);
        }
    }
}
