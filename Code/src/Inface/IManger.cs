/*
 * Interface with one method that returns a new BDigForm.
 */
namespace Code.Inface
{
    public interface IManger
    {
        BDigForm CreateNewDigFrom();
    }
}
