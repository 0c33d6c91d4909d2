/*
 * Plain menu item model with an ID, a title and a target type, which defaults to this class.
 */
using System;

namespace Code
{
    public class HelperMasterMenuItem
    {
        public HelperMasterMenuItem()
        {
            TargetType = typeof(HelperMasterMenuItem);
        }
        public int Id { get; set; }
        public string Title { get; set; }
        public Type TargetType { get; set; }
    }
}
