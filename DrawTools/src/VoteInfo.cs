/*
 * A small form whose two buttons reselect DrawRectangle items in the draw area's graphics list by
 * their ticket string. Each handler first unselects everything. The first button then selects
 * tickets that are neither "no" nor "null"; the second selects exactly those two values. Each
 * handler ends with a refresh. Both handlers dereference drawArea, so the form must be built with
 * the DrawArea constructor.
 */
using System;
using System.Windows.Forms;
using Code;

namespace DrawTools
{
    /// <summary>
    /// 选择已投、未投的显示
    /// </summary>
    public partial class VoteInfo : Form
    {
        DrawArea drawArea = null;
        public VoteInfo()
        {
            InitializeComponent();
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType());
        }
        public VoteInfo(DrawArea drawArea)
        {
            InitializeComponent();
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType());
            this.drawArea = drawArea;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            DrawRectangle rectangle = null;
            drawArea.drawAreaDoc.GraphicsList.UnselectAll();
            for (int i = 0; i < drawArea.drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawArea.drawAreaDoc.GraphicsList[i] is DrawRectangle)
                {
                    rectangle = (DrawRectangle)drawArea.drawAreaDoc.GraphicsList[i];
                    // A ticket that is a C# null differs from both strings, so it counts as voted
                    // here.
                    if (rectangle.ticket != "no" && rectangle.ticket != "null")
                        rectangle.Selected = true;
                }
            }
            drawArea.Refresh();
        }

        private void buttonNoVote_Click(object sender, EventArgs e)
        {
            DrawRectangle rectangle = null;
            drawArea.drawAreaDoc.GraphicsList.UnselectAll();
            for (int i = 0; i < drawArea.drawAreaDoc.GraphicsList.Count; i++)
            {
                if (drawArea.drawAreaDoc.GraphicsList[i] is DrawRectangle)
                {
                    rectangle = (DrawRectangle)drawArea.drawAreaDoc.GraphicsList[i];
                    if (rectangle.ticket == "null" || rectangle.ticket == "no")
                        rectangle.Selected = true;
                }
            }
            drawArea.Refresh();
        }
    }
}
