/*
 * Keeps a linear undo/redo history of commands applied to one GraphicsList. AddCommandToHistory
 * appends a command and moves the nextUndo cursor onto it. Undo and Redo step that cursor back and
 * forth, applying the command under it together with the drawing's current bounding box.
 */
using System.Collections.Generic;

namespace DrawTools
{
    /// <summary>
    /// 撤销/重做历史。nextUndo 指向下一个要撤销的命令，它后面的命令可以重做；
    /// 加入新命令时丢弃可以重做的那部分。
    /// </summary>
    class UndoManager
    {
        private GraphicsList graphicsList;
        private List<Command> historyList = new List<Command>();
        /// <summary>
        /// -1 means there is nothing to undo. With three commands and nextUndo 1, one command can
        /// be undone next and one can be redone.
        /// </summary>
        private int nextUndo = -1;

        public UndoManager(GraphicsList graphicsList)
        {
            this.graphicsList = graphicsList;
        }

        public bool CanUndo
        {
            get { return nextUndo >= 0; }
        }

        public bool CanRedo
        {
            // With Count 3 and nextUndo 1 this is true, because the command at index 2 lies after
            // the cursor.
            get { return nextUndo < historyList.Count - 1; }
        }

        public void ClearHistory()
        {
            historyList.Clear();
            nextUndo = -1;
        }

        public void AddCommandToHistory(Command command)
        {
            // Drops the redoable tail. With Count 5 and nextUndo 2, it removes 2 entries starting
            // at index 3; with nextUndo -1, every entry goes.
            historyList.RemoveRange(nextUndo + 1, historyList.Count - nextUndo - 1);
            historyList.Add(command);
            nextUndo = historyList.Count - 1;
        }

        /// <summary>
        /// 命令按当前背景框换算图形的位置和大小
        /// </summary>
        public void Undo(DrawArea drawArea)
        {
            if (!CanUndo) return;
            historyList[nextUndo].Undo(graphicsList, drawArea.drawAreaDoc.drawing.BoundingBox);
            nextUndo--;
        }

        public void Redo(DrawArea drawArea)
        {
            if (!CanRedo) return;
            // The cursor moves first because nextUndo points at the last applied command, and the
            // one to redo is the next one.
            nextUndo++;
            historyList[nextUndo].Redo(graphicsList, drawArea.drawAreaDoc.drawing.BoundingBox);
        }
    }
}
