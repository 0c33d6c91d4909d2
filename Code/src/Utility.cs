/*
 * Static helpers for a WinForms application: centering a child form over its parent, building
 * folder paths under the startup folder, resetting the temp and database folders, choosing the
 * next numbered page name, listing template files, and resizing, encoding and saving images. The
 * path properties feed the reset, clear and listing methods. The thumbnail methods pass through
 * GetImageSize before drawing. Failures in the folder resets, the page numbering and the template
 * listing are caught and written to the console rather than thrown, and most of them also go to
 * LogHelper.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Code.DataInfo;

namespace Code
{
    /// <summary>
    /// 工具类
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// 获取父窗体的中心点
        /// </summary>
        /// <returns></returns>
        public static System.Drawing.Point GetParentCenterPoint(Form parent, Form chird)
        {
            int width = 0;
            int height = 0;

            Rectangle parentRectangle = parent.ClientRectangle;
            Rectangle chirdRectangle = chird.ClientRectangle;
            // The returned point is in screen coordinates, so the parent's client rectangle is
            // mapped to the screen. Both forms are measured by their client sizes, not their outer
            // window sizes.
            Rectangle parentRectangleToScreen = parent.RectangleToScreen(parentRectangle);

            // Half the width gap plus the parent's screen X gives a centered left edge. Example:
            // parent client width 800 at screen X 100 and child width 400 give (800-400)/2+100 =
            // 300. Integer division drops an odd pixel, and a child wider than its parent gets an
            // X left of the parent.
            width = parentRectangle.Width - chirdRectangle.Width;
            width = width / 2 + parentRectangleToScreen.X;

            height = parentRectangle.Height - chirdRectangle.Height;
            height = height / 2 + parentRectangleToScreen.Y;

            return new Point(width, height);
        }
        /// <summary>
        /// Returns a new bitmap of the given size, filled entirely with one color. The Graphics is
        /// disposed here, but the bitmap belongs to the caller, who must dispose it.
        /// </summary>
        public static System.Drawing.Bitmap CreatorDefualtBgimg(int width, int height, Color color)
        {
            Bitmap bitmap = new Bitmap(width, height);//创建不带透明颜色位图    
            Graphics g = Graphics.FromImage(bitmap);
            g.Clear(color);
            g.Dispose();

            return bitmap;
        }

        /// <summary>
        /// Pdf打印临时文件目录
        /// </summary>
        public static string TempPdfPath
        {
            get
            {
                // Rebuilt from Application.StartupPath on every read and ends in a backslash.
                // CleanTempPdfFile and ClearPdf both work on this folder.
                string tempPdfPath = Application.StartupPath + "\\Tempfile\\";
                tempPdfPath.Replace("\\\\", "\\");

                return tempPdfPath;
            }
        }

        /// <summary>
        /// 模板文件目录
        /// </summary>
        public static string TemplatePath
        {
            get
            {
                // Built the same way as TempPdfPath. getDigTemplateFileList lists files from this
                // folder and clearTemplate deletes them.
                string templatePath = Application.StartupPath + "\\templates\\";
                templatePath.Replace("\\\\", "\\");

                return templatePath;
            }
        }

        /// <summary>
        /// 路径相关数据库目录
        /// </summary>
        public static string PathDataBase
        {
            get
            {
                // CleanPathDataBase deletes and recreates this folder.
                string pathDataBase = Application.StartupPath + "\\database\\";
                pathDataBase.Replace("\\\\", "\\");

                return pathDataBase;
            }
        }

        /// <summary>
        /// 生成tmp临时文件目录
        /// </summary>
        public static void CreateTmpDirectory()
        {
            // Each call deletes its folder with everything in it and then recreates it empty, so
            // files already in those folders are removed. The database folder is reset before the
            // PDF folder.
            CleanPathDataBase();
            CleanTempPdfFile();
        }

        /// <summary>
        /// 删除缓存的欢迎词背景数据库
        /// </summary>
        public static void CleanPathDataBase()
        {
            try
            {
                if (Directory.Exists(PathDataBase))
                {
                    // The recursive delete removes subfolders too. If a file is locked, the
                    // exception skips the re-create step and is only logged, which can leave the
                    // folder partly deleted.
                    Directory.Delete(PathDataBase, true);
                }

                // After a successful delete the folder is gone, so this recreates it empty. If the
                // folder did not exist at all, it is simply created.
                if (!Directory.Exists(PathDataBase))
                {
                    //新建目录     
                    Directory.CreateDirectory(PathDataBase);
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                LogHelper.WriteLog(ex);
            }
            finally
            {

            }
        }

        /// <summary>
        /// 创建或者清空Pdf打印临时文件目录
        /// </summary>
        public static void CleanTempPdfFile()
        {
            try
            {
                // Same delete-then-recreate steps as CleanPathDataBase, applied to TempPdfPath.
                if (Directory.Exists(TempPdfPath))
                {
                    Directory.Delete(TempPdfPath, true);
                }

                if (!Directory.Exists(TempPdfPath))
                {
                    //新建目录     
                    Directory.CreateDirectory(TempPdfPath);
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                LogHelper.WriteLog(ex);
            }
            finally
            {

            }
        }
        /// <summary>
        /// Finds the highest number N among child titles made of the localized base name followed
        /// by an integer, and returns the base name followed by N+1. With no matching title
        /// nLastIndex stays -1, so the result ends in 0. Example: titles base0, base3 and baseX
        /// give base4; baseX fails to parse, is logged and is skipped.
        /// </summary>
        public static string GetNewPageName(MeetNode mNode)
        {
            // The base name comes from a localized key, so which titles count as matches depends
            // on the current language's text.
            string newPagename = LanguageHelper.get("b_main_frm_custom_template_name");
            int nLastIndex = -1;
            foreach (IBaseNode node in mNode.ListNodes)
            {
                if (node.TitleName.StartsWith(newPagename))
                {
                    try
                    {
                        // The text after the prefix must parse as an int. A title equal to the
                        // base name leaves an empty string, which throws and is logged like any
                        // other non-numeric suffix.
                        string strNum = node.TitleName.Substring(newPagename.Length);
                        // Only a larger number replaces nLastIndex, so duplicates and smaller
                        // numbers have no effect.
                        if (nLastIndex < int.Parse(strNum))
                        {
                            nLastIndex = int.Parse(strNum);
                            continue;
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                        LogHelper.WriteLog(ex);
                        continue;
                    }

                }
            }

            return newPagename + (nLastIndex + 1);
        }

        /// <summary>
        /// 获取dig模板文件列表
        /// </summary>
        /// <returns></returns>
        public static List<FileInfo> getDigTemplateFileList()
        {
            List<FileInfo> fileList = new List<FileInfo>();
            try
            {
                // Keeps files whose extension contains dig anywhere, compared case-sensitively, so
                // .dig and .digx match but .DIG does not. A missing folder gives an empty list.
                // Any exception goes only to the console, and the method returns the files
                // gathered before the failure.
                DirectoryInfo direct = new DirectoryInfo(Utility.TemplatePath);
                if (direct.Exists && direct.GetFiles() != null)
                {
                    foreach (FileInfo file in direct.GetFiles())
                    {
                        if (file != null && file.Exists)
                        {
                            string str = Path.GetExtension(file.FullName);
                            if (str.IndexOf("dig") >= 0)//找模板文件
                            {
                                fileList.Add(file);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return fileList;
        }

        /// <summary>
        /// 清除临时Pdf打印文件路径
        /// </summary>
        public static void ClearPdf()
        {
            // Deletes only the top-level files of the temp PDF folder and leaves subfolders.
            // Nothing is caught, so a missing folder or a locked file throws to the caller and
            // stops the loop.
            DirectoryInfo di = new DirectoryInfo(Utility.TempPdfPath);
            foreach (var item in di.GetFiles())
            {
                File.Delete(Utility.TempPdfPath + "\\" + item.Name);
            }
        }

        /// <summary>
        /// 清除模板文件路径
        /// </summary>
        public static void clearTemplate()
        {
            // Works like ClearPdf on the template folder: only top-level files are deleted, and
            // errors reach the caller.
            DirectoryInfo di = new DirectoryInfo(Utility.TemplatePath);
            foreach (var item in di.GetFiles())
            {
                File.Delete(Utility.TemplatePath + "\\" + item.Name);
            }
        }

        /// <summary>
        /// 获取指定尺寸的缩略图
        /// </summary>
        /// <param name="image">原始图</param>
        /// <param name="width">指定宽度</param>
        /// <param name="height">指定高度</param>
        /// <returns></returns>
        public static Image GetThumbnailImage(Image image, int width, int height)
        {
            // A null image or a size below 1 returns null instead of throwing. The whole source is
            // stretched into the target rectangle, so the image's ratio is kept only if the caller
            // passes matching sizes, as GetThumbnailImageKeepRatio does.
            if (image == null || width < 1 || height < 1) return null;
            Image thumbnail = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(thumbnail))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                // Starting from a transparent canvas keeps transparent pixels of the source
                // transparent in the result.
                g.Clear(Color.Transparent);
                g.DrawImage(image, new Rectangle(0, 0, width, height),
                    new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
                // Returning inside the using block still disposes the Graphics, but the bitmap
                // goes to the caller, who owns it.
                return thumbnail;
            }
        }
        /// <summary>
        /// 获取指定尺寸的缩略图(等比例缩小)
        /// </summary>
        /// <param name="image">原始图</param>
        /// <param name="width">指定宽度</param>
        /// <param name="height">指定高度</param>
        /// <returns></returns>
        public static Image GetThumbnailImageKeepRatio(Image image, int width, int height)
        {
            // A null image or a box below 1 gives Size.Empty. Its zero sides make
            // GetThumbnailImage return null.
            Size size = GetImageSize(image, width, height);
            return GetThumbnailImage(image, size.Width, size.Height);
        }
        /// <summary>
        /// 按指定比例获取缩略图大小
        /// </summary>
        /// <param name="picture">原始亮片</param>
        /// <param name="percent">百分比</param>
        /// <returns></returns>
        public static Size GetImageSize(Image picture, int percent)
        {
            if (picture == null || percent < 1) return Size.Empty;
            // Both sides are scaled before fitting. Example: a 400x300 image at 50 percent asks
            // for 200x150, which fits unchanged. Integer math truncates, so a very small image can
            // scale to 0 and yield Size.Empty.
            int width = picture.Width * percent / 100;
            int height = picture.Height * percent / 100;
            return GetImageSize(picture, width, height);
        }
        /// <summary>
        /// 获取指定尺寸的缩略图大小
        /// </summary>
        /// <param name="picture">原始图片</param>
        /// <param name="width">指定宽度</param>
        /// <param name="height">指定高度</param>
        /// <returns></returns>
        public static Size GetImageSize(Image picture, int width, int height)
        {
            // Fits the picture inside the width by height box and keeps its ratio. It first uses
            // the full requested height; if that makes the image too wide, it uses the full
            // requested width instead. Example: 400x300 into 100x100 first gives width 133, which
            // is too wide, so the result becomes 100x75. 300x400 into 100x100 gives 75x100.
            if (picture == null || width < 1 || height < 1) return Size.Empty;
            Size newSize = new Size(width, height);
            double hRatio = (double)picture.Height / (double)picture.Width;
            double wRatio = (double)picture.Width / (double)picture.Height;
            int w = 0, h = 0;
            // w and h hold the requested height and width. The height stays as requested for the
            // first attempt.
            w = newSize.Height;
            h = newSize.Width;
            newSize.Height = w;
            // Convert.ToInt32 rounds to the nearest integer, with ties going to the even number.
            if (wRatio > 0) newSize.Width = System.Convert.ToInt32(newSize.Height * wRatio);
            // If the derived width is wider than requested, the width is pinned to the request and
            // the height is taken from it instead.
            if (newSize.Width > h)
            {
                newSize.Width = h;
                newSize.Height = System.Convert.ToInt32(newSize.Width * hRatio);
            }
            return newSize;
        }
        /// <summary>
        /// 获得图片的编码信息
        /// </summary>
        /// <param name="mimeType"></param>
        /// <returns></returns>
        public static ImageCodecInfo GetCodecInfo(string mimeType)
        {
            // Compares MIME types with exact, case-sensitive equality. Returns the first installed
            // encoder that matches, or null when none does.
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
            foreach (ImageCodecInfo ici in encoders)
            {
                if (ici.MimeType == mimeType)
                {
                    return ici;
                }
            }
            return null;
        }
        /// <summary>
        /// 获得图片的编码信息
        /// </summary>
        /// <param name="format"></param>
        /// <returns></returns>
        public static ImageCodecInfo GetImageCodecInfo(ImageFormat format)
        {
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
            foreach (ImageCodecInfo ici in encoders)
            {
                // Matches the format's Guid against each encoder's FormatID. A format with no
                // installed encoder gives null.
                if (ici.FormatID == format.Guid)
                {
                    return ici;
                }
            }
            return null;
        }
        /// <summary>
        /// 保存图片
        /// </summary>
        /// <param name="image"></param>
        /// <param name="savePath"></param>
        /// <param name="format"></param>
        public static void SaveImage(Image image, string savePath, ImageFormat format)
        {
            // The codec found for the format, null included, is passed on unchanged.
            SaveImage(image, savePath, Utility.GetImageCodecInfo(format));
        }
        /// <summary>
        /// 保存图片
        /// </summary>
        /// <param name="image"></param>
        /// <param name="savePath"></param>
        /// <param name="ici"></param>
        private static void SaveImage(Image image, string savePath, ImageCodecInfo ici)
        {
            EncoderParameters parameters = new EncoderParameters(1);
            // The same quality value of 95 is sent whatever codec is used.
            EncoderParameter parameter = new EncoderParameter(Encoder.Quality, (long)95);
            parameters.Param[0] = parameter;
            image.Save(savePath, ici, parameters);
            // The parameters are disposed only after Save returns; if Save throws, this line does
            // not run.
            parameters.Dispose();
        }
    }
}
