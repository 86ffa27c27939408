/*
 * View contract for a subject category with a numeric Order, plus SetController for its
 * controller.
 */
using SolneNex.Controller;

namespace SolneNex.View
{
    public interface ISubjectCategorySetup
    {
        int ID { get; set; }
        string Category { get; set; }
        int Order { get; set; }
        void SetController(SubjectCategorySetupController subjectCategorySetupController);
    }
}
