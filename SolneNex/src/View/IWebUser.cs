/*
 * View contract for a web login record: ID, RegNo and Password, with SetController for its
 * controller.
 */
using SolneNex.Controller;

namespace SolneNex.View
{
    public interface IWebUser
    {
        int ID { get; set; }
        string RegNo { get; set; }
        string Password { get; set; }
        void SetController(WebUserController webUserController);
    }
}
