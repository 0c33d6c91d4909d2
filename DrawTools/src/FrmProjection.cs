using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using System.Drawing.Printing;
using System.Threading.Tasks;

using System.Threading;
using Code;

namespace DrawTools
{
    public partial class FrmProjection : Form
    {
        private DrawArea draw = null;
        private Bitmap pdfbmp = null;
        /// <summary>
        /// 预演图片
        /// </summary>
        private Bitmap ProjectionShowMap = null;
        private EPageType Projective_type = EPageType.SCENE_PAGE;
        /// <summary>
        /// pdf的大小
        /// </summary>
        RectangleF PDFrf = new RectangleF();

        public float scalVal = 1;
        //等比缩放的比例 
        public int ProjPageId = 0;

        /// <summary>
        /// 预演后的图片的图然列表
        /// </summary>
        private GraphicsList Projective_lst = null;

        /// <summary>
        /// 这个构造方法是给多界面预演的 构造时创建了一个后台线程 这个线程根据状态不停的生成预演图片到ProjectionShowMap里 并将其设为窗体的背景图片
        /// </summary>
        public FrmProjection()
        {
            InitializeComponent();
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
            // CreateMapData never returns, so this dedicated thread keeps polling even while the
            // form is hidden.
            Task.Factory.StartNew(() =>
            {
                CreateMapData();
            }, TaskCreationOptions.LongRunning);
        }
        /// <summary>
        /// 生成预演图片的主线程
        /// </summary>
        private void CreateMapData()
        {
            while (true)
            {
                // Polls every 500 ms. A frame is rendered only while the form is visible, a
                // DrawArea is set and Common.ProjectionState is on.
                Thread.Sleep(500);
                if (this.Visible == false) continue;
                if (draw == null) continue;
                if (Common.ProjectionState == false) continue;
                // Common.PAIN_LOCKER is held while the editor's list and image are read and the
                // new frame is drawn.
                lock (Common.PAIN_LOCKER)
                {
                    ProjectionShowMap = new Bitmap(draw.drawAreaDoc.Image.Width, draw.drawAreaDoc.Image.Height);
                    Graphics g = Graphics.FromImage(ProjectionShowMap);
                    g.SmoothingMode = SmoothingMode.HighQuality;//高清
                    g.CompositingQuality = CompositingQuality.HighSpeed;
                    int scal = 1;//缩放系数，固定为1
                    // Zoom is a percentage. At Zoom 200 and scalVal 1, an object whose
                    // prejectivepot X is 400 lands at 400/2.0*1=200. Clones get these positions,
                    // so the editor's own objects are left untouched.
                    double zoom = draw.drawAreaDoc.Zoom / 100.0;
                    int drawareawidth = draw.Width;
                    int drawareaheight = draw.Height;
                    Point actualLocation = new Point(0, 0);
                    SizeF actualSize = new SizeF(scal * drawareawidth * this.scalVal, (int)(scal * drawareaheight * this.scalVal));
                    RectangleF actualRec = new RectangleF(actualLocation, actualSize);
                    draw.drawAreaDoc.Project_BackImage(g, this.ProjectionShowMap.Size);
                    g.TranslateTransform(actualLocation.X, actualLocation.Y);
                    Projective_lst = new GraphicsList();
                    DrawObject drawObject;
                    PointF point = new PointF();
                    SizeF size = new SizeF();

                    for (int i = 0; i < draw.drawAreaDoc.GraphicsList.Count; i++)
                    {
                        // 预演主机的开关什么的不需要在预演界面上显示
                        DrawObject obj = draw.drawAreaDoc.GraphicsList[i];
                        if (obj is DrawHost || obj is DrawButton || obj is DrawBeepBtn || obj is DrawSpeakCtrl)
                            continue;
                        // 复制相应的文件并计算出预演后的位置
                        drawObject = obj.Clone();
                        point.X = obj.prejectivepot.X / (float)zoom / scal * scalVal;
                        point.Y = obj.prejectivepot.Y / (float)zoom / scal * scalVal;
                        size.Width = (obj.GetSize.Width / (float)zoom) / scal * scalVal;
                        size.Height = (obj.GetSize.Height / (float)zoom) / scal * scalVal;
                        drawObject.GetPoint = point;
                        drawObject.GetSize = size;
                        drawObject.ScaleVal = scalVal;
                        Projective_lst.Add(drawObject);
                    }
                    // 此时Projective_lst中已存储了经过处理后的相应图元数据 绘制到ProjectionShowMap里
                    draw.drawAreaDoc.GraphicsList.Draw(g, Projective_lst, new System.Drawing.Size(0, 0), true);
                    g.Dispose();
                    // A fresh bitmap is assigned on each pass. The designer sets
                    // BackgroundImageLayout to Zoom, so the bitmap is stretched to fit the form
                    // while keeping its aspect ratio.
                    Bitmap newMap = ProjectionShowMap;
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        Image oldMap = this.BackgroundImage;
                        this.BackgroundImage = newMap;
                        oldMap?.Dispose();
                    });
                }
            }
        }

        private void ProjectionFrm_Paint(object sender, PaintEventArgs e)
        {
            // Word/PDF页面：当前页按比例缩放后画在窗体中央
            if (Projective_type != EPageType.WORDPDF_PAGE || pdfbmp == null) return;
            float scale = System.Math.Min(ClientSize.Width / PDFrf.Width, ClientSize.Height / PDFrf.Height) * scalVal;
            e.Graphics.Clear(BackColor);
            e.Graphics.DrawImage(pdfbmp, (ClientSize.Width - PDFrf.Width * scale) / 2, (ClientSize.Height - PDFrf.Height * scale) / 2, PDFrf.Width * scale, PDFrf.Height * scale);
        }

        public void SetGraphicslist(DrawArea m_draw)
        {
            draw = m_draw;
            Projective_type = EPageType.SCENE_PAGE;
        }

        public void SetPDFInfo(Bitmap bmp, RectangleF m_rf)
        {
            pdfbmp = bmp;
            PDFrf = m_rf;
            Projective_type = EPageType.WORDPDF_PAGE;
            this.Invalidate();
        }

        public void ZoomOut()
        {
            // This only changes scalVal and repaints. The new scale appears when the loop next
            // renders, within about 500 ms.
            scalVal += 0.01F;
            this.Invalidate();
        }

        public void ZoomIn()
        {
            // Shrinking stops once scalVal reaches 0.1 or less.
            if (scalVal <= 0.1F)
                return;
            scalVal -= 0.01F;
            this.Invalidate();
        }
    }
}
