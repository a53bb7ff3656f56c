/*
 * Callback that receives the latest count of unchecked checkboxes in a tracked PDF.
 */
namespace LibLORLEVOReport.Services
{
    public interface IPdfServiceListener
    {
        void OnUncheckedCheckBoxesChanged(int uncheckedCheckBoxesNum);
    }
}
