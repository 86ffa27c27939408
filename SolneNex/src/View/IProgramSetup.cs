/*
 * View contract for a program record: ID, code, name, note and RefCode, with SetController to
 * attach its controller.
 */
using SolneNex.Controller;

namespace SolneNex.View
{
    public interface IProgramSetup
    {
        int ID { get; set; }
        string Code { get; set; }
        string ProgramName { get; set; }
        string Note { get; set; }
        string RefCode { get; set; }
        void SetController(ProgramSetupController programSetupController);
    }
}
