/*
 * Pairs a bitmap with a status flag; both start unset, null and false.
 */
using System.Drawing;
namespace Skeleton
{
    public class TaskDrawData
    {
        public Bitmap mBitMap = null;
        public bool Status = false;
    }
}
