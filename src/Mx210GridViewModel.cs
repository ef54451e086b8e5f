/*
 * The MX210 grid view model; it adds nothing of its own and passes the host's user interaction on
 * to GridViewModel.
 */
namespace CalibrationCaseMx210
{
    using CalibrationCaseCommon.Interface;
    using CalibrationCaseCommon.ViewModels.GridViewModel;

    public class Mx210GridViewModel : GridViewModel
    {
        public Mx210GridViewModel(ICalibrationCaseUi uiInteraction)
            : base(uiInteraction)
        {
        }
    }
}
