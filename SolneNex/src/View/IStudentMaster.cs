/*
 * View contract with only SetController; no fields pass through it.
 */
using SolneNex.Common;
using SolneNex.Controller;
using SolneNex.Model;

namespace SolneNex.View
{
    public interface IStudentMaster
    {
        void SetController(StudentMasterController studentMasterController);
    }
}
