using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Code.Sqlite;

namespace DrawTools
{
	
    /// <summary>
    /// Carries an old and a new id when a mic id is replaced.
    /// </summary>
    public class MicOldNewEventArgs : EventArgs
    {
        public int oldId { get; set; }
        public int newId { get; set; }
    }
	public abstract class DrawObject
	{
        /// <summary>
        /// This point is shared by prejectivepot and GetPoint, which both read and write it.
        /// </summary>
        PointF point = PointF.Empty; //参会人画面投影
        float scaleVal = 1;  //缩放比例,默认为1以免影响其他调用
        int m_tabindex = 0;
        public bool IsProjection = false;  //是否投影用 用于区分页签ID是否相同
        DrawArea m_parentControl = null;

        /// <summary>
        /// The default id is the object's hash code, which is not guaranteed unique; loaded or
        /// copied objects overwrite it through ID.
        /// </summary>
        public DrawObject()
        {
            id = GetHashCode();
        }

        public DrawArea ParentControl
        {
            get
            {
                return m_parentControl;
            }
            set
            {
                m_parentControl = value;
            }
        }

        public int pageid
        {
            get { return m_pageid; }
            set { m_pageid = value; }
        }

        public string pagename
        {
            get { return m_pagename; }
            set { m_pagename = value; }
        }
      
        string m_pagename;
        int m_pageid;
		#region instance variables and properties
		float x, y, width, height;
        SizeF size;
        public RectangleF Rectangle;
        public double Zoom;
        
        private string tipText;

		bool selected;
		string type;
        int micID; //麦克风对应id

		#region tip text and mic id in draw
		public string TipText
		{
			get
			{
				return tipText;
			}
			set
			{
				tipText= value;
			}
		}

		public int MicID
		{
			get
			{
				return micID;
			}
			set
			{
				micID= value;
			}
		}

        public float ScaleVal
        {
            get
            {
                return scaleVal;
            }
            set
            {
                scaleVal = value;
            }
        }

        public int applyListWid { get; set; }//0:mic 1:camera -1:none

       

		#endregion
       
        public PointF prejectivepot
        {
            get { return point; }
            set { point = value; }
        }

        public int TabIndex
        {
            get { return m_tabindex; }
            set { m_tabindex = value; }
        }

        ContextMenuStrip contextMenu;
        public virtual ContextMenuStrip ContextMenu
        {
            get
            {
                return contextMenu;
            }
            set { contextMenu = value; }
        }
     
		/// <summary>
		/// Gets/Sets x-coordinate.
		/// </summary>
		/// <value></value>
		public virtual float X
		{
			get
			{
				return x;
			}
			set
			{
				x= value;
			}
		}

		/// <summary>
		/// Gets/Sets y-coordinate.
		/// </summary>
		/// <value></value>
		public virtual float Y
		{
			get
			{
				return y;
			}
			set
			{
				y= value;
			}
		}

		/// <summary>
		/// Gets/Sets width.
		/// </summary>
		/// <value></value>
		public virtual float Width
		{
			get
			{
				return width;
			}
			set
			{
				width= value;
			}
		}

		/// <summary>
		/// Gets/Sets height.
		/// </summary>
		/// <value></value>
		public virtual float Height
		{
			get
			{
				return height;
			}
			set
			{
				height= value;
			}
		}

        public virtual PointF GetPoint
        {
            get
            {
                return point;
            }
            set
            {
                point = value;
            }
        }

        public virtual SizeF GetSize
        {
            get
            {
                return size;
            }
            set
            {
                size = value;
            }
        }

		/// <summary>
		/// Gets/Sets Selected.
		/// </summary>
		/// <value></value>
		public bool Selected
		{
			get
			{
                if (selected)
                {
                    return true;
                }
                    // Both branches return selected; the getter behaves as a plain read.
                    return selected; 
			}
			set 
			{ 
                // Selection is only kept in PROJECT mode; in any other mode, setting it to true
                // still leaves the object unselected.
                if (Code.Common.CurrentOperationMode == "PROJECT")
                {
                    selected = value;
                }
                else //不在会议状态则清除所有
                    selected = false;
            }
		}
		/// <summary>
		/// Gets/Sets Color.
		/// </summary>
		/// <value></value>
		public Color Color
		{
			get
			{
				return color;
			}
			set
			{
				color= value;
			}
		}

		/// <summary>
		/// Gets/Sets type.
		/// </summary>
		/// <value></value>
		public virtual string Type
		{
			get
			{
				return type;
			}
		}

		/// <summary>
		/// Gets the number of handles.
		/// </summary>
		/// <value></value>
		public virtual int HandleCount
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Gets/Sets pen width.
		/// </summary>
		/// <value></value>
		public int PenWidth
		{
			get
			{
				return penWidth;
			}
			set
			{
				penWidth= value;
			}
		}

		/// <summary>
		/// Gets/Sets identifier.
		/// </summary>
		/// <value></value>
		public int ID
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}

		/// <summary>
		/// Gets/Sets Last used color.
		/// </summary>
		/// <value></value>
		public static Color LastUsedColor
		{
			get
			{
				return lastUsedColor;
			}
			set
			{
				lastUsedColor= value;
			}
		}

		/// <summary>
		/// Gets/Sets last used pen width.
		/// </summary>
		/// <value></value>
		public static int LastUsedPenWidth
		{
			get
			{
				return lastUsedPenWidth;
			}
			set
			{
				lastUsedPenWidth= value;
			}
		}
		#endregion
        #region apply event
        public virtual void OpenContextMenu(bool isSignal, int permission, Point pos)
        {

        }
        public virtual void OnDoubleClick()
        {

        }
        #endregion

		#region methods
         Color color;
		int penWidth;
         const string entryColor = "Color";
         const string entryPenWidth = "PenWidth";
         int id;

        public abstract void InitContextMenu();

		/// <summary>
		/// Clone degis iht.
		/// </summary>
		/// <returns></returns>
		public abstract DrawObject Clone();

		/// <summary>
		/// Draws object.
		/// </summary>
		/// <param name="g"></param>
		public virtual void Draw(Graphics g)
		{
		}

		/// <summary>
		/// Gets the coordinates of handle.
		/// </summary>
		/// <param name="handleNumber"></param>
		/// <returns></returns>
		public virtual PointF GetHandle(int handleNumber)
		{
			return new PointF(0,0);
		}

		/// <summary>
		/// Gets the handle rectangle.
		/// </summary>
		/// <param name="handleNumber"></param>
		/// <returns></returns>
		public virtual RectangleF GetHandleRectangle(int handleNumber)
		{
			PointF point = GetHandle(handleNumber);
			// Handle squares are 6 units wide, centred on the handle point and scaled by ScaleVal.
			// Example: scale 2 gives 12-unit squares offset by 6.
			return new RectangleF(point.X-3 * scaleVal, point.Y-3 * scaleVal, 6 * scaleVal, 6 * scaleVal);
		}

		/// <summary>
		/// Draws a selection tracker at each handle position.
		/// </summary>
		/// <param name="g"></param>
		public virtual void DrawTracker(Graphics g)
		{
			if (!Selected)
				return;
			SolidBrush brush = new SolidBrush(Color.LightBlue);
            // Handles are numbered from 1 to HandleCount inclusive; the base count is 0, so
            // nothing is drawn unless a subclass overrides it.
            for (int i = 1; i <= HandleCount; i++)
            {
                g.FillRectangle(brush, GetHandleRectangle(i));
            }
			brush.Dispose();
		}

        /// <summary>
        /// Same as DrawTracker but darker, marking the first of several selected objects.
        /// </summary>
        public virtual void DrawFirstSelectedTracker(Graphics g)
        {
            if (!Selected)
                return;
            SolidBrush brush = new SolidBrush(Color.DarkBlue);
            for (int i = 1; i <= HandleCount; i++)
            {
                g.FillRectangle(brush, GetHandleRectangle(i));
            }
            brush.Dispose();
        }

		/// <summary>
		/// Hit test; returns -1 (no hit) unless overridden.
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		public virtual int HitTest(PointF point)
		{
			return -1;
		}

		

		/// <summary>
		/// Hit test; returns true if point intersects object
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		protected virtual bool PointInObject(PointF point)
		{
			return false;
		}
		
		/// <summary>
		/// Gets appropriate cursor for when mouse is over specified handle.
		/// </summary>
		/// <param name="handleNumber"></param>
		/// <returns></returns>
		public virtual Cursor GetHandleCursor(int handleNumber)
		{
			return Cursors.Default;
		}

		/// <summary>
		/// Tests whether object intersects specified rectangle.
		/// </summary>
		/// <param name="rectangle"></param>
		/// <returns></returns>
		public virtual bool IntersectsWith(RectangleF rectangle)
		{
			return false;
		}

		/// <summary>
		/// Move object.
		/// </summary>
		/// <param name="deltaX"></param>
		/// <param name="deltaY"></param>
		public virtual void Move(float deltaX, float deltaY)
		{
		}

		/// <summary>
		/// Move handle to new point (resizing).
		/// </summary>
		/// <param name="point"></param>
		/// <param name="handleNumber"></param>
		public virtual void MoveHandleTo(PointF point, int handleNumber)
		{
		}

		/// <summary>
		/// Dump diagnostic information to Output window.
		/// </summary>
		public virtual void Dump()
		{
			Trace.WriteLine(this.GetType().Name);
			Trace.WriteLine("Selected = " + selected.ToString(CultureInfo.InvariantCulture) + 
				" ID = " + id.ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Normalize object.
		/// </summary>
		public virtual void Normalize()
		{
		}

        public virtual void SaveToDataBase(DigSqlite msqlite)
        {

        }
        public virtual void LoadFromDataBase(int id, string index)
        {
            
        }

		/// <summary>
		/// Save this draw object to a stream.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="orderNumber"></param>
		public virtual void SaveToStream(SerializationInfo info, int orderNumber)
		{
			// Keys are the entry name plus orderNumber, so each object in a stream gets distinct
			// keys; LoadFromStream must use the same orderNumber.
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryColor, 
				orderNumber), Color.ToArgb());
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryPenWidth, 
				orderNumber), PenWidth);
		}
		
		public virtual void RefreshLanguage()
        {

        }
		/// <summary>
		/// Load this draw object from a stream.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="orderNumber"></param>
		public virtual void LoadFromStream(SerializationInfo info, int orderNumber)
		{
			int colorValue = info.GetInt32(string.Format(CultureInfo.InvariantCulture, "{0}{1}", 
				entryColor, orderNumber));
			Color = Color.FromArgb(colorValue);
			PenWidth = info.GetInt32(string.Format(CultureInfo.InvariantCulture, "{0}{1}", 
				entryPenWidth, orderNumber));
			// The id is not stored in the stream; a loaded object gets a fresh hash-based id.
			id = this.GetHashCode();
		}

        static Color lastUsedColor = Color.Black;
        static int lastUsedPenWidth = 1;
        #region Protected methods
        /// <summary>
        /// New shapes start with the last-used colour and pen width.
        /// </summary>
        protected void Initialize()
        {
          color = lastUsedColor;
          penWidth = LastUsedPenWidth;
        }

        /// <summary>
        /// Only copies ParentControl; selection and ID are not copied, so a clone keeps its own
        /// hash-based id.
        /// </summary>
        protected void FillDrawObjectFields(DrawObject drawObject)
        {
            drawObject.ParentControl = ParentControl;
        }

        /// <summary>
        /// Unlike the overload above, this copies from the argument into this object and rebuilds
        /// the argument's context menu.
        /// </summary>
        protected void FillDrawObjectFields(DrawObject drawObject,bool copy)
        {
            selected = drawObject.selected;
            ID = drawObject.ID;
            ParentControl = drawObject.ParentControl;
            drawObject.InitContextMenu();
        }
        #endregion
		#endregion

	}
}
