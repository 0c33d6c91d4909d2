/*
 * Holds one global static flag, CheckBoxSign, which starts false.
 */
namespace Code
{
   public class Helper
    {
       public static bool CheckBoxSign = false;
    }
}
