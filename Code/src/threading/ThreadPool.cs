/*
 * Empty internal class; inside Code.threading its name hides System.Threading.ThreadPool.
 */
using System.Threading;

namespace Code.threading
{
    class ThreadPool
    {
    }
}
