/*
 * Builds a project through the program's own dialogs and handlers. It then imports delegates from
 * a generated .xlsx into the seats of a scene page, and exports one stored vote result. The import
 * reaches the internal OfficeFileManage by reflection, with its static column mapping set through
 * ExcelSetup and put back by WithMapping.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Code;
using Code.DataInfo;
using Code.DigFrm;
using DrawTools;
using NetCommunicate;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace MeetingRoom.Tests
{
    /// <summary>
    /// The delegate list read from Excel with ExcelSetup's mapping, and one stored result exported
    /// from the results list to Excel and PDF.
    /// </summary>
    [Collection("program")]
    public class ResultsTests
    {
        private readonly ProgramFixture p;
        /// <summary>
        /// OfficeFileManage is looked up by name in ExcelSetup's assembly; its static mapping
        /// fields and importExcelFile are then used through reflection.
        /// </summary>
        private static readonly Type Office = typeof(ExcelSetup).Assembly.GetType("DrawTools.OfficeFileManage");

        public ResultsTests(ProgramFixture fixture)
        {
            p = fixture;
        }

        /// <summary>
        /// A new project whose one (current) meeting has a scene page holding seats 1-3 and a host.
        /// </summary>
        private (MeetNode, PageDrawFrom) NewMeetingPage(string project)
        {
            // The project dialog is modal and the menu handler returns only once it closes, so the
            // answer's timer must be set first.
            Ui.Answer<ProjectInfoSetFrm>(f =>
            {
                Ui.Type(f, "textBox_projectName", project);
                Ui.Type(f, "textBox_projectLocation", p.Folder);
                Ui.Click(f, "btn_Project_OK");
            });
            Ui.Call(p.Main, "menuNewProject_Click", null, EventArgs.Empty);
            Ui.Answer<MeetInfoFrm>(f =>
            {
                Ui.Type(f, "textBoxName", "代表大会");
                Ui.Find<CheckBox>(f, "checkBoxCurrent").Checked = true;
                Ui.Click(f, "buttonOK");
            });
            // Called with no arguments; the meeting dialog it shows is answered above, which marks
            // the new meeting as current.
            Ui.Call(p.Main.SolutionExplorer, "createNewMeet");
            MeetNode meet = (MeetNode)p.Root.ListNodeFindChirdByName("代表大会");
            // The meeting is selected in the explorer before its context-menu New Page handler
            // runs, as a user would right-click it.
            p.Main.SolutionExplorer.MineSelectNode = meet;
            Ui.Call(p.Main.SolutionExplorer, "ContextNewPage_Click", null, EventArgs.Empty);
            PageDrawFrom page = meet.ListNodes.OfType<PageDrawFrom>().Last();
            GraphicsList list = page.drawArea.drawAreaDoc.GraphicsList;
            for (int id = 1; id <= 3; id++)
                list.Add(new DrawRectangle(id * 110, 300, 100, 100, page.drawArea) { MicID = id });
            list.Add(new DrawHost(10, 10, 0, 0, page.drawArea));
            return (meet, page);
        }

        private static DrawRectangle Seat(PageDrawFrom page, int id)
        {
            return page.drawArea.drawAreaDoc.GraphicsList.AllObject.OfType<DrawRectangle>().Single(r => r.MicID == id);
        }

        private string Workbook(string name, string sheet, params string[][] rows)
        {
            // Every cell is written as a string; the first row given is the header row that the
            // mapping names.
            XSSFWorkbook book = new XSSFWorkbook();
            ISheet ws = book.CreateSheet(sheet);
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = ws.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++)
                    row.CreateCell(c).SetCellValue(rows[r][c]);
            }
            string path = Path.Combine(p.Folder, name);
            using (FileStream fs = File.Create(path))
                book.Write(fs);
            return path;
        }

        /// <summary>
        /// Maps the columns in ExcelSetup as the user does; the mapping is the class's static state,
        /// so it is put back afterwards.
        /// </summary>
        private static void Map(string sheet, string id, string name, string pos, string about, string seat)
        {
            Ui.Answer<ExcelSetup>(f =>
            {
                Ui.Type(f, "textBoxSheetName", sheet);
                Ui.Type(f, "textBoxID", id);
                Ui.Type(f, "textBoxName", name);
                Ui.Type(f, "textBoxPos", pos);
                Ui.Type(f, "textBoxAbout", about);
                Ui.Type(f, "textBox1", seat);
                Ui.Click(f, "btnOK");
            });
            // ShowDialog blocks until the answer above fills the boxes and clicks OK; an OK result
            // shows the mapping was accepted.
            Assert.Equal(DialogResult.OK, new ExcelSetup().ShowDialog());
        }

        private static bool Import(string file, GraphicsList list)
        {
            // The true flag lets Activator use a non-public constructor; the handler's bool result
            // is unboxed.
            return (bool)Ui.Call(Activator.CreateInstance(Office, true), "importExcelFile", file, Excel.ExcelVersion.Excel12, list);
        }

        private static void WithMapping(Action test)
        {
            FieldInfo names = Office.GetField("excelColumnNames"), sheet = Office.GetField("sheetName");
            // The array is cloned so in-place changes don't reach the saved copy; finally restores
            // both fields even when the test fails.
            string[] savedNames = (string[])((string[])names.GetValue(null)).Clone();
            object savedSheet = sheet.GetValue(null);
            try { test(); }
            finally
            {
                names.SetValue(null, savedNames);
                sheet.SetValue(null, savedSheet);
            }
        }

        [Fact]
        public void DelegatesImportedWithTheColumnMappingGoToTheUnitsByID()
        {
            (_, PageDrawFrom page) = NewMeetingPage("导入代表");
            // Rows come out of ID order (3, 1, none, 2), so the assertion below shows each row
            // reaches its seat by ID and the row without an ID fills no seat.
            string file = Workbook("代表.xlsx", "名单",
                new[] { "简介", "编号", "代表姓名", "职务", "座位" },
                new[] { "财务", "3", "王五", "委员", "C-1" },
                new[] { "", "1", "张三", "主任", "A-1" },
                new[] { "", "", "无编号", "", "" },
                new[] { "", "2", "李四", "副主任", "B-1" });
            WithMapping(() =>
            {
                Map("名单", "编号", "代表姓名", "职务", "简介", "座位");
                Assert.True(Import(file, page.drawArea.drawAreaDoc.GraphicsList));
            });

            // Each seat reads name|position|seat|about; an empty about leaves a trailing bar.
            Assert.Equal(new[] { "张三|主任|A-1|", "李四|副主任|B-1|", "王五|委员|C-1|财务" },
                Enumerable.Range(1, 3).Select(i => Seat(page, i)).Select(u => $"{u.personName}|{u.position}|{u.SeatID}|{u.about}"));
        }

        [Fact]
        public void AWorkbookWithoutAMappedColumnFailsWithTheImportMessageAndLeavesTheUnits()
        {
            (_, PageDrawFrom page) = NewMeetingPage("缺列");
            string file = Workbook("缺列.xlsx", "Sheet1",
                new[] { "ID", "姓名", "简介", "座位号" },
                new[] { "1", "张三", "", "A-1" });
            string message = null;
            // The failure box is modal and would block Import, so its answer is set first and its
            // text is kept.
            Ui.DismissMessage(text => message = text);
            bool imported = true;
            WithMapping(() =>
            {
                Map("Sheet1", "ID", "姓名", "职位", "简介", "座位号");
                imported = Import(file, page.drawArea.drawAreaDoc.GraphicsList);
            });

            Assert.False(imported);
            // Only the text before the first '{' placeholder of the localised message is fixed;
            // the missing column's name is checked separately.
            string prefix = LanguageHelper.get("office_file_manage_import_failure").Split('{')[0];
            Assert.StartsWith(prefix, message);
            Assert.Contains("职位", message);
            // Seat 1's name stays empty although the workbook has a row for ID 1.
            Assert.True(string.IsNullOrEmpty(Seat(page, 1).personName));
        }

        /// <summary>
        /// A vote of three named delegates ends through the meeting's receive path, and the one
        /// result is exported from the results list to an .xlsx and a PDF, right after the vote and
        /// again once the project is saved and opened again (which loads the results).
        /// </summary>
        [Fact]
        public void AStoredVoteIsExportedFromTheResultsListToExcelAndPdfWithNamesAndCounts()
        {
            (MeetNode meet, PageDrawFrom page) = NewMeetingPage("导出结果");
            string[] names = { "张三", "李四", "王五" };
            for (int i = 1; i <= 3; i++)
                Seat(page, i).personName = names[i - 1];
            // Common's statics are shared by every test in the collection: WhetherToRegister is
            // restored in finally, and the others are set to known values for this vote.
            bool register = Common.WhetherToRegister;
            Common.WhetherToRegister = true;
            Common.is_SignBeforeForm = false;
            Common.TotalPeople = 3;
            Common.ListUnitPermissions.Clear();
            Common.ReportListInformation.Clear();
            BackSendInfo.getInstance().LastVoteMode = "投票";
            BackSendInfo.getInstance().LastDiscussionName = "";
            try
            {
                // Vote mode; keys (key, unit): units 1 and 2 for, unit 3 against; the end stores the result.
                foreach (string hex in new[] { "FE020000FC", "FE020200FC", "FE120101FC", "FE120102FC", "FE120303FC", "FE020100FC" })
                    Ui.Call(meet, "NetClient_ReceiveEvent", null, new Excel.EventClass.REventArgs(hex));
            }
            finally
            {
                Common.WhetherToRegister = register;
            }
            // Exported once from the results as they stand right after the vote.
            Export(names, Path.Combine(p.Folder, "导出"));
            string dig = Path.Combine(p.Folder, "导出结果.dig");
            // Save writes 导出结果.dig under the fixture folder; instanceReset clears the open project
            // so OpenDig must load the results from the file.
            Ui.Call(p.Main, "menuSave_Click", null, EventArgs.Empty);
            p.Root.instanceReset();
            p.Main.OpenDig(dig);
            Export(names, Path.Combine(p.Folder, "再导出"));
        }

        private void Export(string[] names, string folder)
        {
            SignListFrm list = new SignListFrm(p.Main);
            list.Show();
            Directory.CreateDirectory(folder);
            try
            {
                // Single also checks that the new project holds exactly one stored result.
                ListViewItem row = Ui.Find<ListView>(list, "listView_SignVote").Items.Cast<ListViewItem>().Single();
                Assert.Equal(LanguageHelper.get("button_set_cb_vote"), row.SubItems[3].Text);
                Assert.Equal("代表大会", row.SubItems[4].Text);
                row.Checked = true;
                string time = row.SubItems[2].Text;

                string xlsx = list.Export_Excel(time, folder);
                string[] cells;
                using (FileStream fs = File.OpenRead(xlsx))
                {
                    ISheet ws = new XSSFWorkbook(fs).GetSheetAt(0);
                    // All cells' text is flattened in row order, skipping missing rows, so the
                    // checks don't depend on cell positions.
                    cells = Enumerable.Range(0, ws.LastRowNum + 1).Select(ws.GetRow).Where(r => r != null)
                        .SelectMany(r => r.Cells).Select(c => c.ToString()).ToArray();
                }
                string agree = LanguageHelper.get("draw_histogram_agree"), against = LanguageHelper.get("draw_histogram_disagree");
                Assert.Contains("代表大会", cells);
                Assert.Contains(LanguageHelper.get("sign_detail_frm_total") + "：3", cells);
                Assert.Contains(LanguageHelper.get("sign_detail_frm_already_vote") + "：3", cells);
                Assert.Contains(agree + "：2", cells);
                // The against count is matched with a space after the full-width colon, as the
                // exported text has it.
                Assert.Contains(against + "： 1", cells);
                // The cell before each delegate's name, the name and the cell after it give unit,
                // name and choice; stopping at Length - 2 keeps i + 2 in range.
                string[] members = Enumerable.Range(0, cells.Length - 2).Where(i => names.Contains(cells[i + 1]))
                    .Select(i => cells[i] + cells[i + 1] + cells[i + 2]).ToArray();
                Assert.Equal(new[] { "1张三" + agree, "2李四" + agree, "3王五" + against }, members);

                list.Export_PDF(time, folder);
                string pdf = Path.ChangeExtension(xlsx, ".pdf");
                Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(pdf), 0, 4));
                // The PDF takes the workbook's name with .pdf, and the .xlsx is expected to be
                // gone once the PDF is made.
                Assert.False(File.Exists(xlsx));
                // PDF text is checked only where pdftotext is installed at that path; its "-"
                // argument sends the text to standard output.
                if (File.Exists("/usr/bin/pdftotext"))
                {
                    Process text = Process.Start(new ProcessStartInfo("/usr/bin/pdftotext", $"\"{pdf}\" -") { RedirectStandardOutput = true, UseShellExecute = false, StandardOutputEncoding = System.Text.Encoding.UTF8 });
                    string output = text.StandardOutput.ReadToEnd();
                    text.WaitForExit();
                    Assert.Contains("王五", output);
                    Assert.Contains(agree, output);
                }
            }
            finally
            {
                list.Close();
            }
        }
    }
}
