/*
 * Keeps the shapes of one drawing page in graphicsList and offers the commands the page's tools
 * call: selection, z-order, paste, alignment, spacing, arcs, ID numbering and batch creation of
 * units. Index 0 is painted last, so it sits on top. Most edit commands work on the shapes whose
 * Selected flag is set, and several sort the selection and then write positions back by ID. A
 * second group of methods takes meeting traffic (vote counts, hex status strings and signal
 * batches). Each finds the matching units (DrawRectangle), hosts, charts, buttons or dynamic texts
 * and updates their fields, usually setting enforce so the shape is redrawn. Shared state includes
 * the name and position toggles read from .ctag, the snapshot kept between the "View" and "All"
 * zoom shortcuts, and static lists and counters in Common such as ListUnitPermissions and
 * SpeakingList.
 */
using System;
using System.Collections.Generic;
using DrawTools;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using Code;
using Code.Sqlite;
using System.IO;
using System.Linq;

namespace DrawTools
{
    //自定义控件和快捷工具的排列方式记录的save
    [Serializable]
    public class GraphicsList 
    {
        /// <summary>
        /// Every method reads and writes this list directly, and its order matters. Add and
        /// Insert(0) put shapes at the front, which the Draw loops paint last. PasteSelection and
        /// MoveSelectionToBack append at the end, which is painted first.
        /// </summary>
        public List<DrawObject> graphicsList;//定义属性的属性名称graphicsList防止在逆序列化的时候出错
        //保存的适合的底图
        [NonSerialized]
        private List<DrawObject> graphicsList_save;
        //实例化自定义控件的唯一实例
        private RootNodeSingle m_RootNodeSingle = RootNodeSingle.GetInstance();
        //定义一个常量count和Type
        private const string entryCount = "Count";
        private const string entryType = "Type";
        //保存底图的点
        public Rectangle rectme;
        private List<int> puppyID = new List<int>();
        //读取.ctag文件中名称和位置的显示设置
        public GraphicsList()
        {
            // The settings file is looked for in the current working directory, which may differ
            // from the application folder.
            string file_path = Path.Combine(Environment.CurrentDirectory, ".ctag");
            // Without the file both toggles keep their default of true, so names and positions
            // show.
            if (File.Exists(file_path))
            {
                // The text is lower-cased but not trimmed. A file holding "falsefalse" followed by
                // a newline matches no case and leaves both toggles on.
                string str_ctag = File.ReadAllText(file_path);
                // An empty file is treated like a missing one.
                if (!String.IsNullOrEmpty(str_ctag))
                {
                    // Only these three combinations change the toggles. Any other content,
                    // including "truetrue", keeps both toggles on.
                    switch (str_ctag.ToLower())
                    {
                        case "falsefalse":
                            NM_CK_VAL = false;
                            PS_CK_VAL = false;
                            break;
                        case "truefalse":
                            NM_CK_VAL = true;
                            PS_CK_VAL = false;
                            break;
                        case "falsetrue":
                            NM_CK_VAL = false;
                            PS_CK_VAL = true;
                            break;
                        default:
                            break;
                    }
                }
            }
            //为graphicsList赋初始值，分配内存
            graphicsList = new List<DrawObject>();

        }

        /// <summary>
        /// Backing field for the name toggle. It starts true and can be changed by the .ctag file
        /// in the constructor and by ShowNameOrPosition. Draw copies it into type-1 texts on every
        /// paint.
        /// </summary>
        bool nM_CK_VAL = true;
        //定义名称的set和get属性
        public bool NM_CK_VAL
        {
            get
            {
                return nM_CK_VAL;
            }
            set
            {
                nM_CK_VAL = value;
            }
        }


        /// <summary>
        /// Backing field for the position toggle, with the same life cycle as the name toggle:
        /// default true, then .ctag, then ShowNameOrPosition, then copied into type-1 texts during
        /// Draw.
        /// </summary>
        bool pS_CK_VAL = true;
        //定义位置的set和get属性
        public bool PS_CK_VAL
        {
            get
            {
                return pS_CK_VAL;
            }
            set
            {
                pS_CK_VAL = value;
            }

        }
        //去graphicsList中已储存过的值
        public void disp()
        {
            // Both the live list and the "View" snapshot are emptied. The snapshot may still be
            // null if "View" was never used, which is why the null-conditional call is needed.
            // After this, "All" restores an empty list.
            graphicsList.Clear();
            graphicsList_save?.Clear();
        }
        // the parameter g contains the Graphics object needed for drawing 
        public void Draw(Graphics g, GraphicsList m_graphicsList, Size WindowSize, bool t_IsProjection = false)
        {
            // The shapes come from the m_graphicsList argument, while the name and position
            // toggles come from this instance. A caller can therefore paint another list with this
            // list's settings.
            int count = m_graphicsList.Count;//取结点数
            // Becomes true once the first selected shape has been given the primary tracker.
            bool selectDrawn = false;//设定标记

            // Drawing goes from last to first, so index 0 is painted last and appears on top. Add
            // inserts at 0 so new shapes land on top.
            for (int i = count - 1; i >= 0; i--)
            {

                DrawObject o = m_graphicsList[i];
                // o and temp refer to the same shape; temp is only used for the DrawText test
                // below.
                DrawObject temp = m_graphicsList[i];
                // The projection flag is set on every shape, even ones outside the clip, before
                // the visibility test.
                o.IsProjection = t_IsProjection;
                //判断是否在绘制区域内
                if (o.IntersectsWith(Rectangle.Round(g.ClipBounds)))
                {
                    // as gives null for any other shape type, so the test below needs no separate
                    // type check.
                    DrawText drawText = temp as DrawText;
                    // Only texts of type 1 follow the global name and position toggles.
                    if (drawText != null && drawText.DY_TYPE11 == 1)
                    {
                        // The toggles are written just before the draw, so a change to NM_CK_VAL
                        // or PS_CK_VAL shows on the next paint with no other update needed.
                        drawText.ShowName = NM_CK_VAL;
                        drawText.ShowPos = PS_CK_VAL;
                        o.Draw(g);
                    }
                    else
                    if ((o as DrawRectangle) != null)
                    {
                        // Rectangles, dynamic texts and all other shapes reach the same Draw call.
                        // Type-1 texts differ only in having the toggles set first.
                        o.Draw(g);
                    }
                    else
                    {
                        if ((o as DrawTextDynamic) != null)
                        {
                            o.Draw(g);
                        }
                        else
                        {
                            o.Draw(g);
                        }

                    }

                    // Only the first selected shape met, the one with the highest index, gets the
                    // primary tracker. The others get the normal one.
                    if (o.Selected && !selectDrawn)
                    {
                        selectDrawn = true;
                        o.DrawFirstSelectedTracker(g);
                    }
                    else if (o.Selected)
                        o.DrawTracker(g);
                }
            }

        }
        /// <summary>
        /// Paints every shape in this list with no clip test and without touching IsProjection.
        /// Trackers follow the same rule: only the highest-index selected shape gets the primary
        /// tracker.
        /// </summary>
        public void Draw(Graphics g, DrawArea drawArea, bool isTrue)
        {
            int count = graphicsList.Count;
            bool selectDrawn = false;

            for (int i = count - 1; i >= 0; i--)
            {
                DrawObject o = graphicsList[i];
                o.Draw(g);
                //绘制选中图形的跟踪框
                if (o.Selected && !selectDrawn)
                {
                    selectDrawn = true;
                    o.DrawFirstSelectedTracker(g);
                }
                else if (o.Selected)
                    o.DrawTracker(g);
            }

        }

        //简单的Dump命令
        public void Dump()
        {
            // Calls each shape's own Dump in list order, front first.
            foreach (DrawObject o in graphicsList)
            {
                o.Dump();
            }
        }

        //删除所有的对象，图形数量大于0
        public bool Clear()
        {
            // The result says whether anything was removed. Only the live list is cleared, so a
            // snapshot from "View" survives and "All" can still bring it back.
            bool ok = graphicsList.Count > 0;
            graphicsList.Clear();
            return ok;
        }

        //返回图形的数量
        public int Count
        {
            get
            {
                // Counts every entry, whatever its type.
                return graphicsList.Count;
            }
        }

        //索引--获取特殊图形
        public DrawObject this[int index]
        {
            get
            {
                // Out-of-range indexes give null instead of throwing.
                if (index < 0 || index >= graphicsList.Count)
                    return null;
                else
                    return graphicsList[index];
            }
        }
        #region 放大快捷键的实现
        /// <summary>
        /// "View" keeps a copy of the list and then removes shapes outside the owner's client area
        /// from the live list. "All" swaps the copy back in. Any other name does nothing.
        /// </summary>
        public void SetGraphics(DrawArea drawArea, string lstname)
        {

            // The name comparisons are exact and case-sensitive.
            if (lstname == "View")
            {
                // "View" saves the full list so "All" can bring it back. Calling "All" before any
                // "View" has no saved list to copy.
                graphicsList_save = new List<DrawObject>(graphicsList);
                // The copy is taken before this check. With no owner the list stays whole, but
                // "All" still has something to restore.
                if (drawArea.Owner == null)
                {
                    return;
                }
                Point sp = new Point();
                // The filter rectangle runs from (0,0), the default value of sp, to the client
                // width and height of the owner's draw area.
                Point end = new Point(drawArea.Owner.drawArea.ClientRectangle.Width, drawArea.Owner.drawArea.ClientRectangle.Height);//Display band height

                for (int i = 0; i < drawArea.drawAreaDoc.GraphicsList.Count; i++)
                {
                    if (!graphicsList[i].IntersectsWith(DrawRectangleBase.GetNormalizedRectangle(sp, end)))
                    {
                        graphicsList.Remove(graphicsList[i]);
                    }
                }


            }
            else if (lstname == "All")
            {
                // A new list is built from the snapshot and the snapshot itself is left alone, so
                // "All" works again after a later filter.
                if (graphicsList_save != null)
                    graphicsList = new List<DrawObject>(graphicsList_save);

            }
        }

        #endregion 放大快捷键的实现

        //得到选择的图形
        public List<DrawObject> GetSelectedList()
        {
            // The result holds clones, so changing them does not move the shapes on the page.
            var list = new List<DrawObject>();
            int count = graphicsList.Count;
            // Walking from the end puts the highest-index selected shape first in the result.
            // SmartCopySelection relies on that order.
            for (int i = count - 1; i >= 0; i--)
            {
                if (graphicsList[i].Selected)
                {
                    list.Add(graphicsList[i].Clone());
                }
            }
            return list;
        }

        //返回选中的图形
        public IEnumerable<DrawObject> Selection
        {
            get
            {
                // The property is an iterator, so the list is read only when the caller enumerates
                // it. Adding or removing shapes during that enumeration makes List throw
                // InvalidOperationException.
                foreach (DrawObject obj in graphicsList)
                {
                    if (obj != null && obj.Selected)
                    {
                        yield return obj;
                    }
                }
                yield break;
            }
        }

        //选中的图形
        public int SelectionCount
        {
            get
            {
                // The count walks the whole list on every read, and several commands read it more
                // than once.
                int i = 0;
                foreach (DrawObject obj in Selection)
                    i++;
                return i;
            }
        }



        //得到主席单元的数量
        public int GetMicCount
        {
            get
            {
                // Counts shapes whose Type string is "Rect". CreateUinitEclipse and
                // CreateUnitMatrix start numbering new unit IDs from this count.
                int i = 0;
                foreach (DrawObject obj in graphicsList)
                    if (obj.Type == "Rect")
                        i++;
                return i;

            }
        }
        //返回所有的对象
        public IEnumerable<DrawObject> AllObject
        {
            get
            {
                // The live list is returned, not a copy, so later changes to the page show through
                // it.
                return graphicsList;
            }
        }
        //图形对象是否在绘画区域内
        public bool isOutSide(DrawObject o, DrawArea drawArea)
        {
            // Returns true when the shape's X and Y lie inside the drawing's BoundingBox, edges
            // included, and false when they lie outside. Only the top-left point is tested. With a
            // box at (0,0) of size 100x100, X = 100 passes and X = 101 fails.
            if (o.X < drawArea.drawAreaDoc.drawing.BoundingBox.X)//图形对象是否在附加画布X最小值
                return false;
            if (o.Y < drawArea.drawAreaDoc.drawing.BoundingBox.Y)//图形对象是否在附加画布的Y最小值
                return false;
            if (o.X > (drawArea.drawAreaDoc.drawing.BoundingBox.Width + drawArea.drawAreaDoc.drawing.BoundingBox.X))//图形对象是否在附加画布X最大值
                return false;
            if (o.Y > (drawArea.drawAreaDoc.drawing.BoundingBox.Height + drawArea.drawAreaDoc.drawing.BoundingBox.Y))//图形对象是否在附加画布的Y最大值
                return false;
            return true;
        }

        //添加图形对象
        public void Add(DrawObject obj)
        {
            // Inserting at 0 puts the new shape on top, because drawing runs from the end.
            graphicsList.Insert(0, obj);
        }

        //？添加结点
        public void Add(DrawObject obj, bool copy)
        {
            // The copy flag is not read; this inserts at index 0 exactly like Add(obj).
            graphicsList.Insert(0, obj);
        }

        //内添图形对象
        public void Insert(int index, DrawObject obj)
        {
            // An index equal to Count is ignored, so this cannot append. Use Add to put a shape on
            // top.
            if (index >= 0 && index < graphicsList.Count)
            {
                // Indexes outside 0 to Count-1 are silently ignored.
                graphicsList.Insert(index, obj);
            }
        }

        //删除图形对象
        public void RemoveAt(int index)
        {
            // List.RemoveAt throws for an index out of range. A unit taken off also drops its rights
            // entry.
            RemoveUnitPermission(graphicsList[index]);
            graphicsList.RemoveAt(index);
        }

        //删除上一个添加的对象
        public void DeleteLastAddedObject()
        {
            // Add inserts at 0, so index 0 is the most recently added shape. Pasted shapes are
            // appended at the end, so this does not remove them.
            if (graphicsList.Count > 0)
                RemoveAt(0);
        }

        //刷新语言
        internal void refreshLangage()
        {
            foreach (DrawObject drawObject in this.graphicsList)
            {
                // Each shape refreshes its own text for the current language.
                drawObject.RefreshLanguage();
            }
        }

        #region 图形处理
        /// <summary>
        /// Out-of-range indexes are ignored. Unlike RemoveAt, this leaves the old shape's
        /// permission entry alone.
        /// </summary>
        public void Replace(int index, DrawObject obj)
        {
            if (index >= 0 && index < graphicsList.Count)
            {
                // The new shape takes the same index, so it keeps the old one's place in the
                // drawing order.
                graphicsList.RemoveAt(index);
                graphicsList.Insert(index, obj);
            }
        }
        //选择图形
        public void SelectInRectangle(RectangleF rectangle)
        {
            // Clearing first makes the selection exactly the shapes that meet the rectangle,
            // instead of adding to an earlier selection.
            UnselectAll();
            foreach (DrawObject obj in graphicsList)
            {
                if (obj.IntersectsWith(rectangle))
                    obj.Selected = true;
            }
        }

        /// <summary>
        /// Clears Selected on every shape, including ones outside the visible area.
        /// </summary>
        public void UnselectAll()
        {
            foreach (DrawObject o in graphicsList)
                o.Selected = false;
        }
        //选择所有图形对象
        public void SelectAll()
        {
            // Sets Selected on every shape in the list, whatever its type.
            foreach (DrawObject o in graphicsList)
                o.Selected = true;
        }

        //删除选中的图形
        public bool DeleteSelection()
        {
            // The result is false only when nothing was selected. Otherwise at least one shape is
            // removed and the result is true.
            bool selectionRemoved = false;
            //检查合法性
            if (SelectionCount == 0)
                return selectionRemoved;

            // Walking from the end lets RemoveAt(i) run without shifting the indexes still to be
            // visited.
            for (int i = graphicsList.Count - 1; i >= 0; i--)
            {
                if (graphicsList[i].Selected)
                {
                    // Hosts skip RemoveUnitPermission; the two connection calls are their cleanup
                    // instead.
                    if (graphicsList[i] is DrawHost)
                    {
                        DrawHost host = (DrawHost)graphicsList[i];
                        // The digital link is closed before the host is removed from the list, and
                        // the main link after.
                        host.DigUnConnect();
                        graphicsList.RemoveAt(i);
                        selectionRemoved = true;
                        host.DisConnect();

                    }
                    else
                    {
                        RemoveUnitPermission(graphicsList[i]);
                        graphicsList.RemoveAt(i);
                        selectionRemoved = true;

                    }
                }
            }
            return selectionRemoved;
        }

        // A unit that leaves the page or takes another ID drops the permission entry of its ID, the
        // first one with a matching Unit_ID, unless another seat on a page of the current meeting
        // still has that ID. The page's paint walk gives each unit on it an entry.
        internal static void RemoveUnitPermission(DrawObject o)
        {
            // The singleton gives access to the current meeting, whose pages are searched below.
            RootNodeSingle root = RootNodeSingle.GetInstance();
            // Only DrawRectangle shapes are considered. With no current meeting the entry is
            // always dropped. Otherwise every PageDrawFrom node of the meeting is searched,
            // including the shape's own page, for a different DrawRectangle with the same MicID,
            // and any such seat keeps the entry.
            if (o is DrawRectangle && (root.CurMeet == null || !root.CurMeet.ListNodes.OfType<PageDrawFrom>()
                .Any(p => p.drawArea.drawAreaDoc.GraphicsList.graphicsList.Any(d => d != o && d is DrawRectangle && d.MicID == o.MicID))))
            {
                // Only one entry is removed, even if several share the ID.
                foreach (var item in Code.Common.ListUnitPermissions)
                {
                    DrawRectangle rectangle = (DrawRectangle)o;
                    //判断ID是否一致
                    if (item.Unit_ID == rectangle.MicID)
                    {
                        // Leaving the loop right after Remove means the enumerator is never used
                        // on the changed list.
                        Code.Common.ListUnitPermissions.Remove(item);
                        break;
                    }
                }
            }
        }

        //手粘
        public bool PasteSelection(Point point, List<DrawObject> copyList, DrawArea drawArea)
        {

            // Despite its name, this reports whether anything was pasted. It is false only for an
            // empty copyList.
            bool selectionRemoved = false;
            Random r = new Random();
            // Pasted IDs are this list's hash code plus a random number, and they go up by one for
            // each shape.
            int controlID = GetHashCode() + r.Next();
            // The page name and id are read once and stamped on every pasted shape. drawArea.Owner
            // must be set.
            string pagename = drawArea.Owner.TitleName;
            int pageid = drawArea.Owner.PageId;

            //粘贴数量
            for (int i = 0; i < copyList.Count; i++)
            {
                DrawObject obj;
                PointF p = PointF.Empty;

                Debug.WriteLine("图形对象:" + copyList[i]);
                // The clone's Zoom is set from its source. The rescale test below then compares
                // the zoom at copy time with the page's current zoom.
                obj = copyList[i].Clone();
                obj.Zoom = copyList[i].Zoom;

                // Each pasted shape takes the next ID, so a paste of three shapes gives IDs n, n+1
                // and n+2.
                obj.ID = controlID++;
                // Pasted shapes come in selected so they can be moved together. Shapes selected
                // before the paste stay selected too.
                obj.Selected = true;
                //主席控制单元处理
                if (obj.Zoom != drawArea.drawAreaDoc.Zoom)
                {
                    // A shape copied at another zoom is rescaled by the zoom ratio. Copied at 100
                    // and pasted at 150, width, height and scale grow by 1.5.
                    obj.Width *= ((float)drawArea.drawAreaDoc.Zoom / (float)obj.Zoom);
                    obj.Height *= ((float)drawArea.drawAreaDoc.Zoom / (float)obj.Zoom);
                    obj.ScaleVal *= ((float)drawArea.drawAreaDoc.Zoom / (float)obj.Zoom);

                }

                // A single shape is placed beside its source. Several shapes are shifted
                // diagonally, so the group keeps its layout.
                if (copyList.Count == 1)//在单击粘贴时的处理,粘贴到复制控件的右边
                {
                    // The offset scales with zoom: 75 at 100%, 150 at 200%.
                    obj.Move(75f * drawArea.drawAreaDoc.Zoom / 100f, 0f);
                }
                else//ctrk+v的处理
                {
                    // At 100% the group moves 50 on both axes; at 150% it moves 75.
                    obj.Move(50f * drawArea.drawAreaDoc.Zoom / 100f, 50f * drawArea.drawAreaDoc.Zoom / 100f);//移动控件的位置
                }

                obj.ParentControl = drawArea;//设置控件的父容器
                ////处理主席控制单元
                if (obj is DrawRectangleBase)
                {
                    // Pasted clones subscribe to the owner's image and info events. Without this
                    // they would not follow hardware updates.
                    drawArea.Owner.Model_mynode.m_MyEvent.ChangeImage += ((DrawRectangleBase)(obj as DrawRectangleBase)).ChangeImage;
                }
                //处理动态文本
                if (obj is DrawTextDynamic)
                {
                    // Dynamic texts subscribe to the owner's info event, just as rectangles
                    // subscribe to the image event.
                    drawArea.Owner.Model_mynode.m_MyEvent.ChangeInfo += ((DrawTextDynamic)(obj as DrawTextDynamic)).m_MyEvent_ChangeInfo;
                }
                //处理图形属于的标签页和页索引
                obj.pagename = pagename;
                obj.pageid = pageid;
                
                
                // Pasted shapes are appended, so they draw underneath the existing shapes.
                graphicsList.Add(obj);
                selectionRemoved = true;
            }

            return selectionRemoved;

        }

        //粘贴到当前标签页
        public bool PasteSelection(Point point, List<DrawObject> copyList, DrawArea drawArea, bool ispastepage)
        {

            // This overload is a plain paste with no zoom rescale and no offset, so each clone
            // keeps its source's size and position.
            bool selectionRemoved = false;
            Random r = new Random();
            int controlID = GetHashCode() + r.Next();
            int count = graphicsList.Count;
            string pagename = drawArea.Owner.TitleName;
            //粘贴数量
            for (int i = drawArea.Owner.PageId, j = 0; j < copyList.Count; j++)
            {
                // i holds the owner's page id for the whole loop; only j advances.
                DrawObject obj;
                PointF p = PointF.Empty;

                Debug.WriteLine("图形对象:" + copyList[j]);
                obj = copyList[j].Clone();

                // IDs are given out as in the other overload, counting up from the hash code plus
                // a random number.
                obj.ID = controlID++;
                obj.Selected = true;

                obj.ParentControl = drawArea;//设置控件的父容器
                ////处理主席控制单元
                if (obj is DrawRectangleBase)
                {
                    drawArea.Owner.Model_mynode.m_MyEvent.ChangeImage += ((DrawRectangleBase)(obj as DrawRectangleBase)).ChangeImage;
                }
                //处理动态文本
                if (obj is DrawTextDynamic)
                {
                    drawArea.Owner.Model_mynode.m_MyEvent.ChangeInfo += ((DrawTextDynamic)(obj as DrawTextDynamic)).m_MyEvent_ChangeInfo;
                }
                //处理图形属于的标签页和页索引
                obj.pagename = pagename;
                obj.pageid = i;
                // Pasted shapes are appended as in the other overload, so they draw below the
                // existing ones.
                graphicsList.Add(obj);
                selectionRemoved = true;
            }

            return selectionRemoved;

        }

        //垂直对齐图形
        public bool AlignSelection()
        {
            // Returns true once any shape has been moved. With two or more selected, that always
            // happens.
            bool selectionAligned = false;
            if (SelectionCount < 2)
                return selectionAligned;
            //先设置垂直位置 
            PointF point = PointF.Empty;
            int count = graphicsList.Count;
            int num = 0;
            //获取主图形对象
            DrawObject main = null;
            // The selected shape with the highest index, the one drawn first, is the reference.
            for (int i = count - 1; i >= 0; i--)
            {
                if (graphicsList[i].Selected)
                {
                    num++;
                    if (num == 1)
                    {
                        // The reference's point is copied, and only its Y is used for the others.
                        point = graphicsList[i].GetPoint;

                        main = graphicsList[i];
                    }
                    else
                    {
                        //获取X
                        point.X = graphicsList[i].GetPoint.X;
                        //绝对高度，微妙调整垂直位置
                        PointF target = point;
                        // Each other selected shape keeps its X, and its Y is set so its centre
                        // line matches the reference. For example, a reference 40 high and a shape
                        // 20 high give Y = reference Y + 10.
                        target.Y += (float)(main.Height - graphicsList[i].Height) / 2;
                        // Setting GetPoint moves the shape. The reference itself is never moved.
                        graphicsList[i].GetPoint = target;
                        selectionAligned = true;

                    }
                }
            }
            return selectionAligned;

        }
        #endregion
        #region 工具栏的属性
        /// <summary>
        /// 找到一定位置的图形对象
        /// </summary>
        /// <param name="position"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public DrawObject FindObjPositon(string position, DrawObject[] list)
        {
            // With several shapes, "up", "down", "left" and "right" return the extreme shape
            // itself. "middle" moves list[0] to the centre of the extremes and returns it. An
            // unknown position returns list[0] unchanged.
            DrawObject obj = null;
            //先判断这两种的特殊性
            if (list.Length == 0)
            {
                //表示为0个，即啥都没有的情况
                return obj;
            }
            else if (list.Length == 1)
            {
                //选中一个直接返回，当作pivot模式直接进行进一步的判断
                return list[0];
            }
            else
            {
                //判断上面，下面，左边，右边，取第一个作为缓冲器
                obj = list[0];
                // Ties keep the earliest element, since only strictly greater or smaller values
                // replace obj.
                switch (position)
                {
                    case "up":
                        foreach (var item in list)
                        {
                            // "up" picks the largest Y, which is the lowest on screen, and "down"
                            // picks the smallest.
                            if (item.Y > obj.Y)
                            {
                                obj = item;
                            }
                        }
                        break;
                    case "down":
                        foreach (var item in list)
                        {
                            if (item.Y < obj.Y)
                            {
                                obj = item;
                            }
                        }
                        break;
                    case "left":
                        foreach (var item in list)
                        {
                            if (item.X < obj.X)
                            {
                                obj = item;
                            }
                        }
                        break;
                    case "right":
                        foreach (var item in list)
                        {
                            if (item.X > obj.X)
                            {
                                obj = item;
                            }
                        }
                        break;
                    case "middle":
                        //垂直小区居中
                        obj.Y = FindObjPositon("up", list).Y + (FindObjPositon("down", list).Y - FindObjPositon("up", list).Y) / 2;
                        obj.X = FindObjPositon("left", list).X + (FindObjPositon("right", list).X - FindObjPositon("left", list).X) / 2;
                        break;
                    default:
                        break;
                }
            }
            return obj;
        }

        /// <summary>
        /// 找到列表中选中的图形对象
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public List<DrawObject> FindObjSelected(List<DrawObject> list)
        {
            // Returns a new list in the caller's order; the input list is not changed.
            List<DrawObject> dims = new List<DrawObject>();
            foreach (var item in list)
            {
                if (item.Selected)
                {
                    dims.Add(item);
                }
            }
            return dims;
        }
        /// <summary>
        /// 找到一定位置的图形对象
        /// </summary>
        /// <param name="position"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public PointF FindObjPositon(string position, List<DrawObject> list)
        {
            // An empty list returns (0,0), and a single shape returns its own point.
            PointF pt = new PointF();
            //先判断这两种的特殊性
            if (list.Count <= 0)
            {
                //表示为0个，即啥都没有的情况
                return pt;
            }
            else if (list.Count == 1)
            {
                //选中一个直接返回，当作pivot模式直接进行进一步的判断
                return list[0].GetPoint;
            }
            else
            {
                //判断上面，下面，左边，右边，取第一个作为缓冲器
                pt = list[0].GetPoint;
                // pt starts at list[0]'s point and each case changes only one coordinate. So "up"
                // returns list[0]'s X paired with the largest Y.
                switch (position)
                {
                    case "up":
                        foreach (var item in list)
                        {
                            // Same rule as the array version, but it works on a copied point, so
                            // no shape moves.
                            if (item.Y > pt.Y)
                            {
                                pt.Y = item.Y;
                            }
                        }
                        break;
                    case "down":
                        foreach (var item in list)
                        {
                            if (item.Y < pt.Y)
                            {
                                pt.Y = item.Y;
                            }
                        }
                        break;
                    case "left":
                        foreach (var item in list)
                        {
                            if (item.X < pt.X)
                            {
                                pt.X = item.X;
                            }
                        }
                        break;
                    case "right":
                        foreach (var item in list)
                        {
                            if (item.X > pt.X)
                            {
                                pt.X = item.X;
                            }
                        }
                        break;
                    case "middle":
                        //垂直小区居中
                        pt.Y = FindObjPositon("up", list).Y + (FindObjPositon("down", list).Y - FindObjPositon("up", list).Y) / 2;
                        pt.X = FindObjPositon("left", list).X + (FindObjPositon("right", list).X - FindObjPositon("left", list).X) / 2;
                        break;
                    default:
                        break;
                }
            }
            return pt;
        }
        /// <summary>
        /// 水平对齐图形
        /// </summary>
        /// <returns></returns>
        public bool ValignSelection()
        {
            // Mirrors AlignSelection on the other axis: the highest-index selected shape is the
            // reference and is not moved.
            bool selectionAligned = false;
            //先检查操作的合法性
            if (SelectionCount < 2)
                return selectionAligned;
            int num = 0;
            int count = graphicsList.Count;
            PointF pt = PointF.Empty;
            DrawObject main = null;
            for (int i = count - 1; i >= 0; i--)
            {
                if (graphicsList[i].Selected)
                {
                    //先记录主对象
                    if (++num == 1)
                    {
                        // Every other shape takes the reference's X before the centring
                        // adjustment.
                        pt = graphicsList[i].GetPoint;

                        main = graphicsList[i];
                    }
                    else
                    {
                        pt.Y = graphicsList[i].GetPoint.Y;
                        //微调处理
                        PointF target = pt;
                        // Each other selected shape keeps its Y, and its X centres it on the
                        // reference's width.
                        target.X += (float)(main.Width - graphicsList[i].Width) / 2;
                        // For example, a reference 60 wide at X 100 and a shape 20 wide give the
                        // shape X = 100 + 20 = 120.
                        graphicsList[i].GetPoint = target;
                        selectionAligned = true;
                    }
                }
            }
            return selectionAligned;
        }
        /// <summary>
        /// 增加水平间距
        /// </summary>
        /// <returns></returns>
        public bool AddHSpaceSelection()
        {
            // The result is true whenever two or more shapes are selected, since the loop then
            // always reaches a second one.
            bool bDig = false;
            if (this.SelectionCount < 2)
                return bDig;
            int num = 0;
            int count = graphicsList.Count;
            DrawObject main = null;
            for (int i = count - 1; i >= 0; i--)
            {
                if (graphicsList[i].Selected)
                {
                    num++;
                    if (num == 1)
                    {
                        main = graphicsList[i];
                    }
                    else
                    {
                        // The reference found here is not used. Only the call to
                        // EqualHSpaceSelection moves shapes.
                        main = graphicsList[i].X > main.X ? graphicsList[i] : main;
                        bDig = true;
                    }
                }
            }
            // false selects step mode and true selects the add branch. Each selected shape moves
            // right by a step that grows with its place in left-to-right order.
            EqualHSpaceSelection(false, true);
            return bDig;
        }
        /// <summary>
        /// 更新标签页名字
        /// </summary>
        /// <param name="oldName"></param>
        /// <param name="newName"></param>
        internal void SetButtonPageName(string oldName, string newName)
        {
            // Updates both the link in each button's discussionName and the pagename of every
            // shape.
            foreach (var item in graphicsList)
            {
                if (item is DrawButton)
                {
                    DrawButton draw = item as DrawButton;
                    // discussionName is "prefix-page". With no dash, the prefix is empty and the
                    // whole name is compared.
                    string prefix = draw.discussionName.Substring(0, draw.discussionName.IndexOf("-") + 1);
                    // For example, "Vote-Page1", with Page1 renamed to Page2, becomes
                    // "Vote-Page2", keeping the prefix and dash.
                    string linkedPage = draw.discussionName.Substring(draw.discussionName.IndexOf("-") + 1);
                    if (linkedPage == oldName)
                    {
                        draw.discussionName = prefix + newName;
                        // A button linked to the renamed page is itself moved to the new page
                        // name, even if it sat on another page.
                        draw.pagename = newName;
                    }
                }
                //给对象的标签页重命名
                if (item.pagename == oldName)
                {
                    item.pagename = newName;
                }

            }
        }

        internal void ShowNameOrPosition(bool showName, bool showPos)
        {
            // Sets both toggles at once; Draw applies them to type-1 texts on the next paint.
            NM_CK_VAL = showName;
            PS_CK_VAL = showPos;
        }
        /// <summary>
        /// 减少水平间距
        /// </summary>
        /// <returns></returns>
        public bool ReduceHSpaceSelection()
        {
            // Same scan as AddHSpaceSelection. Only the call below moves shapes, and here it
            // closes the gaps instead of widening them.
            bool bDig = false;
            if (this.SelectionCount < 2)
                return bDig;
            int num = 0;
            int count = graphicsList.Count;
            DrawObject main = null;
            for (int i = count - 1; i >= 0; i--)
            {
                if (graphicsList[i].Selected)
                {
                    num++;
                    if (num == 1)
                    {
                        main = graphicsList[i];
                    }
                    else
                    {
                        main = graphicsList[i].X > main.X ? graphicsList[i] : main;
                        bDig = true;
                    }
                }
            }
            // false selects step mode and the second false selects the reduce branch.
            EqualHSpaceSelection(false, false);
            return bDig;
        }
        /// <summary>
        /// 增加垂直间距
        /// </summary>
        /// <returns></returns>
        public bool AddVSpaceSelection()
        {
            // Vertical form of AddHSpaceSelection; EqualVSpaceSelection does the moving.
            bool bDig = false;
            if (this.SelectionCount < 2)
                return bDig;
            int num = 0;
            int count = graphicsList.Count;
            DrawObject main = null;
            for (int i = count - 1; i >= 0; i--)
            {
                if (graphicsList[i].Selected)
                {
                    num++;
                    if (num == 1)
                    {
                        main = graphicsList[i];
                    }
                    else
                    {
                        main = graphicsList[i].Y > main.Y ? graphicsList[i] : main;
                        bDig = true;
                    }
                }
            }
            // Step mode with add: the shape at place i in top-to-bottom order moves down by i.
            EqualVSpaceSelection(false, true);
            return bDig;
        }
        /// <summary>
        /// 减少垂直间距
        /// </summary>
        /// <returns></returns>
        public bool ReduceVSpaceSelection()
        {
            // Vertical form of ReduceHSpaceSelection, closing gaps from the top shape down.
            bool bDig = false;
            if (this.SelectionCount < 2)
                return bDig;
            int num = 0;
            int count = graphicsList.Count;
            DrawObject main = null;
            for (int i = count - 1; i >= 0; i--)
            {
                if (graphicsList[i].Selected)
                {
                    num++;
                    if (num == 1)
                    {
                        main = graphicsList[i];
                    }
                    else
                    {
                        main = graphicsList[i].Y > main.Y ? graphicsList[i] : main;
                        bDig = true;
                    }
                }
            }
            EqualVSpaceSelection(false, false);
            return bDig;

        }
        /// <summary>
        /// 调整水平间距
        /// </summary>
        /// <returns></returns>
        public bool EqualHSpaceSelection(bool isequal, bool isadd)
        {
            // isequal true lines the shapes up left to right with a gap of 20 after each right
            // edge. isequal false nudges each shape by its place in HSequence order: to the right
            // when isadd, otherwise to the left, never past the first shape.
            bool selectionAligned = false;
            if (this.SelectionCount < 2)
                return selectionAligned;
            DrawObject[] arrayObject = null;
            float HLastX;
            int count;
            if (isequal)
            {
                #region 均分当中的第一种：从底部开始排序
                // Equal mode sorts its own copy of the selection by X, largest first.
                var filter = graphicsList.FindAll(item => item.Selected);
                //增加降序排序，x坐标
                filter.Sort((a, b) => b.X.CompareTo(a.X));
                //转换为数组
                arrayObject = filter.ToArray();
                #endregion
            }
            else
            {
                // Step mode uses HSequence, which orders left to right and then top to bottom
                // where X is equal.
                arrayObject = HSequence();
            }
            HLastX = float.MinValue;
            count = arrayObject.Length;
            HLastX = arrayObject[count - 1].X;
            //移动图形
            for (int i = 1; i <= count; i++)
            {
                //最后一个判断
                if (isequal)
                {
                    //增加右边界20
                    if (i == 1)
                        continue;
                    // In equal mode the array is sorted by X descending, so the last element, the
                    // leftmost, stays put. Each shape to its right then starts 20 after the right
                    // edge of the one before.
                    arrayObject[count - i].X = arrayObject[count - i + 1].X + arrayObject[count - i + 1].Width + 20;
                }
                else
                {
                    // In add mode the shape at place i (counted from 1) moves right by i-1, so X
                    // 0, 30 and 60 become 0, 31 and 62. In reduce mode it moves left by i but
                    // never past the first shape, which does not move, so 0, 30 and 60 become 0,
                    // 28 and 57.
                    if (isadd)
                        arrayObject[i - 1].X = arrayObject[i - 1].X + (i - 1);
                    else
                    {
                        //判断边界，增加一个容差
                        if (arrayObject[0].X <= arrayObject[i - 1].X - i)
                            arrayObject[i - 1].X = arrayObject[i - 1].X - i;
                        else
                            arrayObject[i - 1].X = arrayObject[0].X;
                    }
                }
            }

            // UpdataLB reports whether any array entry was matched back to a selected shape by ID.
            selectionAligned = UpdataLB(arrayObject);
            return selectionAligned;
        }
        /// <summary>
        /// 换序
        /// </summary>
        /// <returns></returns>
        DrawObject[] HSequence()
        {
            // The array is sized from SelectionCount and filled from the end of the list, highest
            // index first.
            DrawObject[] arrayObject = new DrawObject[this.SelectionCount];
            int objcount = Count, i = 0;
            for (int j = objcount - 1; j >= 0; j--)
            {
                if (graphicsList[j].Selected)
                {
                    arrayObject[i] = graphicsList[j];
                    i++;
                }
            }
            //排序
            DrawObject drawTemp = null;
            for (int k = 0; k < i; k++)
            {
                for (int j = 0; j < i - k - 1; j++)
                {
                    // Two bubble passes: first by X, then by Y where X values are equal, to give a
                    // stable left-to-right, top-to-bottom order.
                    if (arrayObject[j].X > arrayObject[j + 1].X)
                    {
                        drawTemp = arrayObject[j];
                        arrayObject[j] = arrayObject[j + 1];
                        arrayObject[j + 1] = drawTemp;
                    }
                }
            }
            //X相同时再按Y升序排序
            for (int k = 0; k < i; k++)
            {
                for (int j = 0; j < i - k - 1; j++)
                {
                    // After the first pass, shapes with equal X are neighbours, so swapping only
                    // equal-X neighbours sorts each such run by Y. For example, (10,50), (10,20)
                    // and (5,0) end as (5,0), (10,20), (10,50).
                    if (arrayObject[j].Y > arrayObject[j + 1].Y && arrayObject[j].X == arrayObject[j + 1].X)
                    {
                        drawTemp = arrayObject[j];
                        arrayObject[j] = arrayObject[j + 1];
                        arrayObject[j + 1] = drawTemp;
                    }
                }
            }
            return arrayObject;
        }

        /// <summary>
        /// Same as HSequence with the axes swapped: top to bottom, then left to right where Y is
        /// equal.
        /// </summary>
        DrawObject[] VSequence()
        {
            DrawObject[] arrayObject = new DrawObject[this.SelectionCount];
            int objcount = this.Count, i = 0;
            for (int j = objcount - 1; j >= 0; j--)
            {
                if (graphicsList[j].Selected)
                {
                    arrayObject[i] = graphicsList[j];
                    i++;
                }
            }
            //排序，Y单排序
            DrawObject drawTemp = null;
            for (int k = 0; k < i; k++)
            {
                for (int j = 0; j < i - k - 1; j++)
                {
                    if (arrayObject[j].Y > arrayObject[j + 1].Y)
                    {
                        drawTemp = arrayObject[j];
                        arrayObject[j] = arrayObject[j + 1];
                        arrayObject[j + 1] = drawTemp;
                    }
                }
            }
            //Y相同时再按X升序排序
            for (int k = 0; k < i; k++)
            {
                for (int j = 0; j < i - k - 1; j++)
                {
                    if (arrayObject[j].X > arrayObject[j + 1].X && arrayObject[j].Y == arrayObject[j + 1].Y)
                    {
                        drawTemp = arrayObject[j];
                        arrayObject[j] = arrayObject[j + 1];
                        arrayObject[j + 1] = drawTemp;
                    }
                }
            }
            return arrayObject;
        }

        /// <summary>
        /// For each array entry, the selected shapes are searched from the end by ID, and the first
        /// match takes the entry's point. The cost is the array length times the list length.
        /// </summary>
        private bool UpdataLB(DrawObject[] arrayObject)
        {
            int objcount = Count, arrayCount = arrayObject.Length;
            bool selectionAligned = false;
            for (int i = 0; i < arrayCount; i++)
            {
                for (int j = objcount - 1; j >= 0; j--)
                {
                    if (graphicsList[j].Selected)
                    {
                        // Positions are matched back by ID, so the IDs in the selection should be
                        // unique.
                        if (arrayObject[i].ID == graphicsList[j].ID)
                        {
                            graphicsList[j].GetPoint = arrayObject[i].GetPoint;
                            selectionAligned = true;
                            break;
                        }
                    }
                }
            }
            return selectionAligned;
        }


        /// <summary>
        /// 调整垂直间距
        /// </summary>
        /// <returns></returns>
        public bool EqualVSpaceSelection(bool isequal, bool isadd)
        {
            bool selectionAligned = false;
            if (this.SelectionCount < 2)
                return selectionAligned;
            DrawObject[] arrayObject = new DrawObject[this.SelectionCount];
            int objcount = this.Count;
            arrayObject = VSequence();
            int LBCount = arrayObject.Length;
            // After VSequence the first entry is the topmost and the last is the bottommost, so
            // this is the vertical span.
            double VHeight = arrayObject[LBCount - 1].Y - arrayObject[0].Y;
            // Equal mode spreads the shapes evenly between the top and bottom ones. For example, Y
            // 0 and 90 with 4 shapes give steps of 30.
            double increments = VHeight / (LBCount - 1);
            //移动，图形
            for (int i = 1; i < LBCount; i++)
            {
                // The top shape is outside the loop and stays put, and i = LBCount-1 lands exactly
                // on the bottom. Y 0, 20, 85 and 90 become 0, 30, 60 and 90.
                if (isequal)
                    arrayObject[i].Y = arrayObject[0].Y + i * (float)increments;
                else
                {
                    // In add mode the shape at place i moves down by i, so Y 0, 30 and 60 become
                    // 0, 31 and 62.
                    if (isadd)
                        arrayObject[i].Y = arrayObject[i].Y + i;
                    else
                    {
                        // This is the vertical form of the horizontal reduce: the top shape stays
                        // and no shape goes above it.
                        if (arrayObject[0].Y <= (arrayObject[i].Y - i))
                            arrayObject[i].Y = arrayObject[i].Y - i;
                        else
                            arrayObject[i].Y = arrayObject[0].Y;
                    }
                }
            }
            selectionAligned = UpdataLB(arrayObject);
            return selectionAligned;
        }
        /// <summary>
        /// 智能复制控件
        /// </summary>
        /// <returns></returns>
        public bool SmartCopySelection(DrawArea drawArea)
        {
            // Needs two selected shapes. Their offset becomes the step, and the lowest-index
            // selected shape is cloned one step further on.
            bool selectionAligned = false;
            List<DrawObject> tempList = new List<DrawObject>();
            PointF _tempPt = PointF.Empty;
            // tempList holds clones, highest index first, so tempList[0] and tempList[1] are the
            // two selected shapes with the highest indexes.
            tempList = GetSelectedList();
            //至少要有两个控件
            if (tempList.Count < 2)
                return selectionAligned;
            //准备备份需要复制的方法
            _tempPt.X = tempList[1].GetPoint.X - tempList[0].GetPoint.X;
            // For example, with only index 5 at (100,50) and index 2 at (100,80) selected, the
            // step is (0,30) and the copy of index 2 goes to (100,110).
            _tempPt.Y = tempList[1].GetPoint.Y - tempList[0].GetPoint.Y;
            PointF p = PointF.Empty;
            int count = graphicsList.Count;
            int index = 0;
            // The loop runs downward, so index ends at the lowest selected index. That shape is
            // cloned and moved one step on.
            for (int i = count - 1; i >= 0; i--)
            {
                if (graphicsList[i].Selected)
                {
                    index = i;
                    selectionAligned = true;
                }
            }
            // If nothing is selected index stays 0, but the count check above already returns for
            // fewer than two.
            DrawObject _temp = graphicsList[index].Clone();
            Random r = new Random();
            // The clone's ID is the list's hash code plus a random number, as in paste.
            int controlID = GetHashCode() + r.Next();
            _temp.ID = controlID;
            _temp.Move(_tempPt.X, _tempPt.Y);
            //如果有控件超出范围了，等于自动退出操作,主席控制单元的范围处理
            if (!isOutSide(_temp, drawArea))
            {
                // When the moved clone's top-left corner leaves the drawing's box, the user gets a
                // message and nothing is added.
                System.Windows.Forms.MessageBox.Show(LanguageHelper.get("graphics_list_over_area"));
                return false;
            }
            _temp.Selected = true;
            // Inserting at 0 puts the copy on top and makes it the lowest-index selected shape. A
            // second SmartCopy therefore continues the row from it.
            graphicsList.Insert(0, _temp);
            return selectionAligned;
        }
        #endregion
        #region  单击显示菜单的处理
        /// <summary>
        /// 移动选择的图形到背景层
        /// 移动到最早面，
        /// </summary>
        public void MoveSelectionToBack(DrawObject o)
        {
            // Moves the shape to the end of the list, which is painted first, so it ends up behind
            // all the others.
            int count = graphicsList.Count;
            for (int i = count - 1; i >= 0; i--)
            {
                // The match is by ID, and o is appended even if no shape with that ID was found.
                if (graphicsList[i].ID == o.ID)
                {
                    graphicsList.RemoveAt(i);
                    break;
                }
            }
            graphicsList.Add(o);
        }
        /// <summary>
        /// 将集中在一块的内容细分，按取件发正常顺序插入graphicsList
        /// 移动到最后面
        /// </summary>
        public bool MoveSelectionToFront()
        {
            //先删除后添加
            int count;
            //为什么需要二个变量呢？
            //因为过程中需要连贯性,因为这个取得是活动节点，而添加的是活动节点
            List<DrawObject> list = new List<DrawObject>();
            count = graphicsList.Count;
            // Selected shapes are gathered from the end, in reverse, then each is inserted at 0.
            // This puts them at the top of the drawing order with their relative order kept.
            for (int i = count - 1; i >= 0; i--)
            {
                //先删除在选择的节点
                if (graphicsList[i].Selected)
                {
                    // The shape leaves the list and goes into list, which gathers the selection
                    // from highest index to lowest.
                    list.Add(graphicsList[i]);
                    graphicsList.RemoveAt(i);
                }
            }
            count = list.Count;
            //添加的顺序需要反序插入
            for (int i = 0; i < count; i++)
            {
                // For example, with A at index 1 and B at index 3 selected, list is [B, A].
                // Inserting B and then A at 0 gives [A, B, ...], the same relative order as
                // before.
                graphicsList.Insert(0, list[i]);
            }
            // The result says whether anything was selected.
            return count > 0;
        }
        /// <summary>
        /// 
        /// 移动到最前面
        /// </summary>
        public bool MoveSelectionToBack()
        {
            // Gathers the selection as MoveSelectionToFront does, but puts the shapes at the end
            // of the list. The end is painted first, so they end up underneath.
            int count;
            List<DrawObject> list = new List<DrawObject>();
            count = graphicsList.Count;

            for (int i = count - 1; i >= 0; i--)
            {
                if (graphicsList[i].Selected)
                {
                    list.Add(graphicsList[i]);
                    graphicsList.RemoveAt(i);
                }
            }
            count = list.Count;
            // Appending in reverse keeps the selection's original order at the end, the bottom of
            // the drawing order.
            for (int i = count - 1; i >= 0; i--)
            {
                // With list [B, A], A is appended first and then B, so the tail reads ..., A, B as
                // before.
                graphicsList.Add(list[i]);
            }
            return count > 0;
        }

        /// <summary>
        /// 弧形排列控件
        /// </summary>
        /// <returns></returns>
        public bool Arc(int flag, float a)
        {
            // At least three shapes are needed for the curve to have a middle point.
            if (SelectionCount < 3) return false;

            // count ends equal to SelectionCount, and the array is filled in list order.
            int count = 0;
            DrawObject[] list = new DrawObject[SelectionCount];
            //创建列表
            foreach (var item in Selection)
            {
                list[count++] = item;
                // Each selected point goes to the trace output before anything moves.
                Trace.WriteLine(item.GetPoint);
            }

            float distance = 0;
            DrawObject temp = null;
            // Flags 1 and 2 run the same code, sorting by X and bending along Y. Flags 3 and 4
            // sort by Y and bend along X. Any other flag leaves distance at 0.
            switch (flag)
            {
                case 1:
                    //横向，
                    //先左右排序
                    for (int j = 0; j < count; j++)
                    {
                        for (int i = 0; i < count - j - 1; i++)
                        {
                            if (list[i].X > list[i + 1].X)
                            {
                                temp = list[i];
                                list[i] = list[i + 1];
                                list[i + 1] = temp;
                            }
                        }
                    }
                    //再求偏移差距
                    distance = list[count - 1].X - list[0].X;
                    break;
                case 2:
                    //横向
                    for (int j = 0; j < count; j++)
                    {
                        for (int i = 0; i < count - j - 1; i++)
                        {
                            if (list[i].X > list[i + 1].X)
                            {
                                temp = list[i];
                                list[i] = list[i + 1];
                                list[i + 1] = temp;
                            }
                        }
                    }
                    distance = list[count - 1].X - list[0].X;
                    break;
                case 3:
                    //纵向
                    for (int j = 0; j < count; j++)
                    {
                        for (int i = 0; i < count - j - 1; i++)
                        {
                            if (list[i].Y > list[i + 1].Y)
                            {
                                temp = list[i];
                                list[i] = list[i + 1];
                                list[i + 1] = temp;
                            }
                        }
                    }
                    //再求偏移差距
                    distance = list[count - 1].Y - list[0].Y;
                    break;
                case 4:
                    //纵向
                    for (int j = 0; j < count; j++)
                    {
                        for (int i = 0; i < count - j - 1; i++)
                        {
                            if (list[i].Y > list[i + 1].Y)
                            {
                                temp = list[i];
                                list[i] = list[i + 1];
                                list[i + 1] = temp;
                            }
                        }
                    }
                    //再求偏移差距
                    distance = list[count - 1].Y - list[0].Y;
                    break;
            }
            //宽高
            float p = list[0].ScaleVal;
            //水平对齐是距离和X相对立，垂直对齐是距离和Y相对立
            float offset = (float)(distance / (count - 1));
            // offset is the average gap along the sorted axis: five shapes from X 0 to 160 give
            // 40.
            switch (flag)
            {
                case 1:
                    //横向
                    if (count % 2 != 0)
                    {
                        // With an odd count, the middle shape list[count/2] stays fixed, and each
                        // pair at equal distance from it moves to the same Y. With five shapes the
                        // pairs are (1,3) and (0,4).
                        for (int i = 1; i <= count / 2; i++)
                        {
                            var item = list[count / 2 + i];
                            // The middle shape stays fixed, and each pair at distance i from it is
                            // moved by a·(i·offset/20)². With offset 40, that is +4a for i=1 and
                            // +16a for i=2.
                            list[count / 2 - i].Y = item.Y = list[count / 2].Y + a * (float)Math.Pow(i * offset / 20f, 2d);
                        }
                    }
                    else
                    {
                        // With four shapes the pivot is list[2], and the loop runs once, for i =
                        // 1, moving list[0] and list[3]. list[1] keeps its place.
                        for (int i = 1; i < count / 2; i++)
                        {
                            var item = list[count / 2 + i];
                            // With an even count, list[count/2] is the pivot. The pairs are
                            // count/2-i-1 and count/2+i, so list[count/2-1] keeps its place.
                            list[count / 2 - i - 1].Y = item.Y = list[count / 2].Y + a * (float)Math.Pow(i * offset / 20f, 2d);
                        }
                    }
                    break;
                case 2:
                    //横向
                    if (count % 2 != 0)
                    {
                        // Same arithmetic as flag 1.
                        for (int i = 1; i <= count / 2; i++)
                        {
                            var item = list[count / 2 + i];
                            list[count / 2 - i].Y = item.Y = list[count / 2].Y + a * (float)Math.Pow(i * offset / 20f, 2d);

                        }
                    }
                    else
                    {
                        for (int i = 1; i < (count / 2); i++)
                        {
                            var item = list[count / 2 + i];
                            list[count / 2 - i - 1].Y = item.Y = list[count / 2].Y + a * (float)Math.Pow(i * offset / 20f, 2d);

                        }
                    }
                    break;
                case 3:
                    //纵向
                    if (count % 2 != 0)
                    {
                        for (int i = 1; i <= count / 2; i++)
                        {
                            var item = list[count / 2 + i];
                            // Vertical arcs bend along X with the sign reversed, so a positive a
                            // curves to the left.
                            list[count / 2 - i].X = item.X = list[count / 2].X + a * -1f * (float)Math.Pow(i * offset / 20f, 2d);
                        }
                    }
                    else
                    {
                        // An even count pairs shapes around list[count/2] in the same way as the
                        // horizontal case.
                        for (int i = 1; i < (count / 2); i++)
                        {
                            var item = list[count / 2 + i];
                            list[count / 2 - i - 1].X = item.X = list[count / 2].X + a * -1f * (float)Math.Pow(i * offset / 20f, 2d);
                        }
                    }
                    break;
                case 4:
                    //纵向
                    if (count % 2 != 0)
                    {
                        for (int i = 1; i <= count / 2; i++)
                        {
                            var item = list[count / 2 + i];
                            list[count / 2 - i].X = item.X = list[count / 2].X + a * -1f * (float)Math.Pow(i * offset / 20f, 2d);
                        }
                    }
                    else
                    {
                        for (int i = 1; i < (count / 2); i++)
                        {
                            var item = list[count / 2 + i];
                            list[count / 2 - i - 1].X = item.X = list[count / 2].X + a * -1f * (float)Math.Pow(i * offset / 20f, 2d);
                        }
                    }
                    break;
            }
            //更新
            int oldCount = Count;
            // List entries are the same objects as in graphicsList, so this write-back by ID
            // copies each point onto itself.
            for (int i = 0; i < count; i++)
            {
                for (int j = oldCount - 1; j >= 0; j--)
                {
                    if (graphicsList[j].Selected)
                    {
                        if (list[i].ID == graphicsList[j].ID)
                        {
                            graphicsList[j].GetPoint = list[i].GetPoint;
                            break;
                        }
                    }
                }
            }
            // Returns true whenever three or more shapes are selected, even for a flag that moved
            // nothing.
            return true;
        }


        /// <summary>
        /// 位置排序给选中的控件设定ID
        /// </summary>
        public void SortID(int baseNum, int flag)
        {
            // Groups the selected shapes into rows (flags 1 and 2) or columns (flags 3 and 4),
            // orders the members of each group and then the groups themselves, and gives out
            // MicIDs counting up from baseNum. Flags 1 and 3 number members in ascending position,
            // 2 and 4 in descending position.
            List<DrawObject> dims = new List<DrawObject>();
            //,原位置信息处理
            float PosValue = 0, flagValue = 0;
            int i;
            // There are at most 60 rows or columns. More groups than that would overflow the
            // array.
            List<DrawObject>[] list = new List<DrawObject>[60];//水平上最多同行60个平行排列控件
            // dims copies the selection in list order. Entries are set to null as they are
            // grouped.
            foreach (var item in Selection)
            {
                dims.Add(item);
            }
            // With nothing selected, no ID changes.
            if (dims.Count < 1) return;
            //遍历控件列表，以水平方向为例，先找一个未分配过的控件对象，以该控件的垂直位置为中心，向上下两端移动，在控件的高度范围内，
            //若有控件的垂直位置包含在这个范围内，则将其列为一组在同一行上; 垂直方向类同，
            float flagPosValue = 0, X = 0, Y = 0;
            // a counts the groups made so far, and list[a-1] is the group being filled.
            int a = 0;
            //求概述,求差值
            if (flag == 1 || flag == 2)
            {
                // The first selected shape's width is the tolerance for every row. With width 40
                // and a seed at Y 100, shapes with Y strictly between 60 and 140 join the row.
                float width = dims[0].Width;
                // Seeds are taken from the end of dims. The inner loop sweeps the whole array,
                // seed included, so the seed joins its own group.
                for (int j = dims.Count - 1; j >= 0; j--)
                {
                    //设定开始的区分标志
                    if (dims[j] != null)
                    {
                        // A new group is started only when the seed has not been placed yet.
                        // Otherwise it keeps filling the last group.
                        list[a] = new List<DrawObject>();
                        flagPosValue = dims[j].Y;
                        a++;
                    }
                    for (i = dims.Count - 1; i >= 0; i--)
                    {
                        // A row collects every unit whose Y is within ± the first unit's width of
                        // the row seed's Y. Columns use ± height around X. Units already placed
                        // are nulled so they join only one group.
                        if (dims[i] != null && flagPosValue + width > dims[i].Y && flagPosValue - width < dims[i].Y)
                        {
                            //粗糙过程，放一大堆
                            list[a - 1].Add(dims[i]);
                            //分类的主要标志
                            dims[i] = null;
                        }
                    }
                }
            }
            if (flag == 3 || flag == 4)
            {
                // Columns use the first selected shape's height as the tolerance around X.
                float height = dims[0].Height;
                for (int j = dims.Count - 1; j >= 0; j--)
                {
                    if (dims[j] != null)
                    {
                        list[a] = new List<DrawObject>();
                        flagValue = dims[j].X;
                        a++;
                    }
                    for (i = dims.Count - 1; i >= 0; i--)
                    {
                        if (dims[i] != null && flagValue + height > dims[i].X && flagValue - height < dims[i].X)
                        {
                            list[a - 1].Add(dims[i]);
                            dims[i] = null;
                        }
                    }
                }
            }
            //再排序
            DrawObject temp = null;
            if (flag == 1)
            {
                for (int len = 0; len < a; len++)
                {
                    for (int j = 0; j < list[len].Count; j++)
                    {
                        for (i = 0; i < list[len].Count - 1 - j; i++)
                        {
                            //X坐标大的放在后,升序
                            if (list[len][i].X > list[len][i + 1].X)
                            {
                                temp = list[len][i];
                                list[len][i] = list[len][i + 1];
                                list[len][i + 1] = temp;
                            }
                        }
                    }
                }
            }
            else if (flag == 2)
            {
                //横向
                for (int len = 0; len < a; len++)
                {
                    for (int j = 0; j < list[len].Count; j++)
                    {
                        for (i = 0; i < list[len].Count - 1 - j; i++)
                        {
                            //X坐标大的放在前，降序
                            if (list[len][i].X < list[len][i + 1].X)
                            {
                                temp = list[len][i];
                                list[len][i] = list[len][i + 1];
                                list[len][i + 1] = temp;
                            }
                        }
                    }
                }
            }
            else if (flag == 3)
            {
                //纵向
                for (int len = 0; len < a; len++)
                {
                    for (int j = 0; j < list[len].Count; j++)
                    {
                        for (i = 0; i < list[len].Count - 1 - j; i++)
                        {
                            //Y坐标大的放在后,升序
                            if (list[len][i].Y > list[len][i + 1].Y)
                            {
                                temp = list[len][i];
                                list[len][i] = list[len][i + 1];
                                list[len][i + 1] = temp;
                            }
                        }
                    }
                }
            }
            else if (flag == 4)
            {
                //纵向
                for (int len = 0; len < a; len++)
                {
                    for (int j = 0; j < list[len].Count; j++)
                    {
                        for (i = 0; i < list[len].Count - 1 - j; i++)
                        {
                            //Y坐标大的放在前,降序
                            if (list[len][i].Y < list[len][i + 1].Y)
                            {
                                temp = list[len][i];
                                list[len][i] = list[len][i + 1];
                                list[len][i + 1] = temp;
                            }
                        }
                    }
                }
            }

            //横向纵向下，再次调整它们之间的位置
            List<DrawObject> template = new List<DrawObject>();
            // Rows are ordered by the Y of their first member, top row first. Columns are ordered
            // by the X of their first member.
            if (flag == 1 || flag == 2)
            {
                for (int j = 0; j < a; j++)
                {
                    //长度先缩小,每行中在Y比较有偏差，
                    for (i = 0; i < a - j - 1; i++)
                    {
                        //一个平面多行，只比较Y值
                        if (list[i][0].Y > list[i + 1][0].Y)
                        {
                            template = list[i];
                            list[i] = list[i + 1];
                            list[i + 1] = template;
                        }
                    }
                }
            }
            if (flag == 3 || flag == 4)
            {
                for (int j = 0; j < a; j++)
                {
                    //长度先缩小
                    for (i = 0; i < a - j - 1; i++)
                    {
                        //X坐标大的放后
                        if (list[i][0].X > list[i + 1][0].X)
                        {
                            template = list[i];
                            list[i] = list[i + 1];
                            list[i + 1] = template;
                        }
                    }
                }
            }
            //更新处理
            int count = Count;
            // IDs are given out consecutively from baseNum, group by group and member by member in
            // the sorted order.
            int num = baseNum;
            // For example, baseNum 101 with two rows of three gives 101 to 103 to the top row and
            // 104 to 106 to the row below.
            for (int len = 0; len < a; len++)
            {
                for (int j = 0; j < list[len].Count; j++)
                {
                    for (i = count - 1; i >= 0; i--)
                    {
                        if (graphicsList[i].Selected)
                        {
                            if (list[len][j].ID == graphicsList[i].ID)
                            {
                                // The permission entry is dropped while the shape still has its
                                // old ID, since entries are matched by Unit_ID.
                                RemoveUnitPermission(graphicsList[i]);
                                graphicsList[i].MicID = num;
                                break;
                            }
                        }
                    }
                    // num advances for every group member, so IDs stay in step with the sorted
                    // order.
                    num++;
                }
            }
        }
        /// <summary>
        /// 重新设置控件的大小。
        /// </summary>
        /// <returns></returns>
        public bool ReSize()
        {
            // Opens the size dialog and, on OK, gives every selected shape the width and height
            // entered.
            bool selectReSized = false;
            Resize re = null;
            //如果有一个图形被选择
            DrawObject immode = null;
            if (this.SelectionCount == 1)
            {
                foreach (DrawObject o in this.graphicsList)
                {
                    // With a single selection, the dialog is pre-filled from that shape.
                    if (o.Selected)
                        immode = o;
                }
                // ShowDialog is modal, so the method waits here until the dialog closes.
                re = new Resize(immode);
            }
            else
                re = new Resize();
            if (re.ShowDialog() == DialogResult.OK)
            {
                foreach (DrawObject o in this.graphicsList)
                {
                    if (o.Selected)
                    {
                        o.Width = re.GetWidth;
                        o.Height = re.GetHeight;
                    }
                    // The result is true once the dialog is confirmed and the list is not empty,
                    // even if nothing was selected.
                    selectReSized = true;
                }
            }
            return selectReSized;
        }
        //单位快捷键
        public void CreateUinitEclipse(Point eclipsePoint, int r, int unitCount, DrawArea drawArea)
        {

            // Places unitCount new units on a circle of radius r around eclipsePoint. Each one is
            // added to the undo history and to the list, and all are left selected.
            UnselectAll();
            DrawRectangle rec = null;
            // One template unit is created and changed for each place. The list and the history
            // receive clones of it.
            rec = new DrawRectangle(0, 0, drawArea);
            // Size and scale follow the page zoom, so at 200% the default size doubles.
            rec.Width *= (float)drawArea.drawAreaDoc.Zoom / 100f;
            rec.Height *= (float)drawArea.drawAreaDoc.Zoom / 100f;
            rec.ScaleVal = (float)drawArea.drawAreaDoc.Zoom / 100f;
            // IDs continue from the current unit count and are incremented before each add. With
            // 10 units already present, the new ones are 11, 12, and so on.
            rec.MicID = drawArea.drawAreaDoc.GraphicsList.GetMicCount;

            rec.pageid = drawArea.Owner.PageId;
            rec.row = 1;
            rec.number = 1;
            rec.Selected = true;

            RectangleF rt;
            //偏移量,角度转弧度，这个角度是没有设置小数点的(获取一个比较小的角度)
            double difAngle = Math.PI / 180 * Math.Round((360d / unitCount));
            // The step angle is rounded to whole degrees. Seven units give 51 degrees instead of
            // 51.43, so the ring spans 357 degrees.
            Debug.WriteLine("圆圈的X==>" + eclipsePoint.X + ",Y==>" + eclipsePoint.Y);
            //偏移量转弧度，算周长的公式
            //x=x0+cosθ*radius，y=y0+sinθ*radius

            for (int i = 0; i < unitCount; i++)
            {
                //注意：x0和point.X都是int类型
                double x1 = eclipsePoint.X + r * Math.Sin(difAngle * i);//X坐标
                // Sin feeds X and Cos feeds Y, so unit 0 sits directly below the centre in screen
                // coordinates, and later units go round counter-clockwise on screen.
                double y1 = eclipsePoint.Y + r * Math.Cos(difAngle * i);//Y坐标
                //类型不一致
                float xV = (float)x1;
                float yV = (float)y1;


                
                rec.MicID += 1;

                rec.row = i;
                // Ring units are numbered by row from 0 with number 0. Matrix units count both row
                // and number from 1.
                rec.number = 0;//注意这里的和前一个的区别

                // The circle point becomes the unit's top-left corner. The corners form the ring
                // around eclipsePoint, and each shape extends right and down from its corner.
                rt = new RectangleF(xV, yV, rec.Width, rec.Height);
                rec.Rectangle = rt;

                rec.ScaleVal = (float)drawArea.drawAreaDoc.Zoom / 100f;
                // History and list each get their own clone, so the undo entry and the live shape
                // are different objects.
                drawArea.AddCommandToHistory(
                    new CommandAdd(rec.Clone(), drawArea.drawAreaDoc.drawing.BoundingBox.Location, drawArea.drawAreaDoc.drawing.BoundingBox.Size));
                //用克隆法,每一次循环都需要重新创建一个对象
                Add(rec.Clone());
            }
        }
        //创建矩阵，首先一个矩阵需要的数据有矩阵开始的点的位置，矩阵的步长以及行列数目确定的矩阵形式
        public void CreateUnitMatrix(Point startPos, int row, int col, int vSpqce, int hSpqce, DrawArea drawArea)
        {

            // Builds a grid of row × col units, numbered row by row, each added to history and
            // list and left selected.
            UnselectAll();
            Point p = startPos;
            DrawRectangle rec = null;
            rec = new DrawRectangle(p.X, p.Y, drawArea);
            rec.Width *= (float)drawArea.drawAreaDoc.Zoom / 100f;
            rec.Height *= (float)drawArea.drawAreaDoc.Zoom / 100f;
            rec.ScaleVal = (float)drawArea.drawAreaDoc.Zoom / 100f;
            rec.MicID = drawArea.drawAreaDoc.GraphicsList.GetMicCount;
            rec.pageid = drawArea.Owner.PageId;
            rec.row = 1;
            rec.number = 1;
            rec.Selected = true;

            RectangleF temprectangle;
            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    // IDs go row by row. With 10 units on the page, a 2 × 3 grid gets 11 to 13 in
                    // row 1 and 14 to 16 in row 2.
                    rec.MicID += 1;
                    rec.row = i + 1;
                    rec.number = j + 1;
                    // X is advanced before the first cell, so column 1 sits one step to the right
                    // of startPos. With width 40 and gap 10, the columns start at +50, +100, and
                    // so on.
                    p.X += System.Convert.ToInt32(rec.Width + hSpqce);
                    //先创建在克隆
                    temprectangle = new RectangleF(p.X, p.Y, rec.Width, rec.Height);
                    rec.Rectangle = temprectangle;
                    rec.ScaleVal = (float)drawArea.drawAreaDoc.Zoom / 100f;
                    drawArea.AddCommandToHistory(
                        new CommandAdd(rec.Clone(), drawArea.drawAreaDoc.drawing.BoundingBox.Location, drawArea.drawAreaDoc.drawing.BoundingBox.Size));
                    //图形克隆方式1
                    Add(rec.Clone());
                    
                }
                // Each row starts again from startPos.X, and Y moves by height plus the vertical
                // gap.
                p.X = startPos.X;
                // With height 30 and vertical gap 5, each row sits 35 below the one before, while
                // the first row stays at startPos.Y.
                p.Y += System.Convert.ToInt32(rec.Height + vSpqce);
            }
        }
        #endregion
        #region 表决器数据处理
        /// <summary>
        /// Copies vote counts into the histograms and pies whose controlType is the current mode,
        /// filtering by page under the new discussion format. On an on-site reset it also copies
        /// the first matching chart's labels into the Common slots.
        /// </summary>
        public void OnUpdeStatis(int one, int two, int three, int four, int five, string curVoteMode, bool is_CurrentRe = false)
        {//投票和评定

            DrawHistogram tmpGhh = new DrawHistogram();
            string disName = Code.DataInfo.BackSendInfo.getInstance().LastDiscussionName;//此处不应该只取最后一个议题的名字，应该根据数据发送的时间顺序确定议题名字，取最新发送的那个议题名字                
            string pagenamestr = "";

            // pagenamestr stays empty unless the last discussion name has the "{id}-{name}" form.
            bool isOldVer = GetIsOldVerAndDiscussionName(curVoteMode, out pagenamestr);

            for (int i = graphicsList.Count - 1; i >= 0; i--)
            {

                // Shapes are picked by their Type string and then cast.
                if (graphicsList[i].Type == "Histogram")
                {
                    tmpGhh = (DrawHistogram)graphicsList[i];
                    // Charts of another vote mode are skipped here, so the return just below is
                    // reached only for a null chart.
                    if (tmpGhh.controlType != curVoteMode)
                        continue;
                    if (tmpGhh == null || tmpGhh.controlType != curVoteMode)
                    {
                        return;
                    }
                    if (tmpGhh != null)
                    {
                        // In sign-in only the first two values are set; the other three keep their
                        // earlier values.
                        if (curVoteMode == "签到")
                        {
                            tmpGhh.one = one;
                            // In sign-in the second value is derived as MaxNum minus the signed-in
                            // count.
                            tmpGhh.two = tmpGhh.MaxNum - one;
                        }
                        else
                        {
                            // Histograms apply the page filter only to non-sign-in data. Pies
                            // apply it to every mode, including sign-in.
                            if (!(isOldVer || pagenamestr == tmpGhh.pagename))
                            {
                                continue;
                            }
                            tmpGhh.one = one;
                            tmpGhh.two = two;
                            tmpGhh.three = three;
                            tmpGhh.four = four;
                            tmpGhh.five = five;
                        }

                    }
                }
            }


            DrawPie pie = new DrawPie();
            for (int i = graphicsList.Count - 1; i >= 0; i--)
            {

                if (graphicsList[i].Type == "Pie")
                {
                    pie = (DrawPie)graphicsList[i];

                    // Pies are filtered by page before the mode check, in every mode.
                    if (!(isOldVer || pagenamestr == pie.pagename))
                        continue;
                    if (pie.controlType != curVoteMode)
                        continue;
                    if (pie == null || pie.controlType != curVoteMode)
                    {
                        return;
                    }
                    if (pie != null)
                    {
                        if (curVoteMode == "签到")
                        {
                            pie.one = one;
                            pie.two = pie.MaxNum - one;
                        }
                        else
                        {
                            pie.one = one;
                            pie.two = two;
                            pie.three = three;
                            pie.four = four;
                            pie.five = five;
                        }
                    }

                }
            }

            #region 另一种类型的赋值方式:  会议当中的现场重置操作单独处理,直接把控件当中的数据拿出来，返回到专家界面上来
            // On an on-site reset, the labels of the first chart on the current page and in the
            // current mode are copied back to the shared slots. Only the first five labels are
            // used.
            if (is_CurrentRe)
            {
                for (int i = graphicsList.Count - 1; i >= 0; i--)
                {
                    // The list is walked from the end, so the highest-index chart that passes the
                    // checks is used.
                    if (graphicsList[i].Type == "Histogram" && graphicsList[i].pagename == pagenamestr)
                    {
                        DrawHistogram draw = (DrawHistogram)graphicsList[i];
                        //不应该包括签到模式
                        if (draw == null || draw.controlType == "签到")
                            continue;
                        //只返回当前会议模式的操作
                        if (draw.controlType != Common.CurrentMode)
                            continue;
                        //对应到界面上的结果
                        for (int j = 0; j < draw.list.Count; j++)
                        {
                            if (j == 0)
                            {
                                Common.OneSignIndicates = draw.list[j].text;
                            }
                            else if (j == 1)
                            {
                                Common.TwoSignIndicates = draw.list[j].text;
                            }
                            else if (j == 2)
                            {
                                Common.ThreeSignIndicates = draw.list[j].text;
                            }
                            else if (j == 3)
                            {
                                Common.FourSignIndicates = draw.list[j].text;
                            }
                            else if (j == 4)
                            {
                                Common.FiveSignIndicates = draw.list[j].text;
                            }
                        }
                        // The loop stops after the first chart that passes the checks.
                        break;
                    }
                    else if (graphicsList[i].Type == "Pie" && graphicsList[i].pagename == pagenamestr)
                    {
                        DrawPie draw = (DrawPie)graphicsList[i];
                        //不应该包括签到模式
                        if (draw == null || draw.controlType == "签到")
                            continue;
                        //只返回当前会议模式的操作
                        if (draw.controlType != Common.CurrentMode)
                            continue;
                        //对应到界面上的结果
                        for (int j = 0; j < draw.list.Count; j++)
                        {
                            if (j == 0)
                            {
                                Common.OneSignIndicates = draw.list[j].text;
                            }
                            else if (j == 1)
                            {
                                Common.TwoSignIndicates = draw.list[j].text;
                            }
                            else if (j == 2)
                            {
                                Common.ThreeSignIndicates = draw.list[j].text;
                            }
                            else if (j == 3)
                            {
                                Common.FourSignIndicates = draw.list[j].text;
                            }
                            else if (j == 4)
                            {
                                Common.FiveSignIndicates = draw.list[j].text;
                            }
                        }
                        break;
                    }
                }

            }

            #endregion
        }
        /// <summary>
        /// Finds the unit with the given MicID, walking from the end, and copies name, position and
        /// sex into it. Only the first match is updated.
        /// </summary>
        public void OnUpdateRectangle(int id, string name, string position, string sex, string oldInfo)//更新主席单元
        {


            #region IsOnlyShow
            DrawRectangle tmpGhh = null;
            for (int i = graphicsList.Count - 1; i >= 0; i--)//update dog name
            {

                if (graphicsList[i].Type == "Rect")
                {
                    tmpGhh = (DrawRectangle)graphicsList[i];
                    if (tmpGhh.MicID == id)
                    {
                        tmpGhh.personName = name;
                        tmpGhh.position = position;
                        tmpGhh.sex = sex;
                        break;
                    }
                }
            }
            #endregion

        }
        /// <summary>
        /// Every meeting-info text whose subType matches idx is updated, not only the first. idx
        /// values other than 0, 1 and 2 change nothing.
        /// </summary>
        public void OnUpdateDynamicMeetingInfo(int idx, string text)//会议信息的动态文本 更新显示，根据ID来取得改变的内容
        {

            #region 会议信息动态文本


            DrawTextDynamic tmpGhh = null;
            for (int i = graphicsList.Count - 1; i >= 0; i--)//update dog name
            {

                if (graphicsList[i].Type == "DynamicText")
                {
                    tmpGhh = (DrawTextDynamic)graphicsList[i];
                    if (tmpGhh.mainType == "会议信息")
                    {
                        if (idx == 0 && tmpGhh.subType == "会议名称")
                        {
                            tmpGhh.text = text;
                        }
                        else if (idx == 1 && tmpGhh.subType == "会议时间")
                        {
                            tmpGhh.text = text;
                        }
                        else if (idx == 2 && tmpGhh.subType == "会议内容")
                        {
                            tmpGhh.text = text;
                        }
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// For example, "7-Budget" updates countdown texts on the page named Budget. A discussion
        /// without a dash updates none.
        /// </summary>
        public void OnUpdateDynamicTextVoteCountdown(string discussion, string text)//投票倒计时的动态文本 更新显示，根据议题来取得改变的内容
        {

            #region 会议信息动态文本


            DrawTextDynamic tmpGhh = null;
            for (int i = graphicsList.Count - 1; i >= 0; i--)//update dog name
            {

                if (graphicsList[i].Type == "DynamicText")
                {
                    tmpGhh = (DrawTextDynamic)graphicsList[i];
                    // The discussion must be "{id}-{name}". The countdown is shown only on texts
                    // whose page is the name part.
                    if (tmpGhh.mainType == "投票表决" && tmpGhh.subType == "投票倒计时" && discussion.Split(new char[] { '-' }).Length > 1 && tmpGhh.pagename == discussion.Split(new char[] { '-' })[1])
                    {
                        tmpGhh.text = text;
                    }
                }
            }
            #endregion
        }
        private bool GetIsOldVerAndDiscussionName(string curVoteMode, out string pageName)
        {
            // pageName is empty whenever the result is true.
            pageName = "";
            // Sign-in is always treated as old format, so charts and texts are not filtered by
            // page.
            if (curVoteMode == "签到")
            {
                return true;
            }
            else
            {
                //新版本的数据服务器发送过来的议题名字
                //{议题id}-{议题名字}
                //如果没有议题的名字，说明为老版本
                string disName = Code.DataInfo.BackSendInfo.getInstance().LastDiscussionName;
                // New-format names look like "{id}-{name}", and the page name is the part after
                // the first dash. IndexOf > 0 means a leading dash, or no dash at all, counts as
                // the old format. A name with more dashes keeps only the second segment.
                if (disName != null && disName != "" && disName.IndexOf("-") > 0)
                {
                    // For example, "12-Budget" gives "Budget".
                    pageName = disName.Split(new char[] { '-' })[1];
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Fills dynamic texts with counts and percentages for the current mode. In sign-in it then
        /// also updates the shared quorum message.
        /// </summary>
        public void OnUpdeDynamicText(int one, int two, int three, int four, int five, string curVoteMode, int people)//刷新表决器的结果
        {//投票和评定
            // The people argument is always replaced. Outside sign-in it is the signed-in count or
            // the total, depending on is_SignBeforeForm. In sign-in it is mNumToSign.
            if (Common.CurrentMode != "签到")//动态文本只在会议模式下显示
            {
                if (Common.is_SignBeforeForm)
                {
                    people = Common.SignedNum;
                }
                else
                {
                    people = Common.TotalPeople;
                }
            }
            else
            {
                people = Common.mNumToSign;
            }
            DrawTextDynamic tmpGhh = null;
            string pageName = "";

            bool isOldVer = GetIsOldVerAndDiscussionName(curVoteMode, out pageName);
            for (int i = graphicsList.Count - 1; i >= 0; i--)
            {
                if (graphicsList[i].Type == "DynamicText")
                {
                    tmpGhh = (DrawTextDynamic)graphicsList[i];
                    // A text is kept if it matches the vote mode, is a statistics text, or is the
                    // quorum text. The && binds tighter than ||, so the last two pass whatever the
                    // mode.
                    if (tmpGhh == null || tmpGhh.mainType != curVoteMode && tmpGhh.mainType != "统计" && tmpGhh.subType != "签到结果显示1")
                    {
                        continue;
                    }


                    if (curVoteMode == "签到")
                    {
                        int no = 0;
                        float precent = 0f;
                        // no is the number of people not signed in. It drops below 1 when everyone
                        // has signed in, or more than the head count.
                        no = people - one;
                        if (tmpGhh.subType == "已签到数")
                            tmpGhh.text = one.ToString();
                        else if (tmpGhh.subType =="已签到百分比")
                        {
                            // For example, 30 sign-ins of 40 gives 75, shown as "75%".
                            precent = (float)one / (float)people * 100;
                            tmpGhh.text = ResultExact(precent,people) + "%";
                            // More sign-ins than people would show over 100%, so it is shown as
                            // 100%.
                            if (one > people)
                            {
                                tmpGhh.text = "100%";
                            }
                        }
                        else if (tmpGhh.subType == "签到结果显示1")
                        {
                            precent = (float)one / (float)people * 100;
                            string val = ResultExact(precent, people);
                            // The quorum check compares the rounded percentage string against
                            // ConformToLegalConstant, so rounding can move a borderline value
                            // across the limit.
                            if (float.Parse(val) < Common.ConformToLegalConstant)
                            {
                                tmpGhh.TipText = LanguageHelper.get("resx_Not_in_compliance_with_the_law");//未达法定人数
                            }
                            else
                            {
                                tmpGhh.TipText = LanguageHelper.get("resx_Statutory");//达到法定人数
                            }
                        }
                        else if (tmpGhh.subType == "未签到数")
                        {
                            tmpGhh.text = (people - one) + "";
                            // When sign-ins reach or pass the head count, the text shows 0 instead
                            // of a negative number.
                            if (no < 1)
                            {
                                tmpGhh.text = "0";
                            }
                        }
                        else if (tmpGhh.subType == "未签到百分比")
                        {
                            precent = (float)(people - one) / (float)people * 100;
                            tmpGhh.text = ResultExact(precent, people) + "%";
                            if (no < 1)
                            {
                                tmpGhh.text = "0%";
                            }
                        }
                    }
                    else
                    {
                        int no = 0;
                        // With the new server format, only texts on the page named by the current
                        // discussion are updated.
                        if (!isOldVer && tmpGhh.pagename != pageName)
                        {
                            continue;
                        }
                        float precent = 0f;
                        //绝对数量的赋值
                        switch (tmpGhh.subType)
                        {
                            // Vote, election and rating subtypes share slots: the first option
                            // maps to one, the second to two, and so on.
                            case "赞成票数":
                            case "第一人选数":
                            case "第一级":
                                tmpGhh.text = one.ToString();
                                break;
                            case "弃权票数":
                            case "第二人选数":
                            case "第二级":
                                tmpGhh.text = two.ToString();
                                break;
                            case "反对票数":
                            case "第三人选数":
                            case "第三级":
                                tmpGhh.text = three.ToString();
                                break;
                            case "第四人选数":
                            case "第四级":
                                tmpGhh.text = four.ToString();
                                break;
                            case "第五人选数":
                            case "第五级":
                                tmpGhh.text = five.ToString();
                                break;
                            case "已表决数":
                                no = one + two + three + four + five;
                                // Vote counts include weights, so the weight sum is taken off to
                                // get the number of people who voted. For example, counts
                                // 5+3+0+0+0 with weights 2 give 6.
                                no -= Common.One_weight + Common.Two_weight + Common.Three_weight + Common.Four_weight + Common.Five_weight;
                                tmpGhh.text = no.ToString();
                                break;
                            case "未表决数":
                                no = one + two + three + four + five;
                                no -= Common.One_weight + Common.Two_weight + Common.Three_weight + Common.Four_weight + Common.Five_weight;
                                // The count of people who have not voted is the head count minus
                                // the unweighted voters.
                                no = people - no;
                                tmpGhh.text = no.ToString();
                                break;
                            default:
                                break;
                        }
                        //计算百分比
                        switch (tmpGhh.subType)
                        {
                            case "赞成百分比":
                            case "第一人选百分比":
                            // Rating subtypes such as "第一级" appear in both switches, so the
                            // percentage set here replaces the count set above.
                            case "第一级":
                                // For example, 12 of 40 is 30, and ResultExact returns "30"
                                // because whole-number rounding is already within 1/40.
                                precent = (float)one / (float)people * 100;
                                tmpGhh.text = ResultExact(precent,people) + "%";
                                break;
                            case "弃权百分比":
                            case "第二人选百分比":
                            case "第二级":
                                precent = (float)two / (float)people * 100;
                                tmpGhh.text = ResultExact(precent, people) + "%";                                
                                break;
                            case "反对百分比":
                            case "第三人选百分比":
                            case "第三级":
                                precent = (float)three / (float)people * 100;
                                tmpGhh.text = ResultExact(precent, people) + "%";
                                break;
                            case "第四人选百分比":
                            case "第四级":
                                precent = (float)four / (float)people * 100;
                                tmpGhh.text = ResultExact(precent, people) + "%";
                                break;
                            case "第五人选百分比":
                            case "第五级":
                                precent = (float)five / (float)people * 100;
                                tmpGhh.text = ResultExact(precent, people) + "%";
                                break;
                            case "已表决百分比":
                                no = one + two + three + four + five;
                                no -= Common.One_weight + Common.Two_weight + Common.Three_weight + Common.Four_weight + Common.Five_weight;
                                precent = (float)no / (float)people * 100;
                                tmpGhh.text = ResultExact(precent, people) + "%";
                                break;
                            case "未表决百分比":
                                no = one + two + three + four + five;
                                no -= Common.One_weight + Common.Two_weight + Common.Three_weight + Common.Four_weight + Common.Five_weight;
                                no = people - no;
                                precent = (float)no / (float)people * 100;
                                tmpGhh.text = ResultExact(precent, people) + "%";
                                break;
                            default:
                                break;
                        }
                    }
                }
                
                //下面这一步是重复
                if (curVoteMode == "签到")
                {
                    //达成法定人数的百分比
                    float precent = (float)one / (float)people * 100;
                    // This block sits inside the list loop but outside the DynamicText check. In
                    // sign-in it runs once per shape and writes the same message each time.
                    string val = ResultExact(precent, people);
                    if (float.Parse(val) < Common.ConformToLegalConstant)
                    {
                        Common.ComplianceWithTheLaw = LanguageHelper.get("resx_Not_in_compliance_with_the_law");
                    }
                    else
                    {
                        Common.ComplianceWithTheLaw = LanguageHelper.get("resx_Statutory");
                    }
                }
            }
        }

        /// <summary>
        /// 将百分比的结果四舍五入，调整为精确到小数点后不同位置的准确模式
        /// </summary>
        /// <param name="percent"></param>
        /// <param name="people"></param>
        /// <returns></returns>
        private string ResultExact(float percent, int people)
        {
            // Rounds the percentage to 0, 1, 2 or 3 decimals and takes the first whose rounding
            // error is below 1/people. With 40 people the limit is 0.025. For 33.333, 33 (error
            // 0.333) and 33.3 (error 0.033) are rejected, and 33.33 (error 0.003) is accepted.
            double _re = 0;
            int i = 1;
            do
            {
                switch (i)
                {
                    case 1:
                        _re = Math.Round(percent, 0);
                        break;
                    case 2:
                        _re = Math.Round(percent, 1);
                        break;
                    case 3:
                        _re = Math.Round(percent, 2);
                        break;
                    case 4:
                        _re = Math.Round(percent, 3);
                        break;
                    default:
                        break;
                }
                // The fourth try, three decimals, ends the loop whatever the error.
                if (i == 4)
                {
                    break;
                }
                ++i;
            } while (1.0 / people <= Math.Abs((_re - percent))); //极左极右不重合
            // The result is formatted with the current culture, and callers parse it back with
            // float.Parse under the same culture.
            return _re + "";
        }


        /// <summary>
        /// 刷新表决器的结果 针对签到，修改string类型为int
        /// </summary>
        /// <param name="one"></param>
        /// <param name="two"></param>
        /// <param name="three"></param>
        /// <param name="four"></param>
        /// <param name="five"></param>
        /// <param name="curVoteMode"></param>
        public void OnUpdeDynamicText2(int one, int two, int three, int four, int five, string curVoteMode)
        {//签到
            // Rewrites dynamic texts through qualificatory2 instead of setting them outright, and
            // uses each text's own totalPeople for the remaining counts.
            DrawTextDynamic tmpGhh = null;

            string pageName = "";

            bool isOldVer = GetIsOldVerAndDiscussionName(curVoteMode, out pageName);
            for (int i = graphicsList.Count - 1; i >= 0; i--)
            {
                if (graphicsList[i].Type == "DynamicText")
                {
                    tmpGhh = (DrawTextDynamic)graphicsList[i];
                    // Unlike OnUpdeDynamicText, only texts whose mainType equals the mode are
                    // touched.
                    if (tmpGhh == null || tmpGhh.mainType != curVoteMode)
                    {
                        continue;
                    }
                    if (curVoteMode == "签到")
                    {
                        int no = 0;
                        // Units not signed in are counted from the text's own totalPeople, not the
                        // shared counts.
                        no = tmpGhh.totalPeople - one;
                        // "已签到" texts get the signed-in count, and every other sign-in text gets
                        // the remainder.
                        if (tmpGhh.subType == "已签到")
                            tmpGhh.text = qualificatory2(tmpGhh.text, one);
                        else
                            tmpGhh.text = qualificatory2(tmpGhh.text, no);
                    }
                    else
                    {
                        int no = 0;

                        if (!isOldVer && tmpGhh.pagename != pageName)
                        {
                            continue;
                        }
                        switch (tmpGhh.subType)
                        {
                            case "赞成":
                            case "第一人选":
                            case "第一级":
                                tmpGhh.text = qualificatory2(tmpGhh.text, one);
                                break;
                            case "弃权":
                            case "第二人选":
                            case "第二级":
                                tmpGhh.text = qualificatory2(tmpGhh.text, two);
                                break;
                            case "反对":
                            case "第三人选":
                            case "第三级":
                                tmpGhh.text = qualificatory2(tmpGhh.text, three);
                                break;
                            case "第四人选":
                            case "第四级":
                                tmpGhh.text = qualificatory2(tmpGhh.text, four);
                                break;
                            case "第五人选":
                            case "第五级":
                                tmpGhh.text = qualificatory2(tmpGhh.text, five);
                                break;
                            case "已表决":
                                no = one + two + three + four + five;
                                no -= Common.One_weight + Common.Two_weight + Common.Three_weight + Common.Four_weight + Common.Five_weight;
                                break;
                            case "未表决":
                                no = one + two + three + four + five;
                                no -= Common.One_weight + Common.Two_weight + Common.Three_weight + Common.Four_weight + Common.Five_weight;
                                no = tmpGhh.totalPeople - no;

                                tmpGhh.text = qualificatory2(tmpGhh.text, no);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        //动态文本的更新的数据处理
        public string qualificatory(string dyText, int result)
        {
            // This keeps everything up to and including the last ':' and appends the number. With
            // no colon, LastIndexOf gives -1, so only the number is left.
            dyText = dyText.Substring(0, dyText.LastIndexOf(":") + 1) + result;

            // For example, "Votes:12" with result 15 gives "Votes:15".
            return dyText;
        }

        public string qualificatory2(string dyText, int result)
        {
            // This removes every occurrence of result, result+1 and result-1 written as text. For
            // example, "Yes 5" with result 5 becomes "Yes ".
            dyText = dyText.Replace(result + "", "").Replace((result + 1) + "", "").Replace((result - 1) + "", "");

            // Replacements match anywhere in the text. With result 5, the digits 4, 5 and 6 are
            // removed even inside longer numbers, so "Row 15" becomes "Row 1".
            return dyText;
        }

        public void OnSendPicture(Bitmap image)//把图片分配给每一个表决单元
        {

            // Every DrawRectangleBase gets a copy, whatever its page or subtype.
            foreach (DrawObject o in graphicsList)
            {
                if (o is DrawRectangleBase)
                {
                    DrawRectangleBase r = (DrawRectangleBase)o;
                    // Each unit gets its own copy, so disposing one does not affect the others.
                    r.photo = new Bitmap(image);
                }
            }
        }

        private int findkey(int micID)
        {
            // Stays -1 unless a shape with the ID is found.
            int key = -1;
            bool isfind = false;
            // This guesses the position from the ID, on the idea that units were added in ID order
            // at index 0, so ID n sits near Count - n. For example, with 50 shapes, ID 10 is
            // looked for first at index 40. If the guess misses, the search walks away from it in
            // the direction the IDs point, then the other way.
            int flagindex = graphicsList.Count - micID;
            // A guessed index of 0 or less, or past the end, falls back to a plain scan from the
            // start. The method returns -1 when no shape has the ID.
            if (flagindex > 0 && flagindex < graphicsList.Count)
            {
                if (graphicsList[flagindex].MicID == micID)
                {
                    key = flagindex;
                    isfind = true;
                }
                else if (graphicsList[flagindex].MicID > micID)
                {
                    for (int i = flagindex; i < graphicsList.Count; i++)
                    {
                        if (graphicsList[i].MicID == micID)
                        {
                            key = i;
                            isfind = true;
                            break;
                        }
                    }
                    if (!isfind)
                    {
                        for (int i = flagindex; i >= 0; i--)
                        {
                            if (graphicsList[i].MicID == micID)
                            {
                                key = i;
                                isfind = true;
                                break;
                            }
                        }
                    }
                }
                else if (graphicsList[flagindex].MicID < micID)
                {
                    for (int i = flagindex; i >= 0; i--)
                    {
                        if (graphicsList[i].MicID == micID)
                        {
                            key = i;
                            isfind = true;
                            break;
                        }
                    }
                    if (!isfind)
                    {
                        for (int i = flagindex; i < graphicsList.Count; i++)
                        {
                            if (graphicsList[i].MicID == micID)
                            {
                                key = i;
                                isfind = true;
                                break;
                            }
                        }
                    }

                }
            }
            else
            {
                //顺序查找
                for (int i = 0; i < graphicsList.Count; i++)
                {
                    if (graphicsList[i].MicID == micID)
                    {
                        key = i;
                        isfind = true;
                        break;
                    }
                }
            }

            // The index returned can belong to any shape type with that MicID, not only a unit.
            return key;
        }

        /// <summary>
        /// hex must have at least eight characters, or Substring throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void UpdateUnitState(string hex, string curVoteMode)
        {

            // Characters 4 and 6-7 form a three-hex-digit unit ID, and character 5 is the ticket
            // type. For example "....1302" gives ID "102" hex = 258 and type "3".
            string type = hex.Substring(5, 1);
            string str = hex.Substring(4, 1) +
                            hex.Substring(6, 2);
            int micId = Convert.ToInt32
                        (str, 16);
            // The hex path always passes true for the sign flag.
            UpdateUnitState(micId, type, curVoteMode, true);
        }

        public void UpdateUnitState(int micID, string ticketType, string curVoteMode, bool isSign = true)
        {
            // ID 0 is never a unit, so it is ignored before the lookup.
            if (micID == 0)
            {
                return;
            }
            DrawRectangle tmpRt = null;
            //首项排序
            micID = findkey(micID);
            // From here on, micID holds the list index, not the unit ID.
            if (micID == -1)
            {
                return;
            }
            tmpRt = (DrawRectangle)this.graphicsList[micID];
            // enforce is set before the mode switch, so an ignored ticket type or mode still marks
            // the unit for redraw.
            tmpRt.enforce = true;
            switch (curVoteMode)//根据命令类型改变表决结果的表示
            {
                case "签到":
                    // In sign-in mode only type "3" counts, and it is stored as ticket "1".
                    // endOfSign reads ticket "1" as signed in.
                    if (ticketType == "3")
                    {
                        tmpRt.IsSign = isSign;
                        tmpRt.ticket = "1";
                    }
                    break;
                case "投票":
                    // Voting accepts types 1 to 3. Any other type leaves the earlier ticket in
                    // place.
                    if (ticketType == "1")
                    {
                        tmpRt.ticket = "1";
                    }
                    else if (ticketType == "2")
                    {
                        tmpRt.ticket = "2";
                    }
                    else if (ticketType == "3")
                    {
                        tmpRt.ticket = "3";
                    }
                    break;
                case "选举":
                    // Election, like rating below, accepts types 1 to 5.
                    if (ticketType == "1")
                    {
                        tmpRt.ticket = "1";
                    }
                    else if (ticketType == "2")
                    {
                        tmpRt.ticket = "2";
                    }
                    else if (ticketType == "3")
                    {
                        tmpRt.ticket = "3";
                    }
                    else if (ticketType == "4")
                    {
                        tmpRt.ticket = "4";
                    }
                    else if (ticketType == "5")
                    {
                        tmpRt.ticket = "5";
                    }
                    break;
                case "评级":
                    if (ticketType == "1")
                    {
                        tmpRt.ticket = "1";
                    }
                    else if (ticketType == "2")
                    {
                        tmpRt.ticket = "2";
                    }
                    else if (ticketType == "3")
                    {
                        tmpRt.ticket = "3";
                    }
                    else if (ticketType == "4")
                    {
                        tmpRt.ticket = "4";
                    }
                    else if (ticketType == "5")
                    {
                        tmpRt.ticket = "5";
                    }
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Every unit starts the vote with ticket "no", which endOfVote reports as not voted, and
        /// is marked for redraw.
        /// </summary>
        public void StartVote()//开始投票，主席单元的表决信息全部变为no
        {
            foreach (DrawObject o in graphicsList)
            {
                if (o is DrawRectangle)
                {
                    DrawRectangle r = (DrawRectangle)o;
                    r.ticket = "no";
                    r.enforce = true;
                }
            }
        }

        /// <summary>
        /// The image is chosen in this order: the talking image when the microphone is open, the
        /// online image when isbreakdown is false, and the plain microphone image when it is true
        /// or null.
        /// </summary>
        public void EndVoteChangeImage()
        {
            DrawRectangle tmpRt = null;
            foreach (DrawObject o in graphicsList)
            {
                if (o is DrawRectangle)
                {
                    tmpRt = (DrawRectangle)o;
                    if (tmpRt.OpenMic)
                        tmpRt.image = ImagePath.talkImagePath;//图片为空不好看，重新放一张图片
                    else
                    if (tmpRt.isbreakdown == false)
                    {
                        tmpRt.image = ImagePath.onlineMicImagePath;
                    }
                    else
                        tmpRt.image = ImagePath.micImagePath;
                }

            }
        }

        //结束投票，通知Host结束投票
        public void checkVoteResult()
        {
            // Every host on the page is told, not just the first.
            foreach (DrawObject o in graphicsList)
            {
                if (o is DrawHost)
                {
                    DrawHost host = (DrawHost)o;
                    host.EndVote();

                }
            }
        }

        /// <summary>
        /// Builds a three-column table of unit ID, name and result for every unit on the page.
        /// Tickets are translated by mode, and vote bans from ListUnitPermissions are applied.
        /// </summary>
        public DataTable endOfVote(string curVoteMode)
        {//后端的数据处理模块
            DigSqlite sqlite = new DigSqlite();

            // Each row is unit ID, name (or the anonymous label) and result text.
            object[] o = new object[3];
            var dbtable = new DataTable();
            dbtable.Columns.Add("ONE", typeof(int));
            dbtable.Columns.Add("TWO");
            dbtable.Columns.Add("THREE");



            DrawRectangle tmpRt = null;
            string dateTime = DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss");
            foreach (DrawObject o0 in graphicsList)
            {
                if (o0 is DrawHost)
                {

                    DrawHost host = (DrawHost)o0;
                    // Only voting mode tells the first host to quit. The loop stops at the first
                    // host either way.
                    if (curVoteMode == "投票")
                    {
                        host.QuitVote();
                    }
                    break;
                }
            }

            foreach (DrawObject o1 in graphicsList)
            {
                if (o1 is DrawRectangle)
                {
                    // A new array for each unit keeps the rows from sharing values.
                    o = new object[3];
                    tmpRt = (DrawRectangle)o1;


                    //无记名问题，根据后台配置的东西决定显示
                    if (Common.WhetherToRegister)
                    {
                        // o[0] is the MicID in both branches; only the name column depends on
                        // WhetherToRegister.
                        o[0] = tmpRt.MicID;
                        o[1] = tmpRt.personName;
                    }
                    else
                    {
                        o[0] = tmpRt.MicID;
                        o[1] = "不记名";
                    }
                    if (curVoteMode == "投票")
                    {
                        // A ticket outside these cases, such as "null" after ClearVoteInfo, leaves
                        // o[2] null, so the row's result cell is empty.
                        switch (tmpRt.ticket)
                        {
                            case "1":
                                o[2] = "赞成";
                                break;
                            case "2":
                                o[2] = "弃权";
                                break;
                            case "3":
                                o[2] = "反对";
                                break;
                            case "no":
                                o[2] = "未表决";
                                break;
                            default:
                                break;
                        }
                    }
                    else if (curVoteMode == "选举")
                    {
                        switch (tmpRt.ticket)
                        {
                            case "1":
                                o[2] = "第一候选人";
                                break;
                            case "2":
                                o[2] = "第二候选人";
                                break;
                            case "3":
                                o[2] = "第三候选人";
                                break;
                            case "4":
                                o[2] = "第四候选人";
                                break;
                            case "5":
                                o[2] = "第五候选人";
                                break;
                            case "no":
                                o[2] = "未表决";
                                break;
                            default:
                                break;
                        }
                    }
                    else if (curVoteMode == "评级")
                    {
                        switch (tmpRt.ticket)
                        {
                            case "1":
                                o[2] = "第一级";
                                break;
                            case "2":
                                o[2] = "第二级";
                                break;
                            case "3":
                                o[2] = "第三级";
                                break;
                            case "4":
                                o[2] = "第四级";
                                break;
                            case "5":
                                o[2] = "第五级";
                                break;
                            case "no":
                                o[2] = "未表决";
                                break;
                            default:
                                break;
                        }
                    }

                    // A unit with voting disabled is reported as banned whatever ticket it holds.
                    // The loop stops at the first matching entry that is not disabled.
                    foreach (var item in Common.ListUnitPermissions)
                    {
                        if (tmpRt.MicID == item.Unit_ID)
                        {
                            if (item.Unit_DisableVote == "1")
                            {
                                o[2] = "禁止投票";
                            }
                            else
                            {
                                break;
                            }
                        }
                    }

                    // Rows are added in list order, front first.
                    dbtable.Rows.Add(o);
                }
            }
            return dbtable;
        }

        /// <summary>
        /// Every host on the page is switched to sign-in mode.
        /// </summary>
        public void entersign()
        {
            foreach (DrawObject o in graphicsList)
            {
                if (o is DrawHost)
                {
                    DrawHost host = (DrawHost)o;
                    host.SignMode();
                }
            }
        }

        /// <summary>
        /// Only traces the two IDs.
        /// </summary>
        public void SingleChangeImage(int oldId, int Id)
        {
            Trace.WriteLine(oldId + "," + Id);

        }

        /// <summary>
        /// When the ID really changes, both units get fresh details from the database and static
        /// texts holding the names are removed. Otherwise only the new ID is refreshed.
        /// </summary>
        public void SingChangeMicId(int newId, int oldId, string cuinfo)
        {
            if (newId != oldId)
            {

                string[] newInfo = getNameAndPosition(newId);
                string[] oldInfo = getNameAndPosition(oldId);
                // Each ID is refreshed from its own record, which may be empty.
                OnUpdateRectangle(newId, newInfo[0], newInfo[1], newInfo[2]
                    , "");
                OnUpdateRectangle(oldId, oldInfo[0], oldInfo[1], oldInfo[2]
                    , "");

                // If the old ID has no person, one static text equal to the new name is removed.
                if (oldInfo[0] == "")
                {
                    foreach (DrawObject draw in graphicsList)
                    {
                        if (draw is DrawTextDynamic)
                        {

                        }
                        else
                        {
                            DrawText text = draw as DrawText;
                            if (text != null)
                            {
                                if (text.text == newInfo[0])
                                {
                                    // Each removal inside foreach is followed at once by break, so
                                    // the enumerator is not used again on the changed list.
                                    graphicsList.Remove(draw);
                                    break;
                                }
                            }
                        }
                    }
                }

                // Runs only when both IDs have a person.
                if (newInfo[0] != "" && oldInfo[0] != "")
                {
                    bool one = true;
                    bool two = true;
                    bool Isaddedornot = false;//本轮是否删除了文本


                    // The loop removes one text for the new name and one for the old name per
                    // pass. It stops after a pass that removes nothing.
                    while (one || two)
                    {
                        // Reset on each pass. A pass that removes nothing ends the loop below.
                        Isaddedornot = false;
                        foreach (DrawObject draw in graphicsList)
                        {
                            if (draw is DrawTextDynamic)
                            {

                            }
                            else
                            {
                                DrawText text = draw as DrawText;
                                if (text != null)
                                {
                                    if (text.text == newInfo[0])
                                    {
                                        graphicsList.Remove(draw);
                                        one = false;
                                        Isaddedornot = true;
                                        break;
                                    }
                                    // one ends a pass false only when that pass removed a text
                                    // with the new name.
                                    one = true;
                                }
                            }
                        }
                        foreach (DrawObject draw in graphicsList)
                        {
                            if (draw is DrawTextDynamic)
                            {

                            }
                            else
                            {
                                DrawText text = draw as DrawText;
                                if (text != null)
                                {
                                    if (text.text == oldInfo[0])
                                    {
                                        graphicsList.Remove(draw);
                                        two = false;
                                        Isaddedornot = true;
                                        break;
                                    }
                                    two = true;
                                }
                            }
                        }
                        if (!Isaddedornot)
                        {
                            break;
                        }
                    }
                }
                //删除与当前信息相同的静态文本
                graphicsList.RemoveAll(item =>
                {
                    var dt = item as DrawText;
                    // A null cuinfo matches no text, so nothing is removed.
                    if (dt != null && dt.text != null && dt.text.Equals(cuinfo))
                    {
                        return true;
                    }
                    return false;
                });
            }
            else
            {
                // With equal IDs only the unit's details are refreshed, and no text is removed.
                string[] newInfo = getNameAndPosition(newId);
                OnUpdateRectangle(newId, newInfo[0], newInfo[1], newInfo[2]
                    , "");
            }
        }

        /// <summary>
        /// 根据主席单元的ID获取姓名和职位
        /// </summary>
        /// <param name="micId"></param>
        /// <returns></returns>
        private string[] getNameAndPosition(int micId)
        {
            // All three entries start empty, so a missing meeting or record gives three empty
            // strings.
            string[] info = new string[3];
            info[0] = "";
            info[1] = "";
            info[2] = "";

            if (m_RootNodeSingle.CurMeet != null)
            {
                // The query is built by string concatenation. micId is an int, so only digits go
                // into it.
                string sql = "select * from TB_PERSON_INFO WHERE id='" + micId + "'";
                if (m_RootNodeSingle.CurMeet == null) return info;
                // Only the first returned row is read.
                DataTable dbTable = this.m_RootNodeSingle.CurMeet.Sqlite.GetDataTable(sql);
                if (dbTable.Rows.Count > 0)
                {
                    // Column 9 holds the position and column 2 the name. Missing values stay
                    // empty.
                    string position = dbTable.Rows[0][9].ToString();
                    //每行的9号包括了位置信息
                    string name = dbTable.Rows[0][2].ToString();
                    // Sex is read by column name; name and position are read by position.
                    string sex = dbTable.Rows[0]["sex"].ToString();
                    if (name == "")
                    {
                        name = "";
                    }
                    if (position == "")
                    {
                        position = "";
                    }
                    if (sex == "")
                    {
                        sex = "";
                    }
                    info[0] = name;
                    info[1] = position;
                    info[2] = sex;
                }
            }
            return info;

        }

        /// <summary>
        /// Builds the sign-in table of unit ID, name and status for every unit, and ends sign-in on
        /// every host along the way.
        /// </summary>
        public DataTable endOfSign()
        {
            object[] o = new object[3];
            var dbtable = new DataTable();
            dbtable.Columns.Add("ONE", typeof(int));
            dbtable.Columns.Add("TWO");
            dbtable.Columns.Add("THREE");

            foreach (DrawObject o0 in graphicsList)
            {
                if (o0 is DrawHost)
                {
                    DrawHost host = (DrawHost)o0;


                    // QuitSign goes to every host, unlike endOfVote, which stops at the first.
                    host.QuitSign();
                }
                if (o0 is DrawRectangle)
                {
                    DrawRectangle tmpRt = null;
                    o = new object[3];
                    tmpRt = (DrawRectangle)o0;

                    // Ending sign-in also clears every unit's sign flag.
                    tmpRt.IsSign = false;
                    o[0] = tmpRt.MicID;
                    o[1] = tmpRt.personName;

                    // Ticket "1", written by UpdateUnitState in sign-in mode, means signed in. Any
                    // other ticket counts as not signed in.
                    switch (tmpRt.ticket)
                    {
                        case "1":
                            o[2] = "已签到";
                            break;
                        default:
                            o[2] = "未签到";
                            // Units not signed in are reported as banned if their sign-in
                            // permission is disabled.
                            foreach (var item in Common.ListUnitPermissions)
                            {
                                if (tmpRt.MicID == item.Unit_ID)
                                {
                                    if (item.Unit_DisableSignIn == "1")
                                    {
                                        o[2] = "禁止签到";
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                            break;

                    }
                    dbtable.Rows.Add(o);
                }
            }
            return dbtable;
        }

        /// <summary>
        /// Every unit is marked for redraw with its microphone shown closed.
        /// </summary>
        public void ChangImage()
        {//更新每一个图片单位的表决之前的状态
            foreach (DrawObject o in graphicsList)
            {
                if (o is DrawRectangle)
                {
                    DrawRectangle dr = (DrawRectangle)o;
                    dr.enforce = true;
                    dr.OpenMic = false;
                }
            }
        }

        /// <summary>
        /// Hosts are switched to vote mode only in voting. Every unit is marked for redraw in every
        /// mode.
        /// </summary>
        public void VotingOrSigning(string curVoteMode)
        { //投票模式下通知Host进入投票模式，并刷新主席单元
            DrawRectangle tmpRt = null;
            foreach (DrawObject o in graphicsList)
            {
                if (curVoteMode == "投票")
                {

                    if (o is DrawHost)
                    {
                        DrawHost host = (DrawHost)o;
                        host.VoteMode();
                    }
                }


                if (o is DrawRectangle)
                {
                    tmpRt = (DrawRectangle)o;
                    tmpRt.enforce = true;
                }
            }
        }

        /// <summary>
        /// The ip argument is overwritten with each host's own address before use.
        /// </summary>
        public void HostConnect(string ip)
        {//Web端没有Host的情况
            foreach (DrawObject o in graphicsList)
            {
                if (o is DrawHost)
                {
                    DrawHost host = (DrawHost)o;

                    ip = host.ip;

                    // The loop stops at the first host with no IP or an invalid IP, so later hosts
                    // are not connected.
                    if (string.IsNullOrEmpty(ip))
                    {//不用去尝试连接一个不存在的IP
                        return;
                    }

                    if (!ObjectType.IsIpadress(ip))
                    {
                        return;
                    }
                    // The configuration is sent before the connection is opened.
                    host.SendHostConfigure();
                    host.DigConnect(ip);
                    // The state is Connecting here; success is reported elsewhere.
                    host.ConState = DrawHost.ConnectState.Connecting;//连接成功之后再设置状态

                }
            }
        }

        /// <summary>
        /// Returns the hosts in list order, front first.
        /// </summary>
        public List<DrawHost> GetHostList()
        {
            List<DrawHost> dds = new List<DrawHost>();
            foreach (DrawObject o in graphicsList)
            {
                if (o is DrawHost)
                {
                    DrawHost host = (DrawHost)o;

                    dds.Add(host);

                }
            }
            return dds;


        }

        public List<DrawVolume> GetVolumeList()
        {
            List<DrawVolume> dds = new List<DrawVolume>();
            foreach (DrawObject o in graphicsList)
            {
                if (o is DrawVolume)
                {
                    DrawVolume Volume = (DrawVolume)o;

                    dds.Add(Volume);

                }
            }
            return dds;
        }

        /// <summary>
        /// Returns every volume control whose ip equals the argument exactly.
        /// </summary>
        public List<DrawVolume> GetVolumeByIp(string ip)
        {
            List<DrawVolume> dds = new List<DrawVolume>();
            foreach (DrawObject o in graphicsList)
            {
                if (o is DrawVolume)
                {
                    DrawVolume Volume = (DrawVolume)o;

                    if (Volume != null && Volume.ip == ip)
                    {
                        dds.Add(Volume);
                    }

                }
            }
            return dds;
        }

        /// <summary>
        /// The result is true if any host lacks either flag. It is false when every host has both
        /// flags set or there is no host.
        /// </summary>
        public bool CurMeetHostMode(string mode)
        {
            bool val = false;
            foreach (DrawObject o in graphicsList)
            {
                if (o is DrawHost)
                {
                    DrawHost host = (DrawHost)o;
                    // This returns true as soon as any host has not started sign-in or not started
                    // voting.
                    if (host.Bstartsign == false || host.Bstart == false)
                    {
                        val = true;
                        return val;
                    }
                }
            }
            return false;

        }

        /// <summary>
        /// Returns true as soon as a non-projection button has IsStart false, and false when none
        /// does.
        /// </summary>
        public bool AllButtonState()
        {
            foreach (DrawObject o in graphicsList)
            {
                if (o is DrawButton)
                {
                    DrawButton dr = (DrawButton)o;
                    // Projection buttons are left out of the check.
                    if (dr.code1 == "投影")//不根据其它控件禁止而禁止
                    {

                    }
                    else                    
                    if (dr.IsStart == false)//开始投影的旧值
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same hex layout as UpdateUnitState: the ID comes from characters 4 and 6-7 and
        /// the event from character 5. "0" starts a water request and "1" cancels it, each sent to
        /// all clients when a meeting is open. Other values only mark the unit for redraw.
        /// </summary>
        public void waterApply(string hex)
        {
            string type = hex.Substring(5, 1);
            string str = hex.Substring(4, 1) +
                            hex.Substring(6, 2);
            int micId = Convert.ToInt32
                        (str, 16);
            foreach (DrawObject o in graphicsList)
            {
                if (o is DrawRectangle && o.MicID == micId)
                {
                    DrawRectangle rt = (DrawRectangle)o;
                    if (hex.Substring(5, 1) == "0")
                    {
                        rt.callwater = true;
                        if (m_RootNodeSingle.CurMeet != null)
                        {
                            m_RootNodeSingle.CurMeet.SendAll(NetCommunicate.ProtocolAssembly.ApplyWaterSuccess(micId));
                        }
                    }
                    else if (hex.Substring(5, 1) == "1")
                    {
                        rt.callwater = false;
                        if (m_RootNodeSingle.CurMeet != null)
                        {
                            m_RootNodeSingle.CurMeet.SendAll(NetCommunicate.ProtocolAssembly.ApplyWaterCancel(micId));
                        }
                    }
                    rt.enforce = true;
                    // Only the first unit with the ID is handled.
                    break;

                }
            }
        }


        /// <summary>
        /// Counts DrawRectangle instances. GetMicCount counts by the "Rect" Type string instead.
        /// </summary>
        public int getmicnum()
        {
            int num = 0;
            foreach (DrawObject item in graphicsList)
            {
                if (item is DrawRectangle)
                {
                    num += 1;
                }
            }
            return num;
        }
        /// <summary>
        /// bool isargs=true 表示通过监听到argset=1 还是按钮调用的。
        /// </summary>
        /// <param name="isarg"></param>
        /// <param name="Id_N"></param>
        /// <returns></returns>
        public string MatchUnit(bool isarg, string Id_N)
        {
            // isarg true returns the unit's SeatID, and false returns its person name.
            if (isarg)
            {
                foreach (DrawObject item in graphicsList)
                {
                    if (item is DrawRectangle)
                    {
                        DrawRectangle Rct = (DrawRectangle)item;
                        // int.Parse throws on text that is not a number. The method returns null
                        // when no unit matches.
                        if (Rct.MicID == int.Parse(Id_N))
                            return Rct.SeatID;

                    }
                }
            }
            else
            {
                foreach (DrawObject item in graphicsList)
                {
                    if (item is DrawRectangle)
                    {
                        DrawRectangle Rct = (DrawRectangle)item;
                        if (Rct.MicID == int.Parse(Id_N))
                            return Rct.personName;
                    }
                }
            }
            return null;

        }

        /// <summary>
        /// Collects the non-empty text of every DrawText in list order.
        /// </summary>
        public List<string> GetStaticTextList()
        {
            List<string> curMeetName = new List<string>();
            foreach (DrawObject item in graphicsList)
            {
                if (item is DrawText)
                {
                    DrawText Text = (DrawText)item;
                    if (!string.IsNullOrEmpty(Text.text))
                    {
                        curMeetName.Add(Text.text);
                    }
                }
            }
            return curMeetName;
        }

        /// <summary>
        /// Entries are appended to the caller's list, which is also returned. A unit is listed only
        /// if it has both a name and a position.
        /// </summary>
        public List<NetCommunicate.ShowData> GetMikeInfomation(List<NetCommunicate.ShowData> listinfo)
        {
            NetCommunicate.ShowData information;
            foreach (DrawObject item in graphicsList)
            {
                if (item is DrawRectangle)
                {
                    DrawRectangle Rmssg = (DrawRectangle)item;
                    if (Rmssg.personName != "" && Rmssg.position != "")
                    {
                        information = new NetCommunicate.ShowData();
                        information.ID = Rmssg.MicID;
                        information.Name = Rmssg.personName;
                        information.Position = Rmssg.position;
                        listinfo.Add(information);
                    }

                }
            }
            return listinfo;
        }

        /// <summary>
        /// Counts the hosts on the page.
        /// </summary>
        public int HostIsonly()
        {
            int sum = 0;
            foreach (DrawObject item in graphicsList)
            {
                if (item is DrawHost)
                {
                    sum += 1;
                }
            }
            return sum;
        }
        /// <summary>
        /// Counts the apply lists on the page.
        /// </summary>
        public int ApplyListIsonly()
        {
            int sum = 0;
            foreach (DrawObject item in graphicsList)
            {
                if (item is DrawApplyList)
                {
                    sum += 1;
                }
            }
            return sum;
        }



        /// <summary>
        /// 主席控制单元分片
        /// </summary>
        public void G_mikeTotal()
        {
            // Adds the MicID of every unit to each client's TotalMikeID.
            foreach (DrawObject item in graphicsList)
            {
                if (item is DrawRectangle)
                {
                    DrawRectangle Draw = (DrawRectangle)item;
                    // Each unit ID is added to every client, and this assumes a current meeting
                    // exists.
                    foreach (var obj in m_RootNodeSingle.CurMeet.ClientList)
                    {
                        obj.TotalMikeID.Add(Draw.MicID);
                    }
                }
            }
        }

        /// <summary>
        /// Gives the same count as getmicnum.
        /// </summary>
        public int GetUnitTotal()
        {
            int total = 0;
            foreach (DrawObject item in graphicsList)
            {
                if (item is DrawRectangle)
                {
                    total++;
                }
            }
            return total;
        }

        /// <summary>
        /// Marks every unit for redraw.
        /// </summary>
        public void Onrefresh()
        {
            foreach (DrawObject item in graphicsList)
            {
                if (item is DrawRectangle)
                {
                    DrawRectangle Ref = (DrawRectangle)item;
                    Ref.enforce = true;
                }
            }
        }

        /// <summary>
        /// Reads hex fields at fixed places: character 4 is the microphone mode, 5 is maxtall, 6-7
        /// the input level, 8-9 high, 10-11 low, 12-13 output and 14-15 infraredValue. msg needs at
        /// least 16 characters, and every host gets the same values.
        /// </summary>
        public void FirstHostArgs(string msg)
        {
            int mode = System.Convert.ToInt32(msg.Substring(4, 1), 16);
            int tall = System.Convert.ToInt32(msg.Substring(5, 1), 16);
            int inputVoltage = System.Convert.ToInt32(msg.Substring(6, 2), 16);
            // Input and output levels are stored as negatives of the raw byte, so 0x0C becomes
            // -12.
            inputVoltage = -inputVoltage;
            int outputVoltage = System.Convert.ToInt32(msg.Substring(12, 2), 16);
            outputVoltage = -outputVoltage;
            // Both branches give the raw value minus 12, so 0x0A gives -2 and 0x14 gives 8.
            int hightVoltage = System.Convert.ToInt32(msg.Substring(8, 2), 16);
            if (hightVoltage < 12)
            { hightVoltage -= 12; }
            else hightVoltage = -12 + hightVoltage;
            int lowVoltage = System.Convert.ToInt32(msg.Substring(10, 2), 16);
            if (lowVoltage < 12)
            { lowVoltage -= 12; }
            else lowVoltage = -12 + lowVoltage;
            int infraredValue = System.Convert.ToInt32(msg.Substring(14, 2), 16);
            foreach (DrawObject item in graphicsList)
            {
                if (item is DrawHost)
                {
                    DrawHost Host = (DrawHost)item;
                    Host.mickmode = mode;
                    Host.maxtall = tall;
                    Host.inputvalue = inputVoltage;
                    Host.outputvalue = outputVoltage;
                    Host.hightvoice = hightVoltage;
                    Host.lowvoice = lowVoltage;
                }
            }
        }

        /// <summary>
        /// "Vote" and "Sign" switch every host and mark for redraw the units still waiting, meaning
        /// those with ticket "no" or not signed in. Other values do nothing.
        /// </summary>
        public void HostMode(string first)
        {
            if (first == "Vote")
            {
                foreach (DrawObject item in graphicsList)
                {
                    if (item is DrawHost)
                    {
                        DrawHost Host = (DrawHost)item;
                        Host.VoteMode();
                    }
                }
                foreach (DrawObject item in graphicsList)
                {
                    if (item is DrawRectangle)
                    {
                        DrawRectangle mick = (DrawRectangle)item;
                        // Units still without a vote are redrawn with "no". Units that voted keep
                        // their ticket.
                        if (mick.ticket == "no")
                        {
                            mick.enforce = true;
                            mick.ticket = "no";
                        }
                    }
                }
            }
            else if (first == "Sign")
            {
                foreach (DrawObject item in graphicsList)
                {
                    if (item is DrawHost)
                    {
                        DrawHost Host = (DrawHost)item;
                        Host.SignMode();
                    }
                }
                foreach (DrawObject item in graphicsList)
                {
                    if (item is DrawRectangle)
                    {
                        DrawRectangle mick = (DrawRectangle)item;
                        if (mick.IsSign == false)
                        {
                            mick.enforce = true;
                            mick.IsSign = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies a host's first status string. Every open unit is closed and redrawn, and each
        /// host takes its levels from fixed hex characters. The open and waiting slots are then
        /// replayed through FirstOpenMick and FirstWaitMike.
        /// </summary>
        public void FirstState(string FirstStr)
        {
            try
            {
                foreach (DrawObject item in graphicsList)
                {
                    if (item is DrawRectangle)
                    {
                        DrawRectangle mick = (DrawRectangle)item;
                        if (mick.OpenMic)
                        {
                            mick.OpenMic = false;
                            mick.enforce = true;
                        }
                    }
                    if (item is DrawHost)
                    {
                        DrawHost Host = (DrawHost)item;
                        // Unlike FirstHostArgs, this reads the levels one character at a time and
                        // subtracts fixed biases: 6 for input, output and infra, and 12 for high
                        // and low. For example "0A" as input gives 10 - 6 = 4.
                        Host.maxtall = System.Int32.Parse(FirstStr[5].ToString());
                        Host.mickmode = System.Int32.Parse(FirstStr[4].ToString());
                        string inputStr = FirstStr[6].ToString() + FirstStr[7].ToString();
                        Host.inputvalue = System.Convert.ToInt32(inputStr, 16) - 6;
                        string outputStr = FirstStr[12].ToString() + FirstStr[13].ToString();
                        Host.outputvalue = System.Convert.ToInt32(outputStr, 16) - 6;
                        string highStr = FirstStr[8].ToString() + FirstStr[9].ToString();
                        Host.hightvoice = System.Convert.ToInt32(highStr, 16) - 12;
                        string lowStr = FirstStr[10].ToString() + FirstStr[11].ToString();
                        Host.lowvoice = System.Convert.ToInt32(lowStr, 16) - 12;
                        string infraStr = FirstStr[14].ToString() + FirstStr[15].ToString();
                        Host.infra = System.Convert.ToInt32(infraStr, 16) - 6;
                    }
                }
                byte[] byteSource;
                // ConverHex.StrToByte turns the string into bytes. The slot checks below read up
                // to index 35, so 36 bytes are needed.
                byteSource = NetCommunicate.ConverHex.StrToByte(FirstStr);
                if (byteSource[8] != 0 || byteSource[9] != 0)
                {
                    // Each open-mic slot is a two-byte big-endian unit ID, so bytes 0x01,0x02 give
                    // 258. A pair of zero bytes marks an empty slot and is skipped. Bytes 8 to 23
                    // hold eight open-mic slots and bytes 24 to 35 hold six waiting slots.
                    int ID = byteSource[8] << 8 | byteSource[9];
                    FirstOpenMick(ID);
                }
                if (byteSource[10] != 0 || byteSource[11] != 0)
                {
                    int ID = byteSource[10] << 8 | byteSource[11];
                    FirstOpenMick(ID);
                }
                if (byteSource[12] != 0 || byteSource[13] != 0)
                {
                    int ID = byteSource[12] << 8 | byteSource[13];
                    FirstOpenMick(ID);
                }
                if (byteSource[14] != 0 || byteSource[15] != 0)
                {
                    int ID = byteSource[14] << 8 | byteSource[15];
                    FirstOpenMick(ID);
                }
                if (byteSource[16] != 0 || byteSource[17] != 0)
                {
                    int ID = byteSource[16] << 8 | byteSource[17];
                    FirstOpenMick(ID);
                }
                if (byteSource[18] != 0 || byteSource[19] != 0)
                {
                    int ID = byteSource[18] << 8 | byteSource[19];
                    FirstOpenMick(ID);
                }
                if (byteSource[20] != 0 || byteSource[21] != 0)
                {
                    int ID = byteSource[20] << 8 | byteSource[21];
                    FirstOpenMick(ID);
                }
                if (byteSource[22] != 0 || byteSource[23] != 0)
                {
                    int ID = byteSource[22] << 8 | byteSource[23];
                    FirstOpenMick(ID);
                }
                if (byteSource[24] != 0 || byteSource[25] != 0)
                {
                    int ID = byteSource[24] << 8 | byteSource[25];
                    // From byte 24 on, the slots list units waiting to speak, so they go to
                    // FirstWaitMike instead of FirstOpenMick.
                    FirstWaitMike(ID);
                }
                if (byteSource[26] != 0 || byteSource[27] != 0)
                {
                    int ID = byteSource[26] << 8 | byteSource[27];
                    FirstWaitMike(ID);
                }
                if (byteSource[28] != 0 || byteSource[29] != 0)
                {
                    int ID = byteSource[28] << 8 | byteSource[29];
                    FirstWaitMike(ID);
                }
                if (byteSource[30] != 0 || byteSource[31] != 0)
                {
                    int ID = byteSource[30] << 8 | byteSource[31];
                    FirstWaitMike(ID);
                }
                if (byteSource[32] != 0 || byteSource[33] != 0)
                {
                    int ID = byteSource[32] << 8 | byteSource[33];
                    FirstWaitMike(ID);
                }
                if (byteSource[34] != 0 || byteSource[35] != 0)
                {
                    int ID = byteSource[34] << 8 | byteSource[35];
                    FirstWaitMike(ID);
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the update and shows a message box. Changes made before the
                // failure stay in place.
                MessageBox.Show("DrawGrap" + ex.ToString());
            }
        }

        /// <summary>
        /// Marks units for redraw up to the first one with the ID, and opens that one.
        /// </summary>
        public void FirstOpenMick(int ID)
        {
            foreach (DrawObject item in graphicsList)
            {
                if (item is DrawRectangle)
                {
                    DrawRectangle mick = (DrawRectangle)item;
                    // Every unit checked before the match is also marked for redraw.
                    mick.enforce = true;
                    if (mick.MicID == ID)
                    {
                        mick.OpenMic = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same walk as FirstOpenMick, but the matching unit is marked waiting with its microphone
        /// closed.
        /// </summary>
        public void FirstWaitMike(int ID)
        {
            foreach (DrawObject item in graphicsList)
            {
                if (item is DrawRectangle)
                {
                    DrawRectangle mick = (DrawRectangle)item;
                    mick.enforce = true;
                    if (mick.MicID == ID)
                    {
                        mick.IsWatiOpenMic = true;
                        mick.OpenMic = false;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The button with the ID switches from start to end, but only when it was at start. Every
        /// other projection button is set back to start.
        /// </summary>
        public void OpenProjectState(int Id)
        {
            foreach (DrawObject item in graphicsList)
            {
                if (item is DrawButton)
                {
                    DrawButton buton = (DrawButton)item;
                    if (buton.code1 == "投影")
                    {
                        // Starting projection on one button resets every other projection button
                        // to its start state.
                        if (buton.ProjectID == Id)
                        {
                            if (buton.IsStart)
                            {
                                buton.drawProjectName = buton.endProject;
                                buton.showText = "结束投影";
                                buton.IsStart = false;
                                buton.IsEnd = true;
                            }
                        }
                        else
                        {
                            buton.drawProjectName = buton.startProject;
                            buton.showText = "开始投影";
                            buton.IsStart = true;
                            buton.IsEnd = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the button with the ID changes, and only when it is in its end state.
        /// </summary>
        public void CloseProjectState(int id)
        {
            foreach (DrawObject item in graphicsList)
            {
                if (item is DrawButton)
                {
                    DrawButton buton = (DrawButton)item;
                    if (buton.code1 == "投影")
                    {
                        if (buton.ProjectID == id)
                        {
                            if (buton.IsEnd)
                            {
                                buton.drawProjectName = buton.startProject;
                                buton.showText = "开始投影";
                                buton.IsStart = true;
                                buton.IsEnd = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every unit with the ID is told, not just the first.
        /// </summary>
        public void IcCardMsg(int id) 
        {
            foreach (DrawObject item in graphicsList)
            {
                if (item is DrawRectangle)
                {
                    DrawRectangle mick = (DrawRectangle)item;
                    if (mick.MicID == id)
                    {
                        mick.ReplayIcUpdate();
                    }
                }
            }
        }

        /// <summary>
        /// The id text is parsed for each unit, so a non-numeric id throws FormatException at the
        /// first unit.
        /// </summary>
        public void ChangeIma(string id) 
        {
            foreach (DrawObject item in graphicsList) 
            {
                if (item is DrawRectangle)
                {
                    DrawRectangle mick = (DrawRectangle)item;
                    if (mick.MicID == int.Parse(id))
                    {
                        mick.enforce = true;
                        mick.callwater = false;
                    }
                }
            }
        }

        /// <summary>
        /// Every unit is shown offline and redrawn.
        /// </summary>
        public void exitonlin()
        {
            DrawRectangle tmpRt = null;
            foreach (DrawObject o in graphicsList)
            {
                if (o is DrawRectangle)
                {
                    tmpRt = (DrawRectangle)o;
                    tmpRt.isonline = false;
                    tmpRt.enforce = true;
                }
            }
        }

        /// <summary>
        /// Sets the IC mark back to null on every unit, the state before any card sign-in.
        /// </summary>
        public void exiticsign() {

            DrawRectangle tmpRt = null;
            foreach (DrawObject o in graphicsList)
            {
                if (o is DrawRectangle)
                {
                    tmpRt = (DrawRectangle)o;
                    tmpRt.enforce = true;
                    tmpRt.isicsign = default(bool?);
                }
            }
        }

        /// <summary>
        /// isbreakdown goes back to null. EndVoteChangeImage treats null like a fault when it picks
        /// the image.
        /// </summary>
        public void exitcheckbreakdown()
        {
            DrawRectangle tmpRt = null;
            foreach (DrawObject o in graphicsList)
            {
                if (o is DrawRectangle)
                {
                    tmpRt = (DrawRectangle)o;
                    tmpRt.isbreakdown = default(bool?);
                    tmpRt.enforce = true;
                }
            }
        }

        /// <summary>
        /// Control.Invoke runs the delegate on the main form's thread and waits for it to finish.
        /// Each node is cast to BDigForm, so every node in ListNodes must be one.
        /// </summary>
        private void setAllMicName(bool open, int micId, string name, string sex,bool isMaster)
        {
            // The update is marshalled to the main form's UI thread, and each node's dynamic
            // speaker texts are refreshed.
            this.m_RootNodeSingle.MainFrm.Invoke(new EventHandler((a, b) =>
            {
                // The null-conditional access turns a missing meeting or node list into a no-op.
                var nodes = m_RootNodeSingle?.CurMeet?.ListNodes;
                if (nodes != null)
                {
                    foreach (Code.DataInfo.IBaseNode item in nodes)
                    {
                        ((Code.BDigForm)item).SetMicNameToDynamicText(open, micId, name, sex,isMaster);
                    }
                }
            }));
        }

        /// <summary>
        /// 设置发言倒计时
        /// </summary>
        public void setMicSpeakCountdown()
        {
            // Countdowns run only when speaking control is enabled on the server side.
            if (!Code.DataInfo.BackSendInfo.getInstance().OpenSpeakCtrl)
            {
                return;
            }
            // Replays each unit's current open state onto the speaker texts of this page only.
            // setAllMicName, by contrast, goes through every node.
            foreach (var g in graphicsList)
            {
                if (g == null) continue;
                DrawRectangle rectangle = g as DrawRectangle;

                if (rectangle != null)
                    setMicName(rectangle.OpenMic, rectangle.MicID, rectangle.personName, rectangle.sex,rectangle.Ischairman);
            }
        }

        /// <summary>
        /// Every speaker text on the page starts or stops its timer for the unit; texts of other
        /// mainTypes are left alone.
        /// </summary>
        public void setMicName(bool open, int micId, string name, string sex,bool isMaster)
        {
            DrawTextDynamic tmpGhh = null;
            foreach (DrawObject o in graphicsList)
            {
                if (o is DrawTextDynamic)
                {
                    tmpGhh = (DrawTextDynamic)o;
                    if (tmpGhh.mainType == "发言人")
                    {
                        if (open)
                        {
                            tmpGhh.startTimer(micId, name, sex, isMaster);
                        }
                        else
                        {
                            tmpGhh.stopTimer(micId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles only the "在线" mode: the unit found by findkey takes the online flag and loses
        /// its fault flags.
        /// </summary>
        public void MicOn(string curVoteMode, int micId, bool online)
        {
            int key = findkey(micId);
            if (key != -1 && curVoteMode == "在线")
            {
                DrawRectangle rec = this.graphicsList[key] as DrawRectangle;
                // An online report also clears the fault flags, so a unit that comes back shows as
                // normal.
                rec.isbreakdown = false;
                rec.isDrawbreakdownimage = false;
                rec.isonline = online;
            }
        }

        /// <summary>
        /// Decodes the unit ID and event from the hex string as UpdateUnitState does, then applies
        /// the event to the first unit with that ID.
        /// </summary>
        public void MicOn(string curVoteMode,string hex)
        {
            string type = hex.Substring(5, 1);
            string str = hex.Substring(4, 1) +
                            hex.Substring(6, 2);
            int micId = Convert.ToInt32
                        (str, 16);

            foreach (DrawObject o in graphicsList)
            {
                if (o is DrawRectangle && o.MicID == micId)
                {
                    DrawRectangle rt = (DrawRectangle)o;

                        // Every event code marks the unit for redraw, including codes with no case
                        // below.
                        rt.enforce = true;

                    // Character 5 is the event: 0 open, 1 close, 2 join the speaking queue, 3
                    // leave the queue, 6 online report, 9 and A chairman mute on and off. Any
                    // other value only sets enforce.
                    if (hex.Substring(5, 1) == "0")//打开话筒
                    {
                        // Opening removes the unit from the shared speaking queue, and code 2 adds
                        // it once with no duplicates.
                        Common.SpeakingList.Remove(micId);
                        rt.OpenMic = true;
                        rt.IsWatiOpenMic = false;
                        // Opening starts this unit's speaker texts on every node, and closing
                        // stops them.
                        setAllMicName(true, rt.MicID, rt.personName, rt.sex,rt.Ischairman);
                    }
                    else if (hex.Substring(5, 1) == "1")
                    {
                        rt.OpenMic = false;
                        setAllMicName(false, rt.MicID, rt.personName, rt.sex,rt.Ischairman);
                    }
                    else if (hex.Substring(5, 1) == "2")
                    {
                        if (!Common.SpeakingList.Contains(micId))
                        {
                            Common.SpeakingList.Add(micId);
                        }
                        rt.OpenMic = false;
                        rt.IsWatiOpenMic = true;
                    }
                    else if (hex.Substring(5, 1) == "3")
                    {
                        Common.SpeakingList.Remove(micId);
                        rt.IsWatiOpenMic = false;
                    }
                    else if (hex.Substring(5, 1) == "6" 
                        && curVoteMode == "在线")
                    {
                        rt.isbreakdown = false;
                        rt.isDrawbreakdownimage = false;
                        // An online report starting with FE00 marks the unit offline. Every other
                        // online report marks it online.
                        if (hex.Substring(0,4) == "FE00") {
                            rt.isonline = false;
                        }
                        else
                        {
                            rt.isonline = true;
                        }                        
                    }




                    //主席麦克风的红外监听禁言和取消禁言，用标志位来控制
                    else if (hex.Substring(5, 1) == "9")
                    {
                        //主席选择禁言
                        Common.MuteState = true;

                    }
                    else if (hex.Substring(5, 1) == "A")
                    {
                        //主席取消禁言
                        Common.MuteState = false;

                    }
                    // Only the first unit with the ID is handled.
                    break;
                }
            }


        }
        //故障统计数目的开关控制
        public void BreakdownOn(string curVoteMode, Dictionary<int, Code.DataInfo.BackSendObj> breakDownMicDict, int checkCount)
        {//在线，故障

            // Runs only in "会议" mode with a nonzero checkCount.
            if (curVoteMode != "会议" || checkCount == 0)
            {
                return;
            }
            // dodraw records that some unit is faulty, and hasRestore that some unit was brought
            // back.
            bool dodraw = false;
            bool hasRestore = false;
            foreach (KeyValuePair<int, Code.DataInfo.BackSendObj> item in breakDownMicDict)
            {
                int key = findkey(item.Key);
                if (key == -1)
                {
                    continue;
                }
                DrawRectangle rec = this.graphicsList[key] as DrawRectangle;
                if (rec == null)
                {
                    continue;
                }
                // findkey can land on a non-unit shape or a different ID, so both are checked
                // before the unit is touched.
                if (rec.MicID != item.Key)
                {
                    continue;
                }
                // A unit counts as faulty while SuccCount < checkCount. With checkCount 3,
                // SuccCount 2 is faulty and 3 is restored. checkCount 0 returns early above.
                if (!(item.Value.SuccCount + 1 > checkCount))
                {
                    if (!dodraw)
                        dodraw = true;
                    // isbreakdown is nullable, and null counts as not yet faulty, so such a unit
                    // is marked and redrawn once.
                    if (!(rec.isbreakdown == true))
                    {
                        rec.enforce = true;
                        rec.isbreakdown = true;
                    }
                    
                }
                else
                {
                    // A restored unit is redrawn when isbreakdown is true or null, or when
                    // isDrawbreakdownimage is false. A unit already at false with the image flag
                    // set is left as is.
                    if (!(rec.isbreakdown == false)
                        || !rec.isDrawbreakdownimage)
                    {
                        rec.enforce = true;
                        rec.isbreakdown = false;
                        if (!hasRestore)
                            hasRestore = true;
                    }
                }
            }
            // Beep buttons are flagged whenever any unit is faulty, and cleared only when none is
            // faulty and at least one was restored. If nothing changed they keep their state.
            if (dodraw && hasRestore)
            {
                // The first two branches act the same way: any faulty unit turns the beep flag on.
                foreach (var item in graphicsList)
                {
                    if (item is DrawBeepBtn)
                    {
                        DrawBeepBtn btn = item as DrawBeepBtn;
                        btn.HasBreakdown = true;
                    }
                }
            }
            else if (dodraw && !hasRestore)
            {
                foreach (var item in graphicsList)
                {
                    if (item is DrawBeepBtn)
                    {
                        DrawBeepBtn btn = item as DrawBeepBtn;
                        btn.HasBreakdown = true;
                    }
                }
            }
            else if (!dodraw && hasRestore)
            {
                foreach (var item in graphicsList)
                {
                    if (item is DrawBeepBtn)
                    {
                        DrawBeepBtn btn = item as DrawBeepBtn;
                        btn.HasBreakdown = false;
                    }
                }
            }
        }
        //可以考虑动态的波特率的处理,对信号的强弱进行对应的处理
        public void XinhaoAndBatch(string curVoteMode,List<string> micSignalBatchList)
        {//在线，在线信号丢包率1612 在线信号强度1613
            // Runs only in "会议" mode. Each batch string carries a message type in its first six
            // characters, a starting unit ID, and sixteen one-byte values, one per consecutive ID.
            if (curVoteMode != "会议")
            {
                return;
            }
            
            // MarkEnd and MarkStart are parsed as decimal. Text that is not a number throws
            // FormatException.
            int micSignalMarkEnd = int.Parse(Code.DataInfo.BackSendInfo.getInstance().MarkEnd);
            int micSignalMarkStart = int.Parse(Code.DataInfo.BackSendInfo.getInstance().MarkStart);
            

            // Both range ends are capped at 240. Nothing is processed unless start < end, so an
            // equal or reversed range does nothing.
            if (micSignalMarkStart >= 240)
            {
                micSignalMarkStart = 240;
            }
            if (micSignalMarkEnd >= 240)
            {
                micSignalMarkEnd = 240;
            }
            if (micSignalMarkStart < micSignalMarkEnd)
            {
                foreach (string item in micSignalBatchList)
                {
                    if (item == null)
                    {
                        continue;
                    }
                    // Characters 8-11 give the first unit ID. The 32 hex characters from 12 are 16
                    // one-byte values, one for each consecutive ID, so value k belongs to mkid +
                    // k.
                    string id = item.Substring(8, 2);
                    string micid = item.Substring(10, 2);
                    // For example, "01" and "02" give 0x0102 = 258 as the first ID.
                    int mkid = Convert.ToInt32(id + micid, 16);
                    int index = 12;
                    int count = 0;
                    // The string must have at least 44 characters.
                    string val = item.Substring(index, 32);
                    for (int i = 0; i < val.Length; i += 2)
                    {
                        int manager = mkid + count;
                        //mkid在r的区段段之内
                        count++;
                        // Only IDs inside [start, end] inclusive are updated. Out-of-range IDs
                        // still use up a slot in the count.
                        if (!(manager < micSignalMarkStart) && !(manager > micSignalMarkEnd))
                        {
                            // Each pair of hex characters gives a value from 0 to 255.
                            int tempval = Convert.ToInt32(val.Substring(i, 2), 16);
                            // "001612" strings feed batchPrecent and "001613" strings feed the
                            // signal level. Other types are read but change nothing.
                            if (item.Substring(0, 6) == "001612")//需要从归零之后立即设置数据
                            {
                                //burstpacke
                                int key = findkey(manager);
                                if (key < 0)
                                {
                                    continue;
                                }
                                DrawRectangle rec = this.graphicsList[key] as DrawRectangle;
                                if (rec != null)
                                {
                                    //拆包是需要重发率的，进行一定的算法设计,((x*8)-1100)/691*100
                                    //总包乘以8-取样基准值除以浮动区间乘以100
                                    int percent = (int)Math.Ceiling((((decimal)tempval * 8 - (decimal)1100) / (decimal)691 * 100));
                                    // For example, 200 gives 200 × 8 = 1600, minus 1100 is 500,
                                    // divided by 691 and times 100 is 72.36, and the ceiling is
                                    // 73. A value of 137 gives 0, which the check below ignores.
                                    if (percent > 100)
                                        percent = 100;
                                    // Zero or negative results leave the previous batchPrecent in
                                    // place.
                                    if (percent > 0 && percent <= 100)
                                    {
                                        // Only a change marks the unit for redraw and turns on its
                                        // network status.
                                        if (percent != rec.batchPrecent)
                                        {
                                            rec.enforce = true;
                                            if (!rec.isShowNetStatus)
                                                rec.isShowNetStatus = true;
                                            rec.batchPrecent = percent;
                                        }
                                    }
                                }
                            }//正常的信号音量的处理
                            else if (item.Substring(0, 6) == "001613")
                            {
                                //signalpacke
                                int key = findkey(manager);
                                if (key < 0)
                                {
                                    continue;
                                }
                                DrawRectangle rec = this.graphicsList[key] as DrawRectangle;
                                if (rec != null)
                                {
                                    // -1 means no band matched, and the level is then left as it
                                    // was.
                                    int tempxh = -1;
                                    //丢包默认为-1，甚至视具体情况进行调整
                                    if (rec.isSetXinhaoFrist)
                                    {
                                        #region 首次设置信号的阈值
                                        // On the first reading the bands cover every value below
                                        // 255, so a level is always chosen. At exactly 60 or 70
                                        // the earlier band wins.
                                        if ((tempval) <= 40)//断讯(禁言)
                                        {
                                            // Level 4 is the lowest band of readings and 0 the
                                            // highest.
                                            tempxh = 4;
                                        }
                                        else if ((tempval) > 40 && (tempval) <= 50)//弱讯(禁言)
                                        {
                                            tempxh = 3;
                                        }
                                        else if ((tempval) > 50 && (tempval) <= 60)//正常(允许发言)
                                        {
                                            tempxh = 2;
                                        }
                                        else if ((tempval) >= 60 && (tempval) <= 70)//强讯(允许发言)
                                        {
                                            tempxh = 1;
                                        }
                                        else if ((tempval) >= 70 && (tempval) < 255)//强讯(允许发言)
                                        {
                                            tempxh = 0;
                                        }
                                        #endregion
                                    }
                                    else
                                    {
                                        #region 常规信号的阈值
                                        // Later readings have gaps (40, 41-45, 50-55, 60-65, 70).
                                        // A value in a gap leaves tempxh at -1, so the unit keeps
                                        // its previous level instead of jumping between two bands.
                                        if ((tempval) < 40)//断讯(禁言)
                                        {
                                            tempxh = 4;
                                        }
                                        else if ((tempval) > 45 && (tempval) < 50)//弱讯(禁言)
                                        {
                                            tempxh = 3;
                                        }
                                        else if ((tempval) > 55 && (tempval) < 60)//正常(允许发言)
                                        {
                                            tempxh = 2;
                                        }
                                        else if ((tempval) > 65 && (tempval) < 70)//强讯(允许发言)
                                        {
                                            tempxh = 1;
                                        }
                                        else if ((tempval) > 70 && (tempval) < 255)//强讯(允许发言)
                                        {
                                            tempxh = 0;
                                        }
                                        #endregion
                                    }
                                    // A matched level is written only when it differs, which also
                                    // limits redraws.
                                    if (tempxh > -1)
                                    {
                                        if (!(rec.xinhao == tempxh))
                                        {
                                            rec.xinhao = tempxh;
                                            if (!rec.isShowNetStatus)
                                                rec.isShowNetStatus = true;
                                            rec.enforce = true;
                                        }
                                    }
                                    else//对信号范围之内的信号不与处理，默认认为丢弃处理
                                    {
                                        // Level 5 is set only when the first-reading flag is still
                                        // on and no band matched, which happens at 255.
                                        if (rec.isSetXinhaoFrist)
                                        {
                                            if (!(rec.xinhao == 5))
                                            {
                                                rec.xinhao = 5;
                                                if (!rec.isShowNetStatus)//修复切换麦克风后切换成强信号和切换麦克风后匹配问题
                                                    rec.isShowNetStatus = true;
                                                rec.enforce = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs only in "ICSign" mode, and only for a unit that findkey finds and that is a
        /// DrawRectangle.
        /// </summary>
        public void ICSign(string curVoteMode, bool isSign, int micID)
        {//IC卡签到
            if (curVoteMode != "ICSign")
            {
                return;
            }
            //0159带签到
            //015A IC结果修改为签到
            //015B ReSend

            int key = findkey(micID);
            if (key == -1) return;
            DrawRectangle rt = this.graphicsList[key] as DrawRectangle;
            if (rt == null) return;
            // The IC mark goes true on sign-in and false on reset. exiticsign sets it back to
            // null.
            if (isSign == true)//打开第九模式0159
            {
                rt.enforce = true;
                rt.isicsign = true;
            }
            else if (isSign == false)//重新设置界面
            {
                rt.enforce = true;
                rt.isicsign = false;
            }
        }

        public void CloseAllMic(string hex)
        {
            // Only event "B" closes microphones. The chairman, the sending unit and units waiting
            // in the queue are left alone.
            if (hex.Substring(5, 1) == "B")
            {
                string type = hex.Substring(5, 1);
                string str = hex.Substring(4, 1) + hex.Substring(6, 2);
                int micId = Convert.ToInt32(str, 16);
                DrawTextDynamic tmpGhh = null;

                foreach (DrawObject o in graphicsList)
                {
                    if (o is DrawRectangle)
                    {
                        DrawRectangle rt = (DrawRectangle)o;
                        if (rt.Ischairman)//跳过主席单元
                        {
                            continue;
                        }
                        if(rt.MicID == micId)
                        {
                            continue;
                        }
                        if (rt.IsWatiOpenMic)//重复设置的排除
                        {

                        }
                        else
                        {
 
                            if (rt.isbreakdown == false)
                            {
 
                            }
                            else
                            {
                                // Faulty units get the plain microphone image. Healthy ones keep
                                // theirs.
                                rt.image = ImagePath.micImagePath;
                            }
                            // Each closed unit also stops its speaker texts on every node, through
                            // one UI-thread call per unit.
                            rt.OpenMic = false;
                            setAllMicName(false, rt.MicID,rt.personName, rt.sex,rt.Ischairman);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 清除采集的表决器数据
        /// </summary>
        public void ClearVoteInfo(string curVoteMode)
        {
            // Every unit's ticket is reset whatever the mode. Charts are zeroed only when their
            // controlType is curVoteMode.
            DrawRectangle tmpRt = null;
            DrawHistogram tmpGhh = null;
            DrawPie tmpGhp = null;
            foreach (DrawObject o in graphicsList)
            {
                if (o.Type == "Rect")
                {
                    tmpRt = (DrawRectangle)o;
                    // Tickets become the text "null", not "no", so endOfVote leaves the result
                    // column empty for them.
                    tmpRt.ticket = "null";
                }
                if (o.Type == "Histogram")
                {
                    tmpGhh = (DrawHistogram)o;
                    if (tmpGhh.controlType == curVoteMode)//按类型清除 tmp
                    {
                        tmpGhh.one = 0;
                        tmpGhh.two = 0;
                        tmpGhh.three = 0;
                        tmpGhh.four = 0;
                        tmpGhh.five = 0;
                    }
                }
                if (o.Type == "Pie")
                {
                    tmpGhp = (DrawPie)o;
                    if (tmpGhp.controlType == curVoteMode)
                    {
                        tmpGhp.one = 0;
                        tmpGhp.two = 0;
                        tmpGhp.three = 0;
                        tmpGhp.four = 0;
                        tmpGhp.five = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Returns whether the search succeeded. Unless word is blank, any earlier selection is
        /// cleared first.
        /// </summary>
        public bool SearchUnit(string word, int matstr, DrawAreaDoc drawAreaDoc)
        {
            if (word.Trim().Length <= 0)
            { return false; }
            // The selection is cleared before the word is parsed, so a failed search still leaves
            // nothing selected.
            UnselectAll();
            int ID;
            // matstr 0 searches by unit ID and selects the first match. 2 takes "row|number",
            // where a number of 0 or less selects the whole row. 1 matches name parts without
            // regard to case.
            if (matstr == 0)
            {
                if (!int.TryParse(word, out ID))
                {
                    return false;
                }
                // The ID search covers every shape with that MicID, not only units.
                foreach (DrawObject item in graphicsList)
                {
                    if (item.MicID == ID)
                    {
                        item.Selected = true;
                        return true;
                    }
                }

            }
            else if (matstr == 2)
            {
                string[] wordArray = word.Split('|');
                // For example, "3|2" picks row 3, number 2, and "3|0" selects all of row 3.
                if (wordArray.Length != 2)
                {
                    return false;
                }
                if (!int.TryParse(wordArray[0], out ID))
                    return false;
                int num = 0;
                if (!int.TryParse(wordArray[1], out num))
                    return false;
                if (num > 0)
                {
                    DrawRectangle tmpRt = null;
                    foreach (DrawObject item in graphicsList)
                    {
                        if (item.Type == "Rect")
                        {
                            tmpRt = (DrawRectangle)item;
                            if (tmpRt.row == ID && tmpRt.number == num)
                            {
                                tmpRt.Selected = true;
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    DrawRectangle tmpRt = null;
                    foreach (DrawObject item in graphicsList)
                    {
                        if (item.Type == "Rect")
                        {
                            tmpRt = (DrawRectangle)item;
                            if (tmpRt.row == ID)
                            {
                                tmpRt.Selected = true;
                            }
                        }
                    }
                    // A row search returns true even when no unit is in that row.
                    return true;
                }
                return false;
            }
            else if (matstr == 1)
            {
                DrawRectangle tmpRt = null;
                int matchCount = 0;
                foreach (DrawObject item in graphicsList)
                {
                    if (item.Type == "Rect")
                    {
                        tmpRt = (DrawRectangle)item;
                        //模糊查找
                        if (tmpRt.personName.ToString().ToLower().Contains(word.ToLower()))
                        {
                            // Every unit whose name contains the word is selected; matchCount only
                            // decides the result.
                            matchCount++;
                            tmpRt.Selected = true;
                        }

                    }
                }
                return matchCount != 0;
            }
            return false;
        }

        //保存所有的控件
        public void SaveAllToSqlite(DigSqlite msqlite)
        {

            // Each shape writes itself to the database through msqlite, in list order.
            foreach (var item in graphicsList)
            {
                item.SaveToDataBase(msqlite);
            }
        }

        /// <summary>
        /// Pads to eight characters with leading zeros, so "1A" becomes "0000001A". An empty
        /// string, and strings of eight or more characters, come back unchanged.
        /// </summary>
        private string ConverSecondary(string sHex)//将字符串补足为8位，不足部分左侧补0
        {
            //自动补位算法
            if (sHex.Length == 1)
                return "0000000" + sHex;
            else if (sHex.Length == 2)
                return "000000" + sHex;
            else if (sHex.Length == 3)
                return "00000" + sHex;
            else if (sHex.Length == 4)
                return "0000" + sHex;
            else if (sHex.Length == 5)
                return "000" + sHex;
            else if (sHex.Length == 6)
                return "00" + sHex;
            else if (sHex.Length == 7)
                return "0" + sHex;
            else
                return sHex;
        }
    }
}
