/*
 * Declares an empty internal class with no members or behavior.
 */
using System.Windows.Forms;

namespace Code
{
    internal class StringMod
    {
    }
}
