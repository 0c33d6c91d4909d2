using System;
using System.Collections.Generic;
using System.Drawing;

namespace DrawTools
{
    /// <summary>
    /// 可撤销的一步操作。图形的坐标是画布上的实际位置，会跟着背景框（缩放、滚动、拖动）换算，
    /// 所以每个命令都记下当时背景框的位置和大小，撤销、重做时把记下的位置换算到当前的背景框。
    /// </summary>
    public abstract class Command
    {
        public abstract void Undo(GraphicsList list, Rectangle box);
        public abstract void Redo(GraphicsList list, Rectangle box);

        /// <summary>
        /// 把背景框 from 下的位置和大小 r 换算到背景框 to，赋给 o。例如 from 宽 800、to 宽 1600 时，
        /// 距左边 100 变为 200，宽 50 变为 100。
        /// </summary>
        protected static void Fit(DrawObject o, RectangleF r, RectangleF from, RectangleF to)
        {
            float sx = to.Width / from.Width;
            float sy = to.Height / from.Height;
            o.GetPoint = new PointF(to.X + (r.X - from.X) * sx, to.Y + (r.Y - from.Y) * sy);
            o.GetSize = new SizeF(r.Width * sx, r.Height * sy);
        }

        protected static RectangleF Bounds(DrawObject o)
        {
            return new RectangleF(o.GetPoint, o.GetSize);
        }
    }

    /// <summary>
    /// 添加一个图形，在添加之后创建。撤销时删去它；排列单元时记下的是另一份克隆，不在列表里，
    /// 这时删去最后添加的那个（列表第一个）。重做把它加回最上层。
    /// </summary>
    class CommandAdd : Command
    {
        private DrawObject drawObject;
        private RectangleF box;

        public CommandAdd(DrawObject drawObject, Point location, Size size)
        {
            this.drawObject = drawObject;
            box = new RectangleF(location, size);
        }

        public override void Undo(GraphicsList list, Rectangle current)
        {
            int index = list.graphicsList.IndexOf(drawObject);
            if (index < 0)
            {
                list.DeleteLastAddedObject();
                return;
            }
            list.RemoveAt(index);
            box = current;
        }

        public override void Redo(GraphicsList list, Rectangle current)
        {
            Fit(drawObject, Bounds(drawObject), box, current);
            list.Add(drawObject);
        }
    }

    /// <summary>
    /// 自动排列（智能复制），在复制成功之后创建：复制出的图形插在列表第一个。
    /// </summary>
    class CommandSmartCopy : CommandAdd
    {
        public CommandSmartCopy(GraphicsList list, Point location, Size size)
            : base(list[0], location, size)
        {
        }
    }

    /// <summary>
    /// 删除选中的图形，在删除之前创建。撤销把它们放回原来的层次，重做再把它们从列表中删去。
    /// </summary>
    class CommandDelete : Command
    {
        // 按在列表中的位置从小到大
        private List<KeyValuePair<int, DrawObject>> deleted = new List<KeyValuePair<int, DrawObject>>();
        private RectangleF box;

        public CommandDelete(GraphicsList list, Point location, Size size)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Selected)
                    deleted.Add(new KeyValuePair<int, DrawObject>(i, list[i]));
            }
            box = new RectangleF(location, size);
        }

        public override void Undo(GraphicsList list, Rectangle current)
        {
            foreach (KeyValuePair<int, DrawObject> item in deleted)
            {
                Fit(item.Value, Bounds(item.Value), box, current);
                list.graphicsList.Insert(Math.Min(item.Key, list.Count), item.Value);
            }
            box = current;
        }

        public override void Redo(GraphicsList list, Rectangle current)
        {
            foreach (KeyValuePair<int, DrawObject> item in deleted)
            {
                GraphicsList.RemoveUnitPermission(item.Value);
                list.graphicsList.Remove(item.Value);
            }
            box = current;
        }
    }

    /// <summary>
    /// 粘贴，在粘贴之后创建：粘贴出来的图形就是当时选中的那些，在列表末尾。
    /// 撤销删去它们，重做把它们加回列表末尾。
    /// </summary>
    class CommandPaste : Command
    {
        private List<DrawObject> pasted;
        private RectangleF box;

        public CommandPaste(GraphicsList list, Point location, Size size)
        {
            pasted = new List<DrawObject>(list.Selection);
            box = new RectangleF(location, size);
        }

        public override void Undo(GraphicsList list, Rectangle current)
        {
            foreach (DrawObject o in pasted)
            {
                GraphicsList.RemoveUnitPermission(o);
                list.graphicsList.Remove(o);
            }
            box = current;
        }

        public override void Redo(GraphicsList list, Rectangle current)
        {
            foreach (DrawObject o in pasted)
            {
                Fit(o, Bounds(o), box, current);
                list.graphicsList.Add(o);
            }
            box = current;
        }
    }

    /// <summary>
    /// 移动或改变大小：创建时按图形 ID 记下列表中各图形的位置和大小，NewPoint 在操作之后
    /// 记下同一批图形的。撤销、重做分别恢复前后两组位置。
    /// </summary>
    class CommandMove : Command
    {
        private Layout before;
        private Layout after;

        public CommandMove(GraphicsList list, Point location, Size size)
        {
            before = new Layout(list, location, size, null);
        }

        public void NewPoint(GraphicsList list, Point location, Size size)
        {
            after = new Layout(list, location, size, before);
        }

        public override void Undo(GraphicsList list, Rectangle current)
        {
            before.Apply(list, current);
        }

        public override void Redo(GraphicsList list, Rectangle current)
        {
            after.Apply(list, current);
        }

        /// <summary>
        /// 一组图形在某个背景框下的位置和大小
        /// </summary>
        private class Layout
        {
            private Dictionary<int, RectangleF> bounds = new Dictionary<int, RectangleF>();
            private RectangleF box;

            /// <summary>
            /// only 不为空时只记下 only 里有的图形
            /// </summary>
            public Layout(GraphicsList list, Point location, Size size, Layout only)
            {
                foreach (DrawObject o in list.AllObject)
                {
                    if (only == null || only.bounds.ContainsKey(o.ID))
                        bounds[o.ID] = Bounds(o);
                }
                box = new RectangleF(location, size);
            }

            public void Apply(GraphicsList list, Rectangle current)
            {
                RectangleF r;
                foreach (DrawObject o in list.AllObject)
                {
                    if (bounds.TryGetValue(o.ID, out r))
                        Fit(o, r, box, current);
                }
            }
        }
    }

    /// <summary>
    /// 对齐、间距、弧形等排列：与移动相同，操作之后用 NewState 记下新的位置。
    /// </summary>
    class CommandChangeState : CommandMove
    {
        public CommandChangeState(GraphicsList list, Point location, Size size)
            : base(list, location, size)
        {
        }

        public void NewState(GraphicsList list, Point location, Size size)
        {
            NewPoint(list, location, size);
        }
    }

    /// <summary>
    /// 复制：cloneList 是选中图形的克隆（整页复制时为页面上的全部图形），记下复制时的缩放，
    /// 粘贴到别的缩放时按比例换算大小。复制不改变页面，不进撤销历史。
    /// </summary>
    class CommandCopy
    {
        public List<DrawObject> cloneList = new List<DrawObject>();

        public CommandCopy(GraphicsList list, DrawAreaDoc doc)
            : this(list, doc, false)
        {
        }

        public CommandCopy(GraphicsList list, DrawAreaDoc doc, bool copyPage)
        {
            foreach (DrawObject o in copyPage ? list.AllObject : list.Selection)
            {
                DrawObject clone = o.Clone();
                clone.Zoom = doc.Zoom;
                cloneList.Add(clone);
            }
        }
    }
}
